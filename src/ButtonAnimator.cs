/*
 * Adds scale tweens to the Buttons under this object when it starts. Hovering grows a button to
 * 1.1, pressing shrinks it to 0.9, and releasing or leaving brings it back to 1. Each button's
 * click event is swapped for one that first plays the release tween and then invokes the listeners
 * the button already had, so click handlers run about 0.1 seconds after the click. Pointer down,
 * up, enter and exit come from an EventTrigger on the button, which is added if missing.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ButtonAnimator : MonoBehaviour
{
    private void Start()
    {
        // GetComponentsInChildren skips inactive children by default, and this runs once, so
        // buttons that are inactive now or created later get no animation.
        Button[] buttons = GetComponentsInChildren<Button>();

        foreach (var button in buttons)
        {
            AddPressAnimationToButton(button);
            AddHoverAnimationToButton(button);
        }
    }

    private void AddPressAnimationToButton(Button button)
    {
        // The original click listeners are kept and the button's own event is replaced with one
        // that runs them after the release tween, so only a click the button accepts fires them.
        Button.ButtonClickedEvent originalOnClick = button.onClick;

        button.onClick = new Button.ButtonClickedEvent();
        button.onClick.AddListener(() => OnButtonRelease(button, originalOnClick));

        // Both setup methods look up the same EventTrigger, so the press and hover entries end up
        // on one component.
        EventTrigger eventTrigger = button.gameObject.GetComponent<EventTrigger>();
        if (eventTrigger == null)
        {
            eventTrigger = button.gameObject.AddComponent<EventTrigger>();
        }

        EventTrigger.Entry pointerDownEntry = new EventTrigger.Entry();
        pointerDownEntry.eventID = EventTriggerType.PointerDown;
        pointerDownEntry.callback.AddListener((data) => { OnButtonPress(button); });
        eventTrigger.triggers.Add(pointerDownEntry);

        // The pointer-up tween carries no action, so releasing anywhere restores the scale without
        // running the click listeners.
        EventTrigger.Entry pointerUpEntry = new EventTrigger.Entry();
        pointerUpEntry.eventID = EventTriggerType.PointerUp;
        pointerUpEntry.callback.AddListener((data) => { OnButtonRelease(button); });
        eventTrigger.triggers.Add(pointerUpEntry);
    }

    private void AddHoverAnimationToButton(Button button)
    {
        EventTrigger eventTrigger = button.gameObject.GetComponent<EventTrigger>();
        if (eventTrigger == null)
        {
            eventTrigger = button.gameObject.AddComponent<EventTrigger>();
        }
        
        EventTrigger.Entry hoverEnterEntry = new EventTrigger.Entry();
        hoverEnterEntry.eventID = EventTriggerType.PointerEnter;
        hoverEnterEntry.callback.AddListener((data) => { OnButtonHoverEnter(button); });
        eventTrigger.triggers.Add(hoverEnterEntry);

        EventTrigger.Entry hoverExitEntry = new EventTrigger.Entry();
        hoverExitEntry.eventID = EventTriggerType.PointerExit;
        hoverExitEntry.callback.AddListener((data) => { OnButtonHoverExit(button); });
        eventTrigger.triggers.Add(hoverExitEntry);
    }

    private void OnButtonPress(Button button)
    {
        button.transform.DOScale(0.9f, 0.1f).SetEase(Ease.OutQuad);
    }

    private void OnButtonRelease(Button button, UnityEngine.Events.UnityEvent onReleaseAction = null)
    {
        button.transform.DOScale(1f, 0.1f).SetEase(Ease.OutQuad).OnComplete(() => onReleaseAction?.Invoke());
    }

    private void OnButtonHoverEnter(Button button)
    {
        button.transform.DOScale(1.1f, 0.2f).SetEase(Ease.OutQuad);
    }

    private void OnButtonHoverExit(Button button)
    {
        button.transform.DOScale(1f, 0.2f).SetEase(Ease.OutQuad);
    }
}
