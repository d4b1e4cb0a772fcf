// Stand-in for UnityEngine.InputSystem.Mouse: the pointer's screen position, set by the host.
namespace UnityEngine.InputSystem
{
    public class Mouse
    {
        public static Mouse current { get; } = new Mouse();

        public Vector2Control position { get; } = new Vector2Control();
    }
}
