// Stand-in for UnityEngine.SceneManagement.SceneManager: the host registers each scene as code that
// builds it; a load happens at the next frame, destroying every root not kept by DontDestroyOnLoad.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        private static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static string activeScene = "";
        private static string pendingScene;
        private static AsyncOperation pendingOperation;

        public static void Register(string sceneName, Action build) => scenes[sceneName] = build;

        public static Scene GetActiveScene() => new Scene(activeScene);

        public static void LoadScene(string sceneName) => LoadSceneAsync(sceneName);

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            // An unregistered name throws here, while Unity logs an error and loads nothing.
            if (!scenes.ContainsKey(sceneName)) throw new ArgumentException($"Scene '{sceneName}' is not registered");
            pendingScene = sceneName;
            return pendingOperation = new AsyncOperation();
        }

        internal static void LoadPending()
        {
            if (pendingScene == null) return;
            var sceneName = pendingScene;
            var operation = pendingOperation;
            pendingScene = null;
            foreach (var root in Engine.roots.ToArray())
            {
                if (!root.keptOnLoad) Engine.DestroyNow(root);
            }
            activeScene = sceneName;
            var before = new HashSet<GameObject>(Engine.roots);
            Engine.loading++;
            try
            {
                scenes[sceneName]();
            }
            finally
            {
                Engine.loading--;
            }
            foreach (var root in Engine.roots.ToArray())
            {
                if (!before.Contains(root)) Engine.Wake(root);
            }
            operation.Complete();
        }

        internal static void Clear()
        {
            scenes.Clear();
            activeScene = "";
            pendingScene = null;
        }
    }
}
