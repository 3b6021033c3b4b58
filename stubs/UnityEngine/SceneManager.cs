// Stand-in for Unity's scene manager. There are no scene files: loading a scene destroys what is not
// kept, makes it the active scene and raises sceneLoaded, where the host builds the scene's objects.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        internal static Scene active;

        // Set by the host: the scene names in build order.
        public static string[] buildList = new string[0];

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            int index = Array.IndexOf(buildList, sceneName);
            if (index < 0)
            {
                Debug.LogError("Scene '" + sceneName + "' is not in the build list");
                return;
            }
            foreach (GameObject go in GameObject.world.Where(g => g.transform.parent == null && !g.kept).ToArray()) Object.Destroy(go);
            active = new Scene { name = sceneName, buildIndex = index };
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }
    }
}
