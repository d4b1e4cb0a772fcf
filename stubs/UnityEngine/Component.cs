// Stand-in for UnityEngine.Component: a part attached to a GameObject.
namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject gameObjectField;
        internal bool awoken, enabledCalled, started;

        /// <summary>
        /// Unity throws MissingReferenceException here once the component is destroyed; this stub
        /// still returns the GameObject.
        /// </summary>
        public GameObject gameObject => gameObjectField;

        public Transform transform => gameObjectField.transform;

        public override string name { get => gameObjectField.name; set => gameObjectField.name = value; }

        internal override bool IsAlive => !destroyed && gameObjectField is not null && !gameObjectField.destroyed;

        public T GetComponent<T>() => gameObjectField.GetComponent<T>();

        public T[] GetComponents<T>() => gameObjectField.GetComponents<T>();

        public bool TryGetComponent<T>(out T component) => gameObjectField.TryGetComponent(out component);

        public T GetComponentInChildren<T>(bool includeInactive = false) => gameObjectField.GetComponentInChildren<T>(includeInactive);

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObjectField.GetComponentsInChildren<T>(includeInactive);
    }
}
