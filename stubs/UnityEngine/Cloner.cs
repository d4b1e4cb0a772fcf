// Stand-in only, no Unity type: what Instantiate does. It copies a GameObject's hierarchy and
// components, and re-points every reference into the copied hierarchy at the copy: fields, array and
// list elements, serializable classes, and the targets of delegates and of the closures they carry.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's Instantiate, which copies only serialized fields, this stub copies every
    /// field of each object with MemberwiseClone, so private and non-serialized state goes into the
    /// clone. Unity can also instantiate an Object that is neither a GameObject nor a Component,
    /// such as a ScriptableObject, but here such an original throws InvalidCastException on the
    /// cast to Component. Unity runs Awake and OnEnable of an active clone inside Instantiate,
    /// while this stub skips them when Engine.loading is nonzero.
    /// </summary>
    internal static class Cloner
    {
        private static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        public static T Clone<T>(T original, Transform parent, Vector3? position, Quaternion? rotation) where T : Object
        {
            var root = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var objects = new List<object>();
            foreach (var transform in root.GetComponentsInChildren<Transform>(true))
            {
                objects.Add(transform.gameObject);
                objects.AddRange(transform.gameObject.components);
            }
            foreach (var obj in objects) map[obj] = memberwiseClone.Invoke(obj, null);
            foreach (var obj in objects) CopyFields(map[obj], map);
            var copy = (GameObject)map[root];
            foreach (var obj in map.Values)
            {
                if (obj is Component component) component.awoken = component.enabledCalled = component.started = false;
            }
            copy.name = root.name + "(Clone)";
            copy.keptOnLoad = false;
            copy.transform.parentField = null;
            Engine.roots.Add(copy);
            if (parent is not null) copy.transform.parent = parent;
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            if (Engine.loading == 0) Engine.Wake(copy);
            return (T)map[original];
        }

        internal static bool IsOwnSerializable(Type type)
            => type.IsDefined(typeof(SerializableAttribute), false) && type.Assembly != typeof(object).Assembly;

        private static void CopyFields(object target, Dictionary<object, object> map)
        {
            for (var t = target.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (var field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.FieldType.IsPrimitive || field.FieldType.IsEnum) continue;
                    var value = field.GetValue(target);
                    var copy = Copy(value, map);
                    if (!ReferenceEquals(value, copy)) field.SetValue(target, copy);
                }
            }
        }

        private static object Copy(object value, Dictionary<object, object> map)
        {
            if (value == null || value is string || value.GetType().IsValueType) return value;
            if (map.TryGetValue(value, out var mapped)) return mapped;
            if (value is Object) return value;
            var type = value.GetType();
            if (value is Delegate d)
            {
                Delegate result = null;
                foreach (var call in d.GetInvocationList())
                {
                    var target = Copy(call.Target, map);
                    result = Delegate.Combine(result, ReferenceEquals(target, call.Target) ? call : Delegate.CreateDelegate(type, target, call.Method));
                }
                return result;
            }
            if (value is Array array)
            {
                var arrayCopy = (Array)array.Clone();
                map[value] = arrayCopy;
                for (int i = 0; i < array.Length; i++) arrayCopy.SetValue(Copy(array.GetValue(i), map), i);
                return arrayCopy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var listCopy = (IList)Activator.CreateInstance(type);
                map[value] = listCopy;
                foreach (var item in (IList)value) listCopy.Add(Copy(item, map));
                return listCopy;
            }
            if (IsOwnSerializable(type) || type.IsDefined(typeof(CompilerGeneratedAttribute), false))
            {
                var copy = memberwiseClone.Invoke(value, null);
                map[value] = copy;
                CopyFields(copy, map);
                return copy;
            }
            return value;
        }
    }
}
