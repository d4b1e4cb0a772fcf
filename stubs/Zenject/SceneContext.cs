// Stand-in for Zenject.SceneContext (Zenject): the first object of a scene. On waking it installs its
// installers, then injects every MonoBehaviour of the scene, inactive ones too, before they wake.
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Zenject
{
    public class SceneContext : MonoBehaviour
    {
        private void Awake()
        {
            var container = new DiContainer(ProjectContext.Instance.Container);
            container.Install(GetComponents<MonoInstaller>());
            foreach (var root in SceneManager.GetActiveScene().GetRootGameObjects())
            {
                foreach (var behaviour in root.GetComponentsInChildren<MonoBehaviour>(true)) container.Inject(behaviour);
            }
        }
    }
}
