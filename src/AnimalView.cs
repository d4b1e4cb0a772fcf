/*
 * Editor-created asset holding one animal's look and tuning: its prefab and sprite, health, speed
 * and damage multipliers that default to 1, its attack timing and distance, and its hurt sounds.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "AnimalView", menuName = "Scriptable Objects/AnimalView")]
public class AnimalView : ScriptableObject
{
    public GameObject animalPrefab;
    public Sprite sprite;
    public float healthScale = 1;
    public float speedScale = 1;
    public float damageScale = 1;
    public float timeToAttack = 1;
    public float attackDistance = 2;
    public AudioClip[] getDamageSounds;
    /// <summary>
    /// The animator trigger played when casting an ability.
    /// </summary>
    public string UseAbillity;
}
