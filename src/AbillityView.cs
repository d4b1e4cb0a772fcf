/*
 * Binds one skill icon to the operation controller, so hovering shows that skill in the tooltip
 * and leaving hides it.
 */
using UnityEngine;

public class AbillityView : MonoBehaviour
{
    OperationController controller;
    Abillity abillity;

    public void LoadData(Abillity abillity, OperationController controller) 
    {
        this.controller = controller;
        this.abillity = abillity;
    }

    public void OnPointerEnter() 
    {
        controller?.CursoredActiveSkill(abillity);
    }

    public void OnPointerExit() 
    {
        controller?.Decursored();
    }
}
