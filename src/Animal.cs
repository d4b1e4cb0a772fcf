using System;
using System.Collections.Generic;
using System.Linq;
using Random = UnityEngine.Random;

/// <summary>
/// One creature: its view and at most one organ of each type; every stat is the sum over its organs.
/// </summary>
public class Animal
{
    private Dictionary<OrganType, Organ> organs = new Dictionary<OrganType, Organ>();

    public Animal(AnimalView view)
    {
        View = view;
    }

    public AnimalView View { get; }

    /// <summary>
    /// An animal that has already fought stays only as an organ donor.
    /// </summary>
    public bool IsOld { get; set; }

    public Organ GetOrgan(OrganType type) => organs.TryGetValue(type, out var organ) ? organ : null;

    public void LoadOrgan(Organ organ) => organs[organ.Type] = organ;

    public Organ UnloadOrgan(OrganType type)
    {
        var organ = GetOrgan(type);
        organs.Remove(type);
        return organ;
    }

    public void LoadRandomizerOrgans(OrganRandomizer randomizer)
    {
        foreach (OrganType type in Enum.GetValues(typeof(OrganType)))
        {
            LoadOrgan(randomizer.GetRandomOrganWithTag(type));
        }
    }

    public Organ GetRandomOrgan() => organs.Values.ElementAt(Random.Range(0, organs.Count));

    public int GetHealth() => organs.Values.Sum(x => x.Health);
    public int GetSpeed() => organs.Values.Sum(x => x.Speed);
    public int GetDamage() => organs.Values.Sum(x => x.Damage);
    public int GetResistance() => organs.Values.Sum(x => x.Armor);

    public void GetSummaryStats(out int health, out int speed, out int damage, out int armor)
    {
        health = GetHealth();
        speed = GetSpeed();
        damage = GetDamage();
        armor = GetResistance();
    }

    public void GetSkills(out List<Abillity> abillities)
    {
        abillities = organs.Values.SelectMany(x => x.Abillities).ToList();
    }
}
