/*
 * Registers the camera under the id the controller requests, the player's agent under the id
 * Player, and one shared controller.
 */
using UnityEngine;
using UnityEngine.AI;
using Zenject;

public class PlayerInstaller : MonoInstaller
{
    [SerializeField] private Transform cam;
    [SerializeField] private NavMeshAgent player;
    public override void InstallBindings()
    {
        Container.Bind<Transform>().WithId("Camera").To<Transform>().FromInstance(cam);
        Container.Bind<NavMeshAgent>().WithId("Player").To<NavMeshAgent>().FromInstance(player);
        
        Container.Bind<Controller>().To<Controller>().AsSingle();
    }
}
