/*
 * Drives a character to chase a target, stop within range, play an attack and deal damage after a
 * delay. This repeats until the target is gone.
 */
using UnityEngine;
using UnityEngine.AI;

public class AttackStrategy : BaseStrategy
{
    private Character _attacker;
    private NavMeshAgent _agent;
    private Character _target;
    private CharacterConfig _config;
    private bool _isAttacking;
    private float _startAttackTime;
    public AttackStrategy(Character attacker, Character target, CharacterConfig config)
    {
        _attacker = attacker;
        _target = target;
        _config = config;
        _agent = attacker.GetComponent<NavMeshAgent>();
    }

    /// <summary>
    /// Each tick either waits out the wind-up or approaches. With attackDistance 2 and the target 5
    /// away, the agent keeps re-pathing; at 2 or less it stops and starts the wind-up.
    /// </summary>
    public override void Update()
    {
        if (_isAttacking)
        {
            if(Time.time - _startAttackTime > _attacker.Animal.View.timeToAttack)
            {
                _isAttacking = false;
                _agent.isStopped = false;
                // Damage lands only after timeToAttack has passed. The next tick measures distance
                // again, so attacks repeat while the target stays in range.
                _attacker.DealDamage(_target);
            }
            return;
        }
        else
        {
            if (_attacker.Animal.View.attackDistance < Vector3.Distance(_attacker.transform.position, _target.transform.position))
            {
                _agent.SetDestination(_target.transform.position);
                return;
            }
            else
            {
                _isAttacking = true;
                _agent.isStopped = true;
                _startAttackTime = Time.time;
                _attacker.Animator?.SetTrigger("Attack");
            }
        }
    }

    public override bool CheckEndStrategy()
    {
        // Unity's overloaded null check also treats a destroyed target as null, which ends the
        // strategy.
        return _target == null;
    }

    public override void EndStrategy()
    {
        _agent.isStopped = false;
    }
}
