/*
 * Binds the Animals roster set in the inspector as one shared Zenject instance.
 */
using UnityEngine;
using Zenject;

public class AnimalsInstaller : MonoInstaller
{
    [SerializeField] private Animals animals;

    public override void InstallBindings()
    {
        Container.Bind<Animals>().FromInstance(animals).AsSingle();
    }
}
