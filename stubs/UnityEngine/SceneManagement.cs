// Stand-in for the Unity engine (UnityEngine.SceneManagement): one scene that is always loaded; LoadScene only renames it.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name, int buildIndex) { this.name = name; this.buildIndex = buildIndex; }

        public string name { get; }
        public int buildIndex { get; }
        public bool isLoaded => true;
        public bool IsValid() => true;
    }

    public static class SceneManager
    {
        private static Scene s_Active = new Scene("SampleScene", 0);

        public static Scene GetActiveScene() => s_Active;

        // No scene files exist: the objects stay as they are, the active scene just takes the new name.
        public static void LoadScene(string sceneName)
        {
            Debug.Log("SceneManager.LoadScene(\"" + sceneName + "\"): scenes are not loaded by this engine stand-in.");
            s_Active = new Scene(sceneName, s_Active.name == sceneName ? s_Active.buildIndex : s_Active.buildIndex + 1);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Debug.Log("SceneManager.LoadScene(" + sceneBuildIndex + "): scenes are not loaded by this engine stand-in.");
            s_Active = new Scene(s_Active.name, sceneBuildIndex);
        }
    }
}
