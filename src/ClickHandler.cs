using UnityEngine;

public class ClickHandler : MonoBehaviour
{
    private Controller _controller;
    private InputManager _inputManager;

    private bool lefted;
    private float time;

    [Zenject.Inject]
    private void Construct(InputManager mgr, Controller controller)
    {
        _controller = controller;
        _inputManager = mgr;
    }

    private void OnEnable()
    {
        _inputManager.OnLeftMouseButton += LFT;
    }

    private void OnDisable()
    {
        _inputManager.OnLeftMouseButton -= LFT;
    }


    private void Update()
    {
        // Clears the flag once 0.1 seconds have passed since the press.
        if (lefted && Time.time - time >= 0.1f)
        {
            lefted = false;
        }
    }

    /// <summary>
    /// Records only presses; releases arrive with false and are ignored.
    /// </summary>
    private void LFT(bool isActive)
    {
        if (isActive)
        {
            time = Time.time;
            lefted = true;
        }
    }

    /// <summary>
    /// Passes whether a left press was recorded, as ClickHandler tracks it.
    /// </summary>
    public void Click()
    {
        _controller.LeftMouseUse(lefted);
    }
}
