/*
 * Button for one organ slot on the selected animal. It shows the installed organ's sprite,
 * forwards hover to the tooltip and passes clicks to the controller's install and remove logic,
 * then redraws itself.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

public class OrganButton: MonoBehaviour
{
    [SerializeField] private OrganType organType;
    [SerializeField] private OperationController controller;
    [SerializeField] private Image organImg;

    private Animals animals;

    [Inject]
    public void Construct(Animals animals) 
    {
        this.animals = animals;
    }

    private void OnEnable()
    {
        UpdateButton();
    }

    public void OnCursored()
    {
        controller.CursoredOrganFromAnimal(organType);
    }

    public void UnCursored()
    {
        controller.Decursored();
    }

    public void OnClicked()
    {
        controller.Decursored();
        controller.InteractAnimalButton(organType);
        // Redrawn after the click because InteractAnimalButton may have filled or emptied this
        // slot.
        UpdateButton();
    }

    public void UpdateButton()
    {
        var organ = animals.selectedAnimal.GetOrgan(organType);
        if (organ != null)
        {
            organImg.sprite = organ.Sprite;
            organImg.color = Color.white;
        }
        else 
        {
            // An empty slot keeps its old sprite but becomes fully transparent.
            organImg.color = new Color(0, 0, 0, 0);
        }
    }
}
