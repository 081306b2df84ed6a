using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TitleControl : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void GameStart()
    {
        // Scene must be in build settings.
        SceneManager.LoadScene("ChoosetheMap");
    }

    public void exit()
    {
        // Has no effect in the editor, only in builds.
        Application.Quit();
    }

}
