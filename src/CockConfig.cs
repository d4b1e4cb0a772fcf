/*
 * Wait range in seconds, patrol radius, and the distances for spotting the player and for fleeing
 * it.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "CockConfig", menuName = "Scriptable Objects/CockConfig")]
public class CockConfig : ScriptableObject
{
	public float maxTimeToWait = 10;
	public float minTimeToWait = 4;
	public float distancePatroling = 7;
	public float distanceToSeePlayer = 5;
	public float distanceToRunFromPlayer = 5;
}
