// Stand-in for Unity's UnityEngine.SceneManagement: ends the scene and records which one to build; the host builds it.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The build index last asked for, and whether the host has yet to build it
        public static int sceneAskedFor = -1;
        public static bool sceneEnded;

        public static void LoadScene(int sceneBuildIndex)
        {
            GameObject.sceneObjects.Clear();
            MonoBehaviour.coroutines.Clear();
            sceneAskedFor = sceneBuildIndex;
            sceneEnded = true;
        }
    }
}
