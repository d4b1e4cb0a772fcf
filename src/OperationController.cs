/*
 * Holds the state of the operation screen. It keeps at most one organ in the player's hand, shows
 * it as a sprite cursor that follows the mouse, and moves organs between that hand and the
 * selected animal's slots. Hover calls from buttons are forwarded as OnCursoredObject events for
 * the tooltip. Every change to the animal raises OnChangeAnimal so the stat and skill views
 * redraw. OpenSelection slides the operation menu down by two screen heights and brings the
 * selection menu in over 2 s.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.InputSystem;
using UnityEngine.UI;
using Zenject;

public class OperationController : MonoBehaviour
{
    [SerializeField] private GameObject slectionMenu, operationMenu, blockPanel;
    [SerializeField] private List<ActiveAbility> activeSkill;
    [SerializeField] private List<PassiveAbillity> passiveSkill;
    [SerializeField] private RectTransform cursour;

    private Animals animals;
    public UnityEvent<Animal> OnChangeAnimal;

    public UnityEvent<bool, object> OnCursoredObject;

    private Animal currentAnimal => animals.selectedAnimal;
    private Organ _selectedOrgan = null;
    public bool IsHasOrgan => _selectedOrgan != null;
    public Organ CurrentOrgan => _selectedOrgan;

    [Inject]
    private void Construct(Animals animals) 
    {
        this.animals = animals;
    }

    private void OnEnable()
    {
        // Raised on each enable so that listeners draw the current animal when the screen opens.
        OnChangeAnimal?.Invoke(currentAnimal);
    }

    private void Update()
    {
        if (cursour.gameObject.activeSelf) 
        {
            Vector3 cursourPos = Mouse.current.position.ReadValue();
            cursourPos.z = 10;
            cursour.position = cursourPos;
        }
    }


    public void Decursored()
    {
        OnCursoredObject?.Invoke(false, null);
    }

    public void CursoredOrganFromBackPack(Organ organ) => OnCursoredObject?.Invoke(true, organ);
    /// <summary>
    /// An empty slot yields null, which the tooltip treats as a request to hide.
    /// </summary>
    public void CursoredOrganFromAnimal(OrganType type) => OnCursoredObject?.Invoke(true, currentAnimal.GetOrgan(type));
    public void CursoredActiveSkill(Abillity abillity) => OnCursoredObject?.Invoke(true, abillity);

    /// <summary>
    /// Only two cases act. Holding an organ of this type while the slot is empty installs it;
    /// holding nothing while the slot is filled picks that organ up. Holding a Heart over an Eye
    /// slot, or holding anything over a filled slot, does nothing.
    /// </summary>
    public void InteractAnimalButton(OrganType type) 
    {
        if (IsHasOrgan && CurrentOrgan.Type == type && currentAnimal.GetOrgan(type) == null)
        {
            currentAnimal.LoadOrgan(UnloadOrgan());
            OnChangeAnimal?.Invoke(currentAnimal);
        }
        else if (!IsHasOrgan && currentAnimal.GetOrgan(type) != null) 
        {
            SelectOrgan(currentAnimal.UnloadOrgan(type));
            OnChangeAnimal?.Invoke(currentAnimal);
        }
    }
    
    /// <summary>
    /// organ must be non-null, and the cursor object needs an Image component.
    /// </summary>
    public void SelectOrgan(Organ organ) 
    {
        _selectedOrgan = organ;
        cursour.gameObject.SetActive(true);
        cursour.GetComponent<Image>().sprite = organ.Sprite;
    }

    /// <summary>
    /// Returns null when nothing is held.
    /// </summary>
    public Organ UnloadOrgan() 
    {
        var organ = _selectedOrgan;
        _selectedOrgan = null;
        cursour.gameObject.SetActive(false);
        return organ;
    }

    public void OpenSelection() 
    {
        slectionMenu.SetActive(true);
         blockPanel.SetActive(true);
        operationMenu.transform.DOLocalMoveY(-Screen.height * 2, 2);
        slectionMenu.transform.DOLocalMoveY(0, 2).OnComplete(() =>
        {
            operationMenu.SetActive(false);
            blockPanel.SetActive(false);
        });
    }
   
}
