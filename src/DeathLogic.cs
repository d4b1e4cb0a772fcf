/*
 * Destroys its own GameObject when the linked character raises its death event, and listens only
 * while enabled.
 */
using UnityEngine;

public class DeathLogic : MonoBehaviour
{
    [SerializeField] private Character character;

    private void OnEnable()
    {
        character.OnDeath += Death;
    }

    private void OnDisable()
    {
        character.OnDeath -= Death;
    }

    protected virtual void Death()
    {
        Destroy(gameObject);
    }
}
