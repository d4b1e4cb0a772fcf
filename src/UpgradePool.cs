/*
 * Serialized list of upgrades that returns one uniformly random entry; an empty array throws.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class UpgradePool
{
    [SerializeField] private Upgrade[] upgrades;

    public Upgrade GetRandomUpgrade() => upgrades[Random.Range(0, upgrades.Length)];
}
