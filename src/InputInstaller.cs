/*
 * Registers one shared InputManager in the Zenject container for injection.
 */
using UnityEngine;
using Zenject;

public class InputInstaller : MonoInstaller
{
    public override void InstallBindings()
    {
        Container.Bind<InputManager>().To<InputManager>().AsSingle();
    }
}
