// Part of the stand-in for the Unity engine: scenes. No scene is written, so a loaded scene is empty.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static string active = "";
        static string pending;

        public static Scene GetActiveScene()
        {
            return new Scene { name = active };
        }

        public static void LoadScene(string sceneName)
        {
            pending = sceneName;
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            pending = sceneName;
            return new AsyncOperation { readyFrame = Time.frameCount + 1 };
        }

        // Called at the start of a frame: a scene asked for in the frame before replaces the objects not kept on load.
        internal static void LoadPending()
        {
            if (pending == null) return;
            foreach (GameObject go in PlayerLoop.Roots)
                if (!go.dontDestroyOnLoad) PlayerLoop.DestroyNow(go);
            active = pending;
            pending = null;
        }

        internal static void Reset()
        {
            active = "";
            pending = null;
        }
    }
}
