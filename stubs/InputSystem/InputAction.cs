// Stand-in for UnityEngine.InputSystem.InputAction: an action bound to one control path. The host
// sends a value to a path (Send); each enabled action bound to it performs on a non-zero value and
// cancels on zero.
using System;
using System.Collections.Generic;

namespace UnityEngine.InputSystem
{
    public class InputAction
    {
        private static List<InputAction> enabledActions = new List<InputAction>();
        private readonly string binding;

        public InputAction(string name, string binding)
        {
            this.name = name;
            this.binding = binding;
        }

        public event Action<CallbackContext> performed;
        public event Action<CallbackContext> canceled;

        public string name { get; }

        public bool enabled => enabledActions.Contains(this);

        public void Enable()
        {
            if (!enabled) enabledActions.Add(this);
        }

        /// <summary>
        /// No canceled fires here. The Input System cancels an action that is in progress when it
        /// is disabled.
        /// </summary>
        public void Disable() => enabledActions.Remove(this);

        public static void Send(string path, object value)
        {
            bool zero = value is float f ? f == 0 : value is Vector2 v && v.x == 0 && v.y == 0;
            var context = new CallbackContext(zero ? InputActionPhase.Canceled : InputActionPhase.Performed, value);
            foreach (var action in enabledActions.ToArray())
            {
                if (action.binding == path) (zero ? action.canceled : action.performed)?.Invoke(context);
            }
        }

        internal static void Clear() => enabledActions.Clear();

        public struct CallbackContext
        {
            private readonly object value;

            internal CallbackContext(InputActionPhase phase, object value)
            {
                this.phase = phase;
                this.value = value;
            }

            public InputActionPhase phase { get; }

            public T ReadValue<T>() where T : struct => (T)value;
        }
    }
}
