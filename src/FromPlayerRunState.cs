/*
 * Makes the character flee the player on entry, and switches to waiting once the character has
 * dropped the finished flee strategy.
 */
using UnityEngine;

public class FromPlayerRunState : BaseState
{
    private Character _player;
    private Character _npc;
    private CockConfig _config;

    public FromPlayerRunState(Character npc, CockConfig config)
    {
        _npc = npc;
        _config = config;
        _player = GameCycle.Instance.Player; 
    }

    public override void Enter(FSM fsm)
    {
        _npc.SetStrategy(new RunFromCharacter(_npc, _player, _config.distanceToRunFromPlayer));
    }

    public override void Update(FSM fsm)
    {
        // The character clears the strategy once the distance exceeds distanceToRunFromPlayer.
        if (!_npc.IsHasStrategy)
        {
            fsm.SetState<WaitState>();
        }
    }
}
