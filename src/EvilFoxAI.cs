/*
 * Runs a single-state machine, ticked every frame, that keeps its character attacking the player.
 */
using UnityEngine;

public class EvilFoxAI : MonoBehaviour
{
    private FSM fsm;
    private void Start()
    {
        fsm = new FSM();
        fsm.AddState(new AttackState(GetComponent<Character>()));
        fsm.SetState<AttackState>(); 
    }

    private void Update()
    {
        fsm.Update();
    }
}
