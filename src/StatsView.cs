/*
 * Rewrites the stat labels on each animal change. It shows the health, speed, damage and armor
 * totals from the animal's summary, and the health, speed and damage multipliers from its view
 * data.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class StatsView : MonoBehaviour
{
    [SerializeField] private Text healthTxt, speedTxt, damageTxt, armorTxt;
    [SerializeField] private Text healthCofTxt, speedCofTxt, damageCofTxt;
    [SerializeField] private OperationController controller;

    private void Awake()
    {
        controller.OnChangeAnimal.AddListener(UpdateStats);
    }

    private void UpdateStats(Animal animal)
    {
        // The four totals come back through out parameters in this order.
        animal.GetSummaryStats(out int health, out int speed, out int damage, out int armor);

        healthTxt.text = health.ToString();
        speedTxt.text = speed.ToString();
        damageTxt.text = damage.ToString();
        armorTxt.text = armor.ToString();

        healthCofTxt.text = animal.View.healthScale.ToString();
        speedCofTxt.text = animal.View.speedScale.ToString();
        damageCofTxt.text = animal.View.damageScale.ToString();
    }
}
