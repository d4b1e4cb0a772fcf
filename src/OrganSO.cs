using System.Linq;
using UnityEngine;

[CreateAssetMenu(fileName = "OrganSO", menuName = "Scriptable Objects/OrganSO")]
public class OrganSO : ScriptableObject
{
    public OrganType type;
    public Sprite sprite;
    public int health;
    public int damage;
    public int speed;
    public int armor;
    public Abillity[] abilities;

    public OrganType Type => type;

    /// <summary>
    /// Returns a new copy, so upgrades to the organ never change this asset.
    /// </summary>
    public Organ GetOrgan() => new Organ(type, sprite, health, damage, speed, armor, abilities.ToList());
}
