// Stand-in for the Unity engine (UnityEngine.SceneManagement): the scene the host loaded by name. No scene files
// exist, so loading one only names the active scene; its objects are what the host makes.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name) { this.name = name; }

        public string name { get; }
    }

    public static class SceneManager
    {
        private static Scene s_Active = new Scene("");

        public static Scene GetActiveScene() => s_Active;

        public static void LoadScene(string sceneName) => s_Active = new Scene(sceneName);
    }
}
