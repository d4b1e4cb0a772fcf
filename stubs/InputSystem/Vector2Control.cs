// Stand-in for UnityEngine.InputSystem.Controls.Vector2Control: a two-axis control's value.
namespace UnityEngine.InputSystem
{
    public class Vector2Control
    {
        private Vector2 value;

        public Vector2 ReadValue() => value;

        public void Set(Vector2 value) => this.value = value;
    }
}
