/*
 * Builds five mouse actions in code, each bound to one mouse control, and groups them under Game
 * so they can be switched on or off together. The constructor enables none of them, so callers
 * must call Game.Enable before any callback fires. Disable and Dispose both turn all five off.
 */
using System;
using UnityEngine.InputSystem;

/// <summary>
/// The Game action map, as generated from the input actions asset.
/// </summary>
public class GameInput : IDisposable
{
    public GameInput()
    {
        Game = new GameActions();
    }

    public GameActions Game { get; }

    public void Disable()
    {
        Game.Disable();
    }

    public void Dispose()
    {
        Game.Disable();
    }

    public class GameActions
    {
        public InputAction LeftMouse { get; } = new InputAction("LeftMouse", "<Mouse>/leftButton");
        public InputAction RightMouse { get; } = new InputAction("RightMouse", "<Mouse>/rightButton");
        public InputAction CircleUpDown { get; } = new InputAction("CircleUpDown", "<Mouse>/scroll/y");
        public InputAction MouseMiddle { get; } = new InputAction("MouseMiddle", "<Mouse>/middleButton");
        public InputAction MouseDelta { get; } = new InputAction("MouseDelta", "<Mouse>/delta");

        /// <summary>
        /// A new array on each access, listing every action so that Enable and Disable always cover
        /// all five.
        /// </summary>
        private InputAction[] Actions => new[] { LeftMouse, RightMouse, CircleUpDown, MouseMiddle, MouseDelta };

        public void Enable()
        {
            foreach (var action in Actions) action.Enable();
        }

        public void Disable()
        {
            foreach (var action in Actions) action.Disable();
        }
    }
}
