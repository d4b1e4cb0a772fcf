/*
 * Starts the scene's input once injection is done. Input is initialized, then the controller gets
 * its highlight effect and subscribes, and only then is game input enabled.
 */
using UnityEngine;
using UnityEngine.VFX;
using Zenject;

public class GameSceneBootstrapper : MonoBehaviour
{
    [SerializeField] private VisualEffect hightLightEffect;
    private Controller _controller;
    private InputManager _inputManager;

    [Inject]
    private void Construct(InputManager inputManager, Controller controller)
    {
        _controller = controller;
        _inputManager = inputManager;
    }

    private void Start()
    {
        _inputManager.Init();
        _controller.LoadHightLightEffect(hightLightEffect);
        _controller.Init();
        _inputManager.EnableGameInput();
    }
    private void OnDisable()
    {
        // The null checks cover a disable that happens before injection has run.
        _inputManager?.Dispose();
        _controller?.Dispose();
    }
}
