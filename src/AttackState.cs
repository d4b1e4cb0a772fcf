/*
 * Whenever this state is entered, the character's movement is handed to an attack strategy aimed
 * at the player captured at construction.
 */
using UnityEngine;

public class AttackState : BaseState
{
    private Character npc;
    private Character player;
    
    public AttackState(Character npc)
    {
        this.npc = npc;
        player = GameCycle.Instance.Player;
    }

    public override void Enter(FSM fsm)
    {
        npc.SetStrategy(new AttackStrategy(npc, player, npc.Config));
    }
}
