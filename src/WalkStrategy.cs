/*
 * Walks a NavMeshAgent to a fixed point, reissuing the destination whenever it differs, and ends
 * once the agent is closer than stoppingDistance to its path's end, e.g. 0.3 away with a stopping
 * distance of 0.5.
 */
using UnityEngine;
using UnityEngine.AI;

public class WalkStrategy : BaseStrategy
{
    private Vector3 _target;
    private NavMeshAgent _agent;

    public WalkStrategy(Vector3 target, NavMeshAgent agent)
    {
        _target = target;
        _agent = agent;
    }

    public override void Update()
    {
        if (_agent.destination != _target)
        {
            _agent.SetDestination(_target);
        }
    }

    public override bool CheckEndStrategy()
    {
        return _agent.stoppingDistance > Vector3.Distance(_agent.transform.position, _agent.pathEndPosition);
    }
}
