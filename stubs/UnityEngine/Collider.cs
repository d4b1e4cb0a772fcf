// Stand-in for UnityEngine.Collider: what a raycast can hit.
namespace UnityEngine
{
    public class Collider : Component
    {
    }
}
