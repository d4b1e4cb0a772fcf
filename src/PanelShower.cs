/*
 * Slides a panel up from below the canvas with its child items popping in one after another, and
 * reverses this on hide. Start records the panel's layout position, shrinks every child to zero
 * and parks the panel off-screen. One DOTween sequence runs at a time: isAnimating blocks new show
 * or hide calls until it finishes, and isShown decides which way SwitchPanel goes.
 */
using DG.Tweening;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class PanelShower : MonoBehaviour
{
    [SerializeField] private RectTransform panel;

    private List<RectTransform> menuItems = new List<RectTransform>();
    private Dictionary<RectTransform, Vector3> originalScales = new Dictionary<RectTransform, Vector3>();

    // Параметры ПУРУЛЕНЬКИ!!
    private float animationDuration = 0.8f;
    private float overshootAmount = 1.2f;
    private float itemDelayIncrement = 0.05f;

    private Sequence openSequence;
    private Vector2 hiddenPosition;
    private Vector2 visiblePosition;
    private Vector2 panelStartPosition;

    // Текущее состояние
    private bool isShown;
    /// <summary>
    /// Set at the start of each show or hide and cleared only in the sequence's completion
    /// callback.
    /// </summary>
    private bool isAnimating = false;

    private void Start()
    {
        // Сохраняем начальную позицию панели
        panelStartPosition = panel.anchoredPosition;
        // Must run after panelStartPosition is stored, because both target positions are derived
        // from it.
        CalculatePositions();

        // Находим все дочерние элементы с RectTransform
        foreach (RectTransform item in panel)
        {
            RectTransform itemRect = item.GetComponent<RectTransform>();
            if (itemRect != null)
            {
                menuItems.Add(itemRect);
                originalScales[itemRect] = itemRect.localScale;
                // Original scales are saved before zeroing so that ShowPanel can grow each item
                // back to its own size.
                itemRect.localScale = Vector3.zero;
            }
        }

        panel.anchoredPosition = hiddenPosition;
    }

    private void CalculatePositions()
    {
        // Needs a Canvas on this same object; without one, both positions stay at zero. For
        // example, a canvas height of 1080 and a panel height of 400 give a hidden y of -540 - 400
        // = -940.
        var canvas = GetComponent<Canvas>();
        if (canvas != null)
        {
            var screenHeight = canvas.GetComponent<RectTransform>().rect.height;
            visiblePosition = panelStartPosition;
            hiddenPosition = new Vector2(panelStartPosition.x, -screenHeight / 2 - panel.rect.height);
        }
    }

    public void ShowPanel()
    {
        if (isAnimating || isShown) return;

        isAnimating = true;
        isShown = true;

        openSequence?.Kill();
        openSequence = DOTween.Sequence();

        panel.anchoredPosition = hiddenPosition;

        #region Show Panel
        // The slide takes 0.8 s with an OutBack overshoot of 1.2, so the panel moves slightly past
        // its target before settling.
        openSequence.Append(panel.DOAnchorPos(visiblePosition, animationDuration)
                               .SetEase(Ease.OutBack, overshootAmount));
        #endregion

        #region Show Buttons
        for (int i = 0; i < menuItems.Count; i++)
        {
            RectTransform item = menuItems[i];
            if (item == null) continue;

            item.localScale = Vector3.zero;
            Vector3 originalScale = originalScales[item];
            int index = i;

            // Each item starts at 0.24 s plus 0.05 s per index and grows for 0.56 s, so item 3
            // runs from 0.39 s to 0.95 s. Its button stays disabled while it scales.
            openSequence.Insert(
                animationDuration * 0.3f + (i * itemDelayIncrement),
                item.DOScale(originalScale, animationDuration * 0.7f)
                    .SetEase(Ease.OutBack, overshootAmount)
                    .OnStart(() =>
                    {
                        Button button = menuItems[index].GetComponent<Button>();
                        if (button != null) button.interactable = false;
                    })
                    .OnComplete(() =>
                    {
                        Button button = menuItems[index].GetComponent<Button>();
                        if (button != null) button.interactable = true;
                    })
            );
        }
        #endregion

        openSequence.OnComplete(() => isAnimating = false);
        openSequence.Play();
    }

    public void HidePanel()
    {
        if (isAnimating || !isShown) return;
        isAnimating = true;
        isShown = false;

        openSequence?.Kill();
        openSequence = DOTween.Sequence();

        // All buttons are disabled up front so that nothing can be clicked while shrinking;
        // ShowPanel re-enables them item by item.
        foreach (RectTransform item in menuItems)
        {
            if (item == null) continue;
            var button = item.GetComponent<Button>();
            if (button != null) button.interactable = false;
        }

        #region Hide Buttons
        for (int i = menuItems.Count - 1; i >= 0; i--)
        {
            RectTransform item = menuItems[i];
            if (item == null) continue;

            openSequence.Insert(0f,
                item.DOScale(Vector3.zero, animationDuration * 0.5f)
                    .SetEase(Ease.InBack));
        }
        #endregion

        #region Hide Panel
        // Append places the slide after the 0.4 s shrink, so the panel leaves over 0.48 s and the
        // whole hide takes 0.88 s.
        openSequence.Append(panel.DOAnchorPos(hiddenPosition, animationDuration * 0.6f)
                               .SetEase(Ease.InBack));
        #endregion

        openSequence.OnComplete(() => isAnimating = false);
        openSequence.Play();
    }

    public void SwitchPanel()
    {
        if (isAnimating) return;

        if (isShown)
        {
            HidePanel();
        }
        else
        {
            ShowPanel();
        }
    }

    private void OnDestroy()
    {
        // Stops the running sequence so it does not keep tweening objects that are being
        // destroyed.
        openSequence?.Kill();
    }
}
