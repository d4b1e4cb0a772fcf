/*
 * Base asset for upgrades: it holds a name and an icon, while subclasses supply the description
 * and the effect.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Upgrade", menuName = "Scriptable Objects/Upgrade")]
public abstract class Upgrade : ScriptableObject
{
    public string upgradeName;
    public Sprite sprite;

    public abstract string GetDescription();

    public abstract void UseUpgrade(Animal animal);
}
