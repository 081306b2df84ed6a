/*
 * Each map button stores an index in the static mapNo and then loads the main game scene, which
 * can read it because static fields persist across scene loads. Start sets the default, and
 * BackToMenu returns to the lobby without changing it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class choosetheMap : MonoBehaviour
{
    public static int mapNo;
    // Start is called before the first frame update
    void Start()
    {
        // Start sets 8, the value the random button also uses, so leaving this scene by any other
        // route keeps 8.
        mapNo = 8;
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void BackToMenu()
    {
        SceneManager.LoadScene("Lobby");
    }
    public void choose_Map1()
    {
        mapNo = 0;
        SceneManager.LoadScene("MainGameScene");
    }
    public void choose_Map2()
    {
        mapNo = 1;
        SceneManager.LoadScene("MainGameScene");
    }
    public void choose_Map3()
    {
        mapNo = 2;
        SceneManager.LoadScene("MainGameScene");
    }
    public void choose_Map4()
    {
        mapNo = 3;
        SceneManager.LoadScene("MainGameScene");
    }
    public void choose_Map5()
    {
        mapNo = 4;
        SceneManager.LoadScene("MainGameScene");
    }
    public void choose_Map6()
    {
        mapNo = 5;
        SceneManager.LoadScene("MainGameScene");
    }
    public void choose_Map7()
    {
        mapNo = 6;
        SceneManager.LoadScene("MainGameScene");
    }
    public void choose_Ramdom()
    {
        // Indices 0 to 6 come from the seven map buttons, and 8 stands apart from them.
        mapNo = 8;
        SceneManager.LoadScene("MainGameScene");
    }
}
