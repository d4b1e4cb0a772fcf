/*
 * Editor-creatable Abillity asset that adds nothing to its base class.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "PassiveAbillity", menuName = "Scriptable Objects/PassiveAbillity")]
public class PassiveAbillity : Abillity
{
}
