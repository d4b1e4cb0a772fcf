/*
 * Gives a wandering character a three-state machine that starts by walking to a random point and
 * is ticked every frame.
 */
using UnityEngine;

public class CockAI : MonoBehaviour
{
	[SerializeField] private CockConfig config;
	private FSM fsm;

	private void Start()
	{
		Character npc = GetComponent<Character>();
		fsm = new FSM();
		fsm.AddState(new WaitState(npc, config));
		fsm.AddState(new FromPlayerRunState(npc, config));
		fsm.AddState(new WalkToRandomPoint(npc, config));
		fsm.SetState<WalkToRandomPoint>();
	}

	private void Update()
	{
		fsm.Update();
	}
}
