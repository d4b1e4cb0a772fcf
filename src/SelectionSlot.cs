/*
 * Shows one animal's sprite and summary stats, picked by the serialized id, and animates the slot
 * for hover and selection. Stats are read again on every enable. Clicking an unselected slot
 * selects it and calls the controller's UpdateSlots, while clicking the selected one opens the
 * operation menu. UpdateSlot raises the slot 50 units when its id is selected, or drops it back to
 * its stored height otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using Zenject;
using DG.Tweening;
public class SelectionSlot : MonoBehaviour
{
    [SerializeField] int id;
    RectTransform rect;

    #region UI
    [SerializeField] SelectionController controller;
    [SerializeField] Image animalView;
    [SerializeField] Text healthTxt;
    [SerializeField] Text speedTxt;
    [SerializeField] Text damageTxt;
    [SerializeField] Text armorTxt;
    float yPos;
    Animals animals;

    Sequence tween;
    Tween wiggle;
    #endregion

    [Inject]
    void Construct(Animals animals)
    {
        this.animals = animals;
        rect = GetComponent<RectTransform>();
        // The rest height is captured once at injection, and raising and lowering are relative to
        // it.
        yPos = rect.anchoredPosition.y;
    }

    private void OnEnable()
    {
        animals.GetAnimals[id].GetSummaryStats(out int health, out int speed, out int damage, out int armor);

        animalView.sprite = animals.GetAnimals[id].View.sprite;
        healthTxt.text = health.ToString();
        speedTxt.text = speed.ToString();
        damageTxt.text = damage.ToString();
        armorTxt.text = armor.ToString();
    }

    public void PointerEnter()
    {
        // Loops forever (-1) until PointerExit kills it.
        wiggle = transform.DOShakeRotation(1f, new Vector3(0f, 0f, 1f), 10, 90, false, ShakeRandomnessMode.Harmonic).SetEase(Ease.Linear).SetLoops(-1);
    }

    public void PointerExit()
    {
        wiggle?.Kill();
        wiggle = null;
        transform.DORotate(Vector3.zero, 0.1f);
    }

    public void UpdateSlot()
    {
        // The null check keeps repeated updates from stacking another raise.
        if (id == animals.SelectedId && tween == null)
        {
            tween = DOTween.Sequence();
            tween.Append(rect.DOAnchorPosY(yPos + 50f, 0.5f));
            return;
        }
        if(id != animals.SelectedId)
        {
            if(tween != null)
            {
                tween?.Kill();
                tween = null;
                rect.DOAnchorPosY(yPos, 0.1f);
            }
            // Clears any rotation left by the hover shake.
            transform.rotation = Quaternion.identity;
        }
    }

    public void SelectAnimal()
    {
        if(id == animals.SelectedId)
        {
            controller.OpenOperationMenu();
            return;
        }
        animals.SelectAnimal(id);
        controller.UpdateSlots();
    }
}
