/*
 * Keeps the player's spare organs in a list that allows duplicates, and returns them as arrays:
 * either all of them or only those of one organ type.
 */
using System.Collections.Generic;
using System.Linq;

public class BackPack
{
    private List<Organ> _organs = new List<Organ>();

    public void UnloadOrgan(Organ organ) => _organs.Remove(organ);
    public void LoadOrgan(Organ organ) => _organs.Add(organ);
    public Organ[] GetOrgans(OrganType type) => _organs.Where(x => x.Type == type).ToArray();
    public Organ[] GetOrgans() => _organs.ToArray();
}
