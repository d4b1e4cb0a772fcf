/*
 * Upgrade asset that adds ammount to the chosen stat type of one random organ and shows its own
 * description text.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "StatsUpgrade", menuName = "Scriptable Objects/StatsUpgrade")]
public class StatsUpgrade : Upgrade
{
    public StatType statType;
    public int ammount;
    public string description;

    public override string GetDescription() => description;
    
    
    public override void UseUpgrade(Animal animal)
    {
        animal.GetRandomOrgan().AddStat(statType,ammount);
    }
}
