/*
 * Upgrade asset that loads its ability into one random organ of the animal and uses the ability's
 * description as its own.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "AbillityUpgrade", menuName = "Scriptable Objects/AbillityUpgrade")]
public class AbillityUpgrade : Upgrade
{
    public Abillity abillity;

    public override string GetDescription() => abillity.description;


    public override void UseUpgrade(Animal animal)
    {
        animal.GetRandomOrgan().LoadAbillity(abillity);
    }
}
