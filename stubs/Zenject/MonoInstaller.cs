// Stand-in for Zenject.MonoInstaller (Zenject): a component on a context's object that adds bindings.
using UnityEngine;

namespace Zenject
{
    public abstract class MonoInstaller : MonoBehaviour
    {
        public DiContainer Container { get; internal set; }

        public abstract void InstallBindings();
    }
}
