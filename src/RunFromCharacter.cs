/*
 * Keeps moving a character away from another until the distance between them exceeds the given
 * limit.
 */
using UnityEngine;

public class RunFromCharacter : BaseStrategy
{
    private Character _character;
    private Character _from;
    private float distToEnd;

    public RunFromCharacter(Character character, Character from, float distanceToEnd)
    {
        _character = character;
        _from = from;
        distToEnd = distanceToEnd;
    }

    public override bool CheckEndStrategy()
    {
        return Vector3.Distance(_character.transform.position, _from.transform.position) > distToEnd;
    }

    public override void Update()
    {
        // Aims 3 units past the character along the away direction: at (2,0,0), fleeing the
        // origin, it targets (5,0,0).
        var dir = _character.transform.position - _from.transform.position;
        dir.Normalize();
        _character.Agent.SetDestination(_character.transform.position + dir * 3);
    }
}
