// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): loading takes effect at the end
// of the frame, with the scenes that the player registers.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Host.Load(sceneName); }

        public static Scene GetActiveScene() { return new Scene { name = Host.activeScene }; }
    }
}
