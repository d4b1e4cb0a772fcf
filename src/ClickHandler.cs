/*
 * Records left mouse presses reported by InputManager and, when Click is called, tells the
 * Controller whether the left button went down within the last 0.1 seconds.
 */
using UnityEngine;

public class ClickHandler : MonoBehaviour
{
    private Controller _controller;
    private InputManager _inputManager;

    private bool leftPressed;
    private float pressTime;

    [Zenject.Inject]
    private void Construct(InputManager inputManager, Controller controller)
    {
        _controller = controller;
        _inputManager = inputManager;
    }

    private void OnEnable()
    {
        _inputManager.OnLeftMouseButton += RecordLeftPress;
    }

    private void OnDisable()
    {
        _inputManager.OnLeftMouseButton -= RecordLeftPress;
    }


    private void Update()
    {
        // Clears the flag once 0.1 seconds have passed since the press.
        if (leftPressed && Time.time - pressTime >= 0.1f)
        {
            leftPressed = false;
        }
    }

    /// <summary>
    /// Only a press (true) is recorded, and a release leaves the flag for Update to clear: pressed
    /// at 5.00 s, the flag stays true until 5.10 s.
    /// </summary>
    private void RecordLeftPress(bool isActive)
    {
        if (isActive)
        {
            pressTime = Time.time;
            leftPressed = true;
        }
    }

    public void Click()
    {
        _controller.LeftMouseUse(leftPressed);
    }
}
