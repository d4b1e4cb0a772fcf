/*
 * A projectile component. LoadData must run before Initialize, which starts the flight coroutine.
 * Each frame it moves from its spawn point toward the target's current position, lifted by the
 * curve's height. On arrival it deals damage and spawns the particle effect.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// A shot that appears after timeToCreate, flies to the target over 1 / timeScale seconds along the
/// trajectory curve, then damages it; a shot whose target is gone vanishes without a hit.
/// </summary>
public class ObjectToEnemy : MonoBehaviour, IObjectToEnemy
{
    private Character user;
    private Character target;
    private AnimationCurve traectrory;
    private GameObject particlesPrefab;
    private float timeToCreate;
    private float timeScale;
    private float damageScale;

    public void LoadData(Character user, Character target, AnimationCurve traectrory, GameObject particlesPrefab, float timeToCreate, float timeScale, float damageScale)
    {
        this.user = user;
        this.target = target;
        this.traectrory = traectrory;
        this.particlesPrefab = particlesPrefab;
        this.timeToCreate = timeToCreate;
        this.timeScale = timeScale;
        this.damageScale = damageScale;
    }

    public void Initialize()
    {
        StartCoroutine(Fly());
    }

    private IEnumerator Fly()
    {
        // The start point is read after the delay, so any move during the wait is kept.
        yield return new WaitForSeconds(timeToCreate);
        var start = transform.position;
        float progress = 0;
        while (progress < 1)
        {
            // Unity's == also treats a destroyed target as null, so a target killed mid-flight
            // ends the shot.
            if (target == null)
            {
                Destroy(gameObject);
                yield break;
            }
            // The shot advances timeScale per second and is clamped so the last frame lands
            // exactly at 1. For example, timeScale 2 at 60 fps adds about 0.033 per frame and
            // arrives after 0.5 s. With timeScale 0 the shot never arrives and ends only when its
            // target is gone.
            progress = Mathf.Min(1, progress + Time.deltaTime * timeScale);
            // The shot aims at where the target is now, so it follows a moving target. A curve
            // that returns to 0 at 1 lands on the target's pivot.
            transform.position = Vector3.Lerp(start, target.transform.position, progress) + Vector3.up * traectrory.Evaluate(progress);
            yield return null;
        }
        // The damage is the product of three factors: damageScaller 1.5, GetDamage 10 and
        // damageScale 2 deal 30.
        target.Damage(user.Config.damageScaller * user.Animal.GetDamage() * damageScale);
        Instantiate(particlesPrefab, transform.position, Quaternion.identity);
        Destroy(gameObject);
    }
}
