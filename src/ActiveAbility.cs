/// <summary>
/// An ability the player casts: walks within distanceToUse, then stands still for timeToUse.
/// </summary>
public class ActiveAbility : Abillity
{
    public float distanceToUse;
    public float timeToUse;
}
