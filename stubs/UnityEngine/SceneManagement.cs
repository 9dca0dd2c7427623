// Stand-in for part of the Unity engine, written for this project: UnityEngine.SceneManagement; the
// Engine loads the last requested scene at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.nextScene = sceneName;

        public static Scene GetActiveScene() => new Scene { name = Engine.scene };
    }
}
