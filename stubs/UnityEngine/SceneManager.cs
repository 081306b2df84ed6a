// Stand-in for the Unity engine's scene API, written for this project: LoadScene records the
// scene asked for, and the console player loads it at the end of the frame, as Unity does.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string sceneToLoad;
        public static List<GameObject> liveObjects = new List<GameObject>();

        public static void LoadScene(string sceneName)
        {
            // Any name is accepted here, while Unity logs an error for a scene not in the build.
            sceneToLoad = sceneName;
        }
    }
}
