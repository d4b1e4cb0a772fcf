// Stand-in for Zenject.ProjectContext (Zenject): made once from Resources "ProjectContext" and kept
// across scenes; its installers bind what every scene shares.
using UnityEngine;

namespace Zenject
{
    public class ProjectContext : MonoBehaviour
    {
        private static ProjectContext instance;

        public static ProjectContext Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = Instantiate(Resources.Load<ProjectContext>("ProjectContext"));
                    DontDestroyOnLoad(instance.gameObject);
                    instance.Container = new DiContainer(null);
                    instance.Container.Install(instance.GetComponents<MonoInstaller>());
                }
                return instance;
            }
        }

        public DiContainer Container { get; private set; }
    }
}
