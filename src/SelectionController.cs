/*
 * Refreshes every selection slot on demand and animates to the operation menu. The selection UI
 * slides up by 1.7 screen heights over 2 s while the block panel stays active until the move ends.
 */
using DG.Tweening;
using UnityEngine;

public class SelectionController: MonoBehaviour
{
    [SerializeField] private GameObject operationUI, selectionUI, blockPanel;
    [SerializeField] private SelectionSlot[] slots;

    public void UpdateSlots() 
    {
        foreach (var item in slots)
        {
            item.UpdateSlot();
        }
    }

    public void OpenOperationMenu()
    {
        operationUI.SetActive(true);
        blockPanel.SetActive(true);
        selectionUI.transform.DOLocalMoveY(Screen.height * 1.7f, 2);
        operationUI.transform.DOLocalMoveY(0, 2).OnComplete(() =>
        {
            selectionUI.SetActive(false);
            blockPanel.SetActive(false);
        });
    }
}
