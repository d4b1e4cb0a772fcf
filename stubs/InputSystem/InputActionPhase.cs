// Stand-in for UnityEngine.InputSystem.InputActionPhase.
namespace UnityEngine.InputSystem
{
    public enum InputActionPhase
    {
        /// <summary>
        /// The real enum also has Disabled, Waiting and Started, which this stub leaves out.
        /// </summary>
        Performed,
        Canceled
    }
}
