using UnityEngine;

/// <summary>
/// Moves the caster straight to the chosen point.
/// </summary>
[CreateAssetMenu(fileName = "ToRandomPosAbillity", menuName = "Scriptable Objects/ToRandomPosAbillity")]
public class ToRandomPosAbillity : ActiveAbility
{
    public void UseAbillityToPos(Character user, Vector3 pos)
    {
        user.Agent.Warp(pos);
    }
}
