/*
 * Binds the inspector-assigned randomizer as one shared Zenject instance for injection.
 */
using UnityEngine;
using Zenject;

public class AnimalViewRandomizerInstaller : MonoInstaller
{
    [SerializeField] AnimalViewRandomizer randomizer;
    public override void InstallBindings()
    {
        Container.Bind<AnimalViewRandomizer>().FromInstance(randomizer).AsSingle();
    }
}
