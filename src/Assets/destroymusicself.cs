using UnityEngine;
using UnityEngine.SceneManagement;

public class destroymusicself : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Removes this object one second after it starts.
        Destroy(this.gameObject, 1);
    }
}
