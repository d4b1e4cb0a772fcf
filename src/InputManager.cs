/*
 * Wraps the GameInput actions and re-raises them as plain C# events. Button actions send true when
 * performed and false when canceled, while the scroll and delta actions send the value read from
 * the callback. The constructor only creates the actions: Init attaches the handlers and
 * EnableGameInput turns on the Game map, so both are needed before any event fires. Dispose
 * detaches the same handlers, then disables and disposes the whole GameInput.
 */
using System;
using UnityEngine;
using UnityEngine.InputSystem;

public class InputManager : IDisposable
{
    private GameInput _input;
    public event Action<bool> OnLeftMouseButton;
    public event Action<bool> OnRightMouseButton;
    public event Action<float> OnMouseScroll;
    public event Action<bool> OnMouseMiddleButton;
    public event Action<Vector2> OnMouseDelta;

    public InputManager()
    {
        _input = new GameInput();
    }

    /// <summary>
    /// Calling Init more than once adds each handler again, so every event would fire once per
    /// call.
    /// </summary>
    public void Init()
    {
        // Subscribe to input events
        _input.Game.LeftMouse.performed += OnLeftMouse;
        // Canceled is hooked as well as performed so that listeners also hear the button release.
        _input.Game.LeftMouse.canceled += OnLeftMouse;

        _input.Game.RightMouse.performed += OnRightMouse;
        _input.Game.RightMouse.canceled += OnRightMouse;

        _input.Game.CircleUpDown.performed += OnMouseScrollAction;
        _input.Game.CircleUpDown.canceled += OnMouseScrollAction;

        _input.Game.MouseMiddle.performed += OnMouseMiddleAction;
        _input.Game.MouseMiddle.canceled += OnMouseMiddleAction;

        _input.Game.MouseDelta.performed += OnMouseDeltaAction;
        _input.Game.MouseDelta.canceled += OnMouseDeltaAction;
    }

    public void Dispose()
    {
        // Unsubscribe from input events
        _input.Game.LeftMouse.performed -= OnLeftMouse;
        _input.Game.LeftMouse.canceled -= OnLeftMouse;

        _input.Game.RightMouse.performed -= OnRightMouse;
        _input.Game.RightMouse.canceled -= OnRightMouse;

        _input.Game.CircleUpDown.performed -= OnMouseScrollAction;
        _input.Game.CircleUpDown.canceled -= OnMouseScrollAction;

        _input.Game.MouseMiddle.performed -= OnMouseMiddleAction;
        _input.Game.MouseMiddle.canceled -= OnMouseMiddleAction;

        _input.Game.MouseDelta.performed -= OnMouseDeltaAction;
        _input.Game.MouseDelta.canceled -= OnMouseDeltaAction;

        // Disable and dispose of _input
        _input.Disable();
        _input.Dispose();
    }

    public void EnableGameInput()
    {
        // Enables only the Game map; DisableGameInput stops it without detaching handlers, so
        // events resume when it is enabled again.
        _input.Game.Enable();
    }

    public void DisableGameInput()
    {
        _input.Game.Disable();
    }

    private void OnLeftMouse(InputAction.CallbackContext context)
    {
        // Only the Performed phase counts as pressed; canceled and any other phase send false.
        OnLeftMouseButton?.Invoke(context.phase == InputActionPhase.Performed);
    }

    private void OnRightMouse(InputAction.CallbackContext context)
    {
        OnRightMouseButton?.Invoke(context.phase == InputActionPhase.Performed);
    }

    private void OnMouseScrollAction(InputAction.CallbackContext context)
    {
        OnMouseScroll?.Invoke(context.ReadValue<float>());
    }

    private void OnMouseMiddleAction(InputAction.CallbackContext context)
    {
        OnMouseMiddleButton?.Invoke(context.phase == InputActionPhase.Performed);
    }
    
    private void OnMouseDeltaAction(InputAction.CallbackContext context)
    {
        OnMouseDelta?.Invoke(context.ReadValue<Vector2>());
    }
}
