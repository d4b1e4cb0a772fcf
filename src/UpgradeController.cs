/*
 * Offers three upgrades each time the object is enabled and applies the chosen one to the selected
 * animal.
 */
using System;
using UnityEngine;
using Zenject;

public class UpgradeController : MonoBehaviour
{
    [SerializeField] private Animator animator;
    [SerializeField] private UpgradeButton[] upgradeButtons;
    public event Action<int> OnSelectUpdrade;

    private Upgrade[] upgrades;
    private UpgradePool _pool;
    private Animals _animals;

    [Inject]
    private void Construct(UpgradePool pool, Animals animals)
    {
        _pool = pool;
        _animals = animals;
    }

    private void OnEnable()
    {
        animator.SetTrigger("Show");
        // Upgrades are drawn independently, so the same one can appear more than once;
        // upgradeButtons needs at least three entries.
        upgrades = new Upgrade[]
        {
            _pool.GetRandomUpgrade(),
            _pool.GetRandomUpgrade(),
            _pool.GetRandomUpgrade()
        };
        for (int i = 0; i < upgrades.Length; i++)
        {
            upgradeButtons[i].UpdateView(upgrades[i]);
        }
    }

    public void SelectButton(int id)
    {
        upgrades[id].UseUpgrade(_animals.selectedAnimal);
        animator.SetTrigger("UnShow");
        // Refreshes the player's stats after the upgrade has changed an organ.
        GameCycle.Instance.Player.UpdateStats();
    }

    public void CloseUI()
    {
        // After deactivation, the next activation runs OnEnable again and draws new upgrades.
        gameObject.SetActive(false);
        foreach (var button in upgradeButtons)
        {
            button.transform.localScale = Vector3.one;
        }
    }
}
