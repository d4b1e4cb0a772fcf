/// <summary>
/// Lists four stat kinds, numbered from Speed at zero to Armor at three, and is marked
/// serializable.
/// </summary>
[System.Serializable]
public enum StatType
{
    Speed,
    Health,
    Damage,
    Armor
}
