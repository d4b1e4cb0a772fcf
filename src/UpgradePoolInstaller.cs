/*
 * Binds the UpgradePool configured in the inspector as a Zenject singleton for injection.
 */
using UnityEngine;
using Zenject;

public class UpgradePoolInstaller : MonoInstaller
{
    [SerializeField] private UpgradePool _upgradePool;

    public override void InstallBindings()
    {
        Container.Bind<UpgradePool>().FromInstance(_upgradePool).AsSingle();
    }
}
