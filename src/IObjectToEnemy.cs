/*
 * Declares a two-step contract: LoadData passes two characters, a curve, a particle prefab and
 * timing and scale values, and Initialize is a separate call.
 */
using UnityEngine;
using UnityEngine.UIElements;
using Zenject;

public interface IObjectToEnemy
{
    void LoadData(Character user, Character target, AnimationCurve traectrory, GameObject particlesPrefab, float timeToCreate, float timeScale, float damageScale);
    void Initialize();
}
