using UnityEngine;

/// <summary>
/// Fires a shot from the user at a target character.
/// </summary>
[CreateAssetMenu(fileName = "ToCharacterAbillity", menuName = "Scriptable Objects/ToCharacterAbillity")]
public class ToCharacterAbillity : ActiveAbility
{
    /// <summary>
    /// Its component implements IObjectToEnemy.
    /// </summary>
    public GameObject objectToEnemyPrefab;
    public AnimationCurve traectrory;
    public GameObject particlesPrefab;
    public float timeToCreate;
    public float timeScale = 1;
    public float damageScale = 1;

    public void UseAbillityToCharacter(Character user, Character target)
    {
        var shot = Instantiate(objectToEnemyPrefab, user.transform.position, Quaternion.identity).GetComponent<IObjectToEnemy>();
        shot.LoadData(user, target, traectrory, particlesPrefab, timeToCreate, timeScale, damageScale);
        shot.Initialize();
    }
}
