using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A skill button in the fight; a click makes its ability the one the next right click casts.
/// </summary>
public class AbilityButton : MonoBehaviour
{
    [SerializeField] private Image image;

    private ActiveAbility ability;
    private Controller controller;

    public void LoadAbility(ActiveAbility ability, Controller controller)
    {
        this.ability = ability;
        this.controller = controller;
        image.sprite = ability.abillitySprite;
    }

    public void OnClicked()
    {
        controller.SelectAblillity(ability);
    }
}
