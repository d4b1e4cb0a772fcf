/*
 * Returns a random organ of a requested type from the organs given at construction.
 */
using UnityEngine;
using Zenject;
using System.Linq;

public class OrganRandomizer
{
    OrganSO[] organs;

    public OrganRandomizer(OrganSO[] organs)
    {
        this.organs = organs;
    }

    public Organ GetRandomOrganWithTag(OrganType type)
    {
        // Filtering runs on every call, so each matching entry has an equal chance.
        OrganSO[] filtered = organs.Where(x => x.Type == type).ToArray();
        return filtered[Random.Range(0, filtered.Length)].GetOrgan();
    }
}
