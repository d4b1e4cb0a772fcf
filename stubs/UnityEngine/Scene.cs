// Stand-in for UnityEngine.SceneManagement.Scene: the loaded scene's name and root objects.
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public Scene(string name)
        {
            this.name = name;
        }

        public string name { get; }

        public GameObject[] GetRootGameObjects() => Engine.roots.Where(r => !r.keptOnLoad).ToArray();
    }
}
