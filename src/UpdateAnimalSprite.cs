/*
 * Shows the selected animal's sprite each time the object is enabled; the injected Animals
 * replaces any reference set in the inspector.
 */
using UnityEngine;
using UnityEngine.UI;
using Zenject;

public class UpdateAnimalSprite : MonoBehaviour
{
    [SerializeField] private Animals animals;
    [SerializeField] private Image image;

    [Inject]
    private void Construct(Animals animals) 
    {
        this.animals = animals;
    }

    private void OnEnable()
    {
        image.sprite = animals.selectedAnimal.View.sprite;
    }
}
