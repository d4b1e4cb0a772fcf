/*
 * Fills the stats panel with the selected animal's summed health, damage, speed and armor and its
 * sprite, updating on each Controller selection.
 */
using UnityEngine;
using UnityEngine.UI;
using Zenject;

public class StatsGameView : MonoBehaviour
{
    [SerializeField] private Text healthTxt;
    [SerializeField] private Text damageTxt;
    [SerializeField] private Text speedTxt;
    [SerializeField] private Text armorTxt;
    [SerializeField] private Image sprite;

    private Controller _controller;

    [Inject]
    private void Contruct(Controller controller)
    {
        _controller = controller;
    }

    private void OnEnable()
    {
        _controller.OnSelectEnimal += UpdateStats;
    }

    private void OnDisable()
    {
        _controller.OnSelectEnimal -= UpdateStats;
    }

    public void UpdateStats(Animal animal)
    {
        // With no selection, every text is blanked and the image is made fully transparent, which
        // hides the previous sprite without clearing it.
        if (animal == null)
        {
            healthTxt.text = "";
            damageTxt.text = "";
            speedTxt.text = "";
            armorTxt.text = "";
            sprite.color = new Color(0, 0, 0, 0);
        }
        else
        {
            animal.GetSummaryStats(out var health, out var speed, out var damage, out var armor);
            healthTxt.text = health.ToString();
            damageTxt.text = damage.ToString();
            speedTxt.text = speed.ToString();
            armorTxt.text = armor.ToString();
            sprite.sprite = animal.View.sprite;
            // White restores full opacity after a transparent blank and leaves the sprite's
            // colours untinted.
            sprite.color = Color.white;
        }
    }
}
