/*
 * Walks a character into an ability's range of a target, stops, plays the ability animation and
 * applies the ability after its use time. Clearing the ability then ends the strategy.
 */
using UnityEngine;
using UnityEngine.AI;

public class UseToCharacterSkillStrategy : BaseStrategy
{
    private Character character;
    private Character target;
    private ToCharacterAbillity _abillity;
    private float time;
    private bool _isAttacking;

    public UseToCharacterSkillStrategy(Character character, Character to, ToCharacterAbillity abillity)
    {
        this.character = character;
        target = to;
        _abillity = abillity;
        time = Time.time;
    }

    public override void Update()
    {
        if(_isAttacking)
        {
            if (Time.time - time > _abillity.timeToUse)
            {
                _abillity.UseAbillityToCharacter(character, target);
                _isAttacking = false;
                character.Agent.isStopped = false;
                // CheckEndStrategy reads the cleared ability, so the character ends this strategy
                // on its next frame.
                _abillity = null;
            }
            return;
        }
        else
        {
            // Until the target is within distanceToUse, the destination is refreshed every tick to
            // follow it as it moves.
            if (_abillity.distanceToUse < Vector3.Distance(character.transform.position, target.transform.position))
            {
                character.Agent.SetDestination(target.transform.position);
                return;
            }
            else
            {
                _isAttacking = true;
                character.Agent.isStopped = true;
                time = Time.time;
                character.Animator?.SetTrigger(character.Animal.View.UseAbillity);
            }
        }
    }

    public override void EndStrategy()
    {
        character.Agent.isStopped = false;
        // Setting the destination to the current position stops the agent from walking on after
        // the strategy ends.
        character.Agent.destination = character.transform.position;
    }

	public override bool CheckEndStrategy()
	{
        return _abillity == null;
	}
}
