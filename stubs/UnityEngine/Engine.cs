// Stand-in only, no Unity type: the engine's frame loop and lifecycle. Frame() runs a pending scene
// load, Start, Update, coroutines, tweens, then the destroys that are due; Reset() clears every
// object and static state between runs and tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 30;
        internal static List<GameObject> roots = new List<GameObject>();
        internal static int loading;
        private static List<(Object obj, float at)> pendingDestroy = new List<(Object, float)>();
        private static List<Coroutine> coroutines = new List<Coroutine>();
        private static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static GameObject[] Roots => roots.ToArray();

        public static void Reset()
        {
            foreach (var root in roots.ToArray()) MarkDestroyed(root);
            roots.Clear();
            pendingDestroy.Clear();
            coroutines.Clear();
            loading = 0;
            Time.time = 0;
            Time.deltaTime = 0;
            Random.InitState(0);
            SceneManager.Clear();
            Resources.Clear();
            PlayerPrefs.Clear();
            InputSystem.InputAction.Clear();
            InputSystem.Mouse.current.position.Set(default);
            DG.Tweening.DOTween.Clear();
        }

        public static void Frame()
        {
            Time.deltaTime = FrameTime;
            Time.time += FrameTime;
            SceneManager.LoadPending();
            var active = new List<Component>();
            foreach (var root in roots.ToArray()) CollectActive(root, active);
            foreach (var component in active)
            {
                if (!component.started && IsRunning(component))
                {
                    component.started = true;
                    Call(component, "Start");
                }
            }
            foreach (var component in active)
            {
                if (component.started && IsRunning(component)) Call(component, "Update");
            }
            StepCoroutines();
            DG.Tweening.DOTween.Step(FrameTime);
            foreach (var pending in pendingDestroy.ToArray())
            {
                if (pending.at > Time.time) continue;
                pendingDestroy.Remove(pending);
                DestroyNow(pending.obj);
            }
        }

        internal static void QueueDestroy(Object obj, float delay)
        {
            if (obj is not null) pendingDestroy.Add((obj, Time.time + delay));
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj.IsAlive) return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy) Sleep(go);
                foreach (var component in go.GetComponentsInChildren<Component>(true))
                {
                    if (component.awoken) Call(component, "OnDestroy");
                }
                go.transform.parent = null;
                roots.Remove(go);
                MarkDestroyed(go);
            }
            else if (obj is Component component)
            {
                if (component.enabledCalled) Call(component, "OnDisable");
                if (component.awoken) Call(component, "OnDestroy");
                component.gameObject.components.Remove(component);
                component.destroyed = true;
            }
            else
            {
                obj.destroyed = true;
            }
        }

        private static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (var component in go.components) component.destroyed = true;
            foreach (var child in go.transform.children) MarkDestroyed(child.gameObject);
        }

        /// <summary>
        /// Awake (once) then OnEnable for each component now active in hierarchy, in hierarchy order.
        /// </summary>
        internal static void Wake(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (var component in go.components.ToArray()) Wake(component);
            foreach (var child in go.transform.children.ToArray()) Wake(child.gameObject);
        }

        internal static void Wake(Component component)
        {
            if (!component.awoken)
            {
                component.awoken = true;
                Call(component, "Awake");
            }
            if (!component.enabledCalled && IsRunning(component))
            {
                component.enabledCalled = true;
                Call(component, "OnEnable");
            }
        }

        internal static void Sleep(GameObject go)
        {
            foreach (var component in go.components.ToArray())
            {
                if (!component.enabledCalled) continue;
                component.enabledCalled = false;
                Call(component, "OnDisable");
            }
            foreach (var child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf) Sleep(child.gameObject);
            }
        }

        private static bool IsRunning(Component component) => component.IsAlive && component.gameObject.activeInHierarchy;

        private static void CollectActive(GameObject go, List<Component> found)
        {
            if (!go.activeInHierarchy) return;
            found.AddRange(go.components);
            foreach (var child in go.transform.children) CollectActive(child.gameObject, found);
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found)) return found;
            for (var t = type; t != null && found == null; t = t.BaseType)
            {
                found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            }
            return methods[(type, name)] = found;
        }

        internal static void Call(Component component, string name)
        {
            var method = FindMethod(component.GetType(), name);
            if (method != null) Call(component, method);
        }

        /// <summary>
        /// As in the engine, an exception in one callback is logged and the loop goes on.
        /// </summary>
        internal static void Call(object target, MethodInfo method)
        {
            try
            {
                method.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            // Unity refuses to start a coroutine on an inactive GameObject and logs an error; this
            // stub runs its first step anyway.
            Resume(coroutine);
            if (!coroutine.done) coroutines.Add(coroutine);
            return coroutine;
        }

        private static void StepCoroutines()
        {
            foreach (var coroutine in coroutines.ToArray())
            {
                if (coroutine.done || !IsRunning(coroutine.owner))
                {
                    coroutine.done = true;
                    continue;
                }
                var current = coroutine.routine.Current;
                if (current is WaitForSeconds && Time.time < coroutine.resumeAt) continue;
                if (current is WaitUntil until && !until.predicate()) continue;
                // A yielded IEnumerator or Coroutine is neither run nor awaited here, so the
                // coroutine simply resumes next frame; Unity runs a yielded IEnumerator as a
                // nested coroutine and resumes the outer one only after it ends.
                Resume(coroutine);
            }
            coroutines.RemoveAll(c => c.done);
        }

        private static void Resume(Coroutine coroutine)
        {
            try
            {
                if (!coroutine.routine.MoveNext())
                {
                    coroutine.done = true;
                    return;
                }
            }
            catch (Exception e)
            {
                coroutine.done = true;
                Debug.LogException(e);
                return;
            }
            if (coroutine.routine.Current is WaitForSeconds wait) coroutine.resumeAt = Time.time + wait.seconds - 1e-4f;
        }

        /// <summary>
        /// Gives the serializable fields a new component holds a value, as the engine's serializer does.
        /// </summary>
        internal static void FillSerializedFields(Component component)
        {
            for (var t = component.GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (var field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var type = field.FieldType;
                    bool serialized = field.IsPublic || field.IsDefined(typeof(SerializeField));
                    if (serialized && field.GetValue(component) == null && type.IsClass && !type.IsAbstract && !typeof(Object).IsAssignableFrom(type)
                        && (Cloner.IsOwnSerializable(type) || type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
                    {
                        field.SetValue(component, Activator.CreateInstance(type, true));
                    }
                }
            }
        }
    }
}
