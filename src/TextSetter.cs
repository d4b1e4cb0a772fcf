/*
 * Animates a floating text. LoadData sets the text, colour and anchor and must run before
 * Initialize. Initialize places the text distanceFrom units from the anchor toward the camera,
 * then over time seconds moves it to distance units, fades it out and scales it by scaleMod before
 * destroying parent.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;

public class TextSetter : MonoBehaviour
{
    [SerializeField] private float scaleMod = 2;
    [SerializeField] private float distance = 1;
    [SerializeField] private float distanceFrom = 1;
    [SerializeField] private float time = 1;

    [SerializeField] private TMP_Text text;
    [SerializeField] private Transform parent;

    private Transform from;
    private Color color;

    public void LoadData(Transform from, Color color, string text)
    {
        this.text.text = text;
        this.from = from;
        this.color = color;
    }

    public void Initialize()
    {
        Sequence sequence = DOTween.Sequence();
        text.color = color;
        var vecToCam = (Camera.main.transform.position - from.position);
        Color clearedColor = color;
        clearedColor.a = 0;
        vecToCam.Normalize();
        parent.position = from.position + distanceFrom * vecToCam;
        // With the default values of 1 and 1, start and end coincide, so only the fade and the
        // growth from scale 1 to 2 show.
        sequence
            .Append(
                parent.DOMove(from.position + distance * vecToCam, time).SetEase(Ease.OutSine))
            .Join(
                text.DOColor(clearedColor, time))
            .Join(
                parent.DOScale(scaleMod * parent.localScale, time))
            .AppendCallback(() => Destroy(parent.gameObject));
    }
}
