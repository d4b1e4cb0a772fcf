// Stand-in for UnityEngine.BoxCollider: an axis-aligned box around its object (rotation ignored).
namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        /// <summary>
        /// Distance along the ray to the box, or -1 when the ray misses it.
        /// </summary>
        internal float Intersect(Ray ray)
        {
            var half = Vector3.Scale(size, transform.lossyScale) / 2;
            var middle = transform.position + center;
            float near = 0, far = float.MaxValue;
            float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z }, direction = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] min = { middle.x - half.x, middle.y - half.y, middle.z - half.z }, max = { middle.x + half.x, middle.y + half.y, middle.z + half.z };
            for (int i = 0; i < 3; i++)
            {
                if (direction[i] == 0)
                {
                    if (origin[i] < min[i] || origin[i] > max[i]) return -1;
                    continue;
                }
                float t1 = (min[i] - origin[i]) / direction[i], t2 = (max[i] - origin[i]) / direction[i];
                near = Mathf.Max(near, Mathf.Min(t1, t2));
                far = Mathf.Min(far, Mathf.Max(t1, t2));
                if (near > far) return -1;
            }
            // A ray starting inside the box gives 0 here. Unity's raycasts do not report a
            // collider that contains their origin.
            return near;
        }
    }
}
