// Stand-in for UnityEngine.Camera: a top-down view; screen (x, y) lies over world (x, z).
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (var root in Engine.roots.ToArray())
                {
                    var camera = root.GetComponentInChildren<Camera>();
                    if (camera != null) return camera;
                }
                return null;
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
            => new Ray(new Vector3(position.x, transform.position.y, position.y), Vector3.down);
    }
}
