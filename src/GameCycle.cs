/*
 * Runs the fight as a chain of coroutines. Each wave waits two seconds, spawns its enemies, and
 * waits until every enemy is dead or the player is gone; a cleared wave then shows the upgrade
 * screen before the next wave. Characters report non-friend deaths through the static instance set
 * in Awake. Losing, or finishing the last wave, calls SelectAnimal(-1) and DestroyWithoutSelection
 * on the animals and then loads GameOperationScene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Zenject;

public class GameCycle : MonoBehaviour
{
    [Serializable]
    public class Wave
    {
        public Transform[] spawnEnemyTargets;
        public GameObject enemyPrefab;
        public AnimalViewRandomizer randomizer;
        public Organs organs;
    }


    private static GameCycle _instance;
    [SerializeField] private Wave[] _waves;
    [SerializeField] private Character player;
    [SerializeField] private GameObject upgradeUI;
    private Animals _animals;
    private int enemyCount;
    private bool buffSelected;
    private int currentWave;
    public static GameCycle Instance => _instance;

    public Character Player => player;


    public void BuffSelected()
    {
        buffSelected = true;
    }

    public void EnemyIsDestroyed()
    {
        enemyCount--;
    }

    [Inject]
    private void Construct(Animals animals)
    {
        _animals = animals;
    }

    private void Awake()
    {
        _instance = this;
        StartCoroutine(WaitToStartFight());
    }

    IEnumerator WaitToStartFight()
    {
        yield return new WaitForSeconds(2);
        StartCoroutine(WaitInFighting());
    }

    IEnumerator WaitInFighting()
    {
        // There is one enemy per spawn point: three targets give a count of 3, and three deaths
        // bring it to 0.
        enemyCount = _waves[currentWave].spawnEnemyTargets.Length;
        foreach (var target in _waves[currentWave].spawnEnemyTargets)
        {
            var ai = Instantiate(_waves[currentWave].enemyPrefab, target.position, target.rotation).GetComponent<Character>();
            // Each enemy gets a freshly randomized view and organs before Initialize builds its
            // model and stats.
            var animal = new Animal(_waves[currentWave].randomizer.GetRandomView());
            animal.LoadRandomizerOrgans(new OrganRandomizer(_waves[currentWave].organs.organs));
            ai.Initialize(animal);
        }
        // Unity's null check becomes true once the player object is destroyed.
        yield return new WaitUntil(() => enemyCount == 0 || player == null);
        if(player == null)
        {
            _animals.SelectAnimal(-1);
            _animals.DestroyWithoutSelection();
            SceneLoader.Instance.LoadScene("GameOperationScene");
            yield break;
        }
        if (enemyCount == 0)
        {
            StartCoroutine(SelectBuff());
        }
    }

    IEnumerator SelectBuff()
    {
        upgradeUI.SetActive(true);
        // Waits until something deactivates the upgrade UI; only then does the wave index advance.
        yield return new WaitUntil(() => !upgradeUI.activeSelf);
        currentWave++;
        if(currentWave == _waves.Length)
        {
            _animals.DestroyWithoutSelection();
            _animals.SelectAnimal(-1);
            SceneLoader.Instance.LoadScene("GameOperationScene");
            yield break;
        }
        StartCoroutine(WaitToStartFight());
    }
}
