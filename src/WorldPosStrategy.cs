/*
 * Moves a character within an ability's range of a world point, stops, plays the ability animation
 * and applies the ability to the point after its use time.
 */
using UnityEngine;

public class WorldPosStrategy : BaseStrategy
{
	private Character _player;
    private Vector3 _target;
    private ToRandomPosAbillity _abillity;
    private bool _isAttacking;
    private float _startAttackTime;

    public WorldPosStrategy(Character from, Vector3 target, ToRandomPosAbillity abillity)
    {
        _player = from;
        _target = target;
        _abillity = abillity;
    }

	public override bool CheckEndStrategy()
    {
       return _abillity == null;
    }

	public override void EndStrategy()
    {
        _player.Agent.isStopped = false;
        _player.Agent.destination = _player.transform.position;
    }

	public override void Update()
    {
        if(_isAttacking)
        {
            if (Time.time - _startAttackTime > _abillity.timeToUse)
            {
                _abillity.UseAbillityToPos(_player, _target);
                _isAttacking = false;
                _player.Agent.isStopped = false;
                // A null ability ends the strategy; EndStrategy then resumes the agent and resets
                // its destination to where it stands.
                _abillity = null;
            }
            return;
        }
        else
        {
            // The point is fixed, so only the distance to it decides between walking and starting
            // the wind-up.
            if(_abillity.distanceToUse <  Vector3.Distance(_player.transform.position, _target))
            {
                _player.Agent.SetDestination(_target);
                return;
            }
            else
            {
                _isAttacking = true;
                _player.Agent.isStopped = true;
                _startAttackTime = Time.time;
                _player.Animator?.SetTrigger(_player.Animal.View.UseAbillity);
            }
        }
    }
}
