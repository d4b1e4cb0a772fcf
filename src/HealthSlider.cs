/*
 * Shows the selected character's health on a slider and as a "current/max" text, following
 * whichever character the Controller reports as selected. On each selection it detaches from the
 * previous character's damage event and attaches to the new one, so only one character drives the
 * display.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

public class HealthSlider : MonoBehaviour
{
    [SerializeField] private Slider slider;
    [SerializeField] private TMP_Text text;
    private Controller controller;
    private Character lastSelection;

    [Inject]
    private void Construct(Controller controller)
    {
        this.controller = controller;
    }

    private void OnEnable()
    {
        controller.OnSelectEnimal += SelectAnimal;
    }

    private void OnDisable()
    {
        controller.OnSelectEnimal -= SelectAnimal;

        if (lastSelection != null)
        {
            lastSelection.OnGetDamage -= VisualizeHealth;
        }
    }

    private void SelectAnimal(Animal animal)
    {
        if (lastSelection != null)
        {
            slider.value = 0;
            lastSelection.OnGetDamage -= VisualizeHealth;
            text.gameObject.SetActive(false);
        }

        // The character is read from the Controller, not from the passed animal; if it is null,
        // the slider stays at 0 and the text stays hidden.
        lastSelection = controller.Character;

        if (lastSelection != null)
        {
            lastSelection.OnGetDamage += VisualizeHealth;

            slider.maxValue = lastSelection.MaxHealth;

            slider.value = lastSelection.Health;
            text.gameObject.SetActive(true);
            // Mathf.Ceil rounds both values up, so health 42.3 of 100 shows as 43/100.
            text.text = $"{Mathf.Ceil(lastSelection.Health)}/{Mathf.Ceil(lastSelection.MaxHealth)}";
        }
    }

    private void VisualizeHealth(float damage)
    {
        slider.value = lastSelection.Health;
          text.text = $"{Mathf.Ceil(lastSelection.Health)}/{Mathf.Ceil(lastSelection.MaxHealth)}";
    }
}
