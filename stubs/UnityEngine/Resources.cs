// Stand-in for UnityEngine.Resources: assets the host registers by path.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        private static Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static void Register(string path, Object asset) => assets[path] = asset;

        public static T Load<T>(string path) where T : Object
        {
            if (!assets.TryGetValue(path, out var asset)) return null;
            return asset as T ?? (asset as GameObject)?.GetComponent<T>();
        }

        internal static void Clear() => assets.Clear();
    }
}
