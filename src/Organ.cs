/*
 * A mutable organ built from its data: its type, sprite and ability list are fixed references,
 * while its four integer stats change through AddStat. Abillities is the very list passed to the
 * constructor, so LoadAbillity grows that list.
 */
using System.Collections.Generic;
using UnityEngine;

public class Organ
{
    public Organ(OrganType type, Sprite sprite, int health, int damage, int speed, int armor, List<Abillity> abillities)
    {
        Type = type;
        Sprite = sprite;
        Health = health;
        Damage = damage;
        Speed = speed;
        Armor = armor;
        Abillities = abillities;
    }

    public OrganType Type { get; }
    public Sprite Sprite { get; }
    public int Health { get; private set; }
    public int Damage { get; private set; }
    public int Speed { get; private set; }
    public int Armor { get; private set; }
    public List<Abillity> Abillities { get; }

    public void LoadAbillity(Abillity abillity) => Abillities.Add(abillity);

    public void AddStat(StatType type, int amount)
    {
        // The amount is signed, so a negative value lowers a stat and can take it below zero. A
        // StatType outside these four cases changes nothing.
        switch (type)
        {
            case StatType.Speed:
                Speed += amount;
                break;
            case StatType.Health:
                Health += amount;
                break;
            case StatType.Damage:
                Damage += amount;
                break;
            case StatType.Armor:
                Armor += amount;
                break;
        }
    }
}
