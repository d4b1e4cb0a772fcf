/*
 * Displays one offered upgrade and, on Select, asks the UpgradeController to apply the upgrade at
 * this button's index; hovering starts an endless wiggle.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UpgradeButton : MonoBehaviour
{
    [SerializeField] private Image ico;
    [SerializeField] private Text nameTxt;
    [SerializeField] private Text descriptionTxt;
    [SerializeField] private UpgradeController controller;
    [SerializeField] private int index;

    private Tween wiggleTween;
    [SerializeField] private RectTransform rect;
    private float yPos;

    public void Select() => controller.SelectButton(index);

    public void UpdateView(Upgrade upgrade)
    {
        ico.sprite = upgrade.sprite;
        nameTxt.text = upgrade.upgradeName;
        descriptionTxt.text = upgrade.GetDescription();
    }

    public void OnPointerEnter()
    {
        // A one-second shake around the z axis, repeated forever (loops -1) until OnPointerExit
        // kills it.
        wiggleTween = rect.DOShakeRotation(1, new Vector3(0, 0, 1), 10, 90, false, ShakeRandomnessMode.Harmonic)
            .SetEase(Ease.Linear).SetLoops(-1);
            
    }

    public void OnPointerExit()
    {
        // Killing the tween without completing it leaves the current angle, so a short tween
        // rotates the button back to zero.
        wiggleTween.Kill(false);
        wiggleTween = null;

        rect.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.1f);
        
    }
}
