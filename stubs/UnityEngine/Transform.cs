// Stand-in for UnityEngine.Transform: position, rotation and scale in a parent chain. Setting
// parent keeps the local values (as the host builds scenes), enumerating yields the children.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform parentField;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get => parentField;
            set
            {
                // Unity's setter keeps the world position; here localPosition stays, so the world
                // position moves.
                if (parentField is null) Engine.roots.Remove(gameObject);
                else parentField.children.Remove(this);
                parentField = value;
                if (value is null) Engine.roots.Add(gameObject);
                else value.children.Add(this);
            }
        }

        public Transform root => parentField is null ? this : parentField.root;

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

        public Vector3 lossyScale => parentField is null ? localScale : Vector3.Scale(parentField.lossyScale, localScale);

        public Quaternion rotation
        {
            get => parentField is null ? localRotation : parentField.rotation * localRotation;
            set => localRotation = parentField is null ? value : Quaternion.Inverse(parentField.rotation) * value;
        }

        public Vector3 position
        {
            get => parentField is null ? localPosition : parentField.position + parentField.rotation * Vector3.Scale(parentField.lossyScale, localPosition);
            set
            {
                if (parentField is null)
                {
                    localPosition = value;
                    return;
                }
                var local = Quaternion.Inverse(parentField.rotation) * (value - parentField.position);
                var scale = parentField.lossyScale;
                localPosition = new Vector3(Divide(local.x, scale.x), Divide(local.y, scale.y), Divide(local.z, scale.z));
            }
        }

        public Vector3 forward => rotation * Vector3.forward;

        public Vector3 up => rotation * Vector3.up;

        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position, Vector3.up);

        private static float Divide(float value, float by) => by == 0 ? 0 : value / by;
    }
}
