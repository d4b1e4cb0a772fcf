/*
 * Registers one shared BackPack instance for injection.
 */
using UnityEngine;
using Zenject;

public class BackPackInstaller : MonoInstaller
{
    public override void InstallBindings()
    {
        Container.Bind<BackPack>().AsSingle();
    }
}
