// Stand-in for UnityEngine.GameObject: a named node of the scene hierarchy holding components.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal Transform transformField;
        internal List<Component> components = new List<Component>();
        internal bool activeSelfField = true;
        internal bool keptOnLoad;

        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            transformField = Array.IndexOf(types, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
            transformField.gameObjectField = this;
            components.Add(transformField);
            Engine.roots.Add(this);
            foreach (var type in types)
            {
                if (!typeof(Transform).IsAssignableFrom(type))
                {
                    AddComponent(type);
                }
            }
        }

        public Transform transform => transformField;

        public bool activeSelf => activeSelfField;

        public bool activeInHierarchy => activeSelfField && !destroyed && (transformField.parent is null || transformField.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (value == activeSelfField) return;
            bool was = activeInHierarchy;
            activeSelfField = value;
            if (activeInHierarchy) Engine.Wake(this);
            else if (was) Engine.Sleep(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObjectField = this;
            components.Add(component);
            Engine.FillSerializedFields(component);
            if (activeInHierarchy && Engine.loading == 0) Engine.Wake(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (var component in components)
            {
                if (component is T found && component.IsAlive) return found;
            }
            return default;
        }

        public T[] GetComponents<T>() => components.FindAll(c => c is T && c.IsAlive).ConvertAll(c => (T)(object)c).ToArray();

        public bool TryGetComponent<T>(out T component)
        {
            component = GetComponent<T>();
            return component != null;
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            var all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default;
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var found = new List<T>();
            Collect(this, includeInactive, found);
            return found.ToArray();
        }

        private static void Collect<T>(GameObject go, bool includeInactive, List<T> found)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            found.AddRange(go.GetComponents<T>());
            foreach (var child in go.transform.children.ToArray()) Collect(child.gameObject, includeInactive, found);
        }

        /// <summary>
        /// With Unity's default RequireReceiver option, an error is logged when no component has
        /// the method; this stub then does nothing.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (var component in components.ToArray())
            {
                var method = Engine.FindMethod(component.GetType(), methodName);
                if (method != null) Engine.Call(component, method);
            }
        }
    }
}
