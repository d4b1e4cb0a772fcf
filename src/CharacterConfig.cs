/*
 * Multipliers a character applies to its animal's health, damage, speed and acceleration, plus how
 * fast the turn blend moves.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "CharacterConfig", menuName = "Scriptable Objects/CharacterConfig")]
public class CharacterConfig : ScriptableObject
{
	public float animatorSpeed;
	public float healthScaler = 3;
	public float damageScaller = 4;
	public float speedScaller = 0.5f;
	public float accelerationAtSpeedScaller = 2;
}
