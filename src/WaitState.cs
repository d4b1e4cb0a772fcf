/*
 * Idles for a random time, then starts patrolling; spotting the player switches to fleeing
 * instead.
 */
using UnityEngine;

public class WaitState : BaseState
{
	private Character npc;
	private Transform _player;
	private CockConfig cockConfig;
	private float waitTime;
	private float startTime;

	public WaitState(Character character, CockConfig config)
	{
		npc = character;
		_player = GameCycle.Instance.Player.transform;
		cockConfig = config;
	}

	public override void Enter(FSM fsm)
	{
		// Each entry rolls a new duration, for example between 4 and 10 seconds with the default
		// config.
		waitTime = Random.Range(cockConfig.minTimeToWait, cockConfig.maxTimeToWait);
		startTime = Time.time;
	}

	public override void Update(FSM fsm)
	{
		// Spotting is checked before the timer, so a nearby player wins even after waiting has
		// ended.
		if(Vector3.Distance(_player.position, npc.transform.position) < cockConfig.distanceToSeePlayer)
        {
			fsm.SetState<FromPlayerRunState>();
			return;
		}
		if(Time.time - startTime > waitTime)
        {
			fsm.SetState<WalkToRandomPoint>();
		}
	}
}
