/*
 * Sends the character to a random nearby point. It switches to waiting once the walk strategy is
 * gone, or to fleeing if the player comes within sight range.
 */
using UnityEngine;

public class WalkToRandomPoint : BaseState
{
    private Character npc;
    private Transform _player;
    private CockConfig cockConfig;
    
    public WalkToRandomPoint(Character character, CockConfig config)
    {
        _player = GameCycle.Instance.Player.transform;
        cockConfig = config;
        npc = character;
    }

    public override void Enter(FSM fsm)
    {
        // The offset lies anywhere inside a sphere of patrol radius, so with radius 7 the point
        // can be up to 7 units away, vertically too.
        var path = Random.insideUnitSphere * cockConfig.distancePatroling;

        npc.SetStrategy(new WalkStrategy(path + npc.transform.position, npc.Agent));
    }

    public override void Update(FSM fsm)
    {
        if (Vector3.Distance(_player.position, npc.transform.position) < cockConfig.distanceToSeePlayer)
        {
            fsm.SetState<FromPlayerRunState>();
            return;
        }
        if(!npc.IsHasStrategy)
        {
            fsm.SetState<WaitState>();
        }
    }
}
