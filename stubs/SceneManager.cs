// Stand-in for Unity's SceneManager: LoadScene records the scene, and the Engine stand-in swaps
// to it at the end of the frame, asking the host to build its objects.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static string activeScene = string.Empty;

        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }
    }
}
