// Stand-in for UnityEngine.Physics: a raycast over the active BoxColliders, nearest hit first.
namespace UnityEngine
{
    public static class Physics
    {
        /// <summary>
        /// layerMask and queryTriggerInteraction are ignored here; Unity skips colliders outside
        /// the mask and treats triggers as asked.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask, QueryTriggerInteraction queryTriggerInteraction)
        {
            hitInfo = default;
            float best = maxDistance;
            foreach (var root in Engine.roots.ToArray())
            {
                foreach (var box in root.GetComponentsInChildren<BoxCollider>())
                {
                    float distance = box.Intersect(ray);
                    if (distance >= 0 && distance <= best)
                    {
                        best = distance;
                        hitInfo = new RaycastHit { point = ray.origin + ray.direction * distance, collider = box };
                    }
                }
            }
            return hitInfo.collider is not null;
        }
    }
}
