/*
 * One backpack slot. It shows its organ's sprite and reports hover to the operation controller for
 * the tooltip. On click it passes the organ to the pagination controller so the organ is picked
 * up.
 */
using UnityEngine;
using UnityEngine.UI;

public class BackPackButton: MonoBehaviour
{
    private Organ organ;

    [SerializeField] private PaginationController _controller;
    [SerializeField] private Image organImg;

    public void LoadData(PaginationController controller, Organ organ) 
    {
        _controller = controller;
        this.organ = organ;
        this.organImg.sprite = organ.Sprite;
    }


    public void OnCursored() 
    {
        _controller.Controller.CursoredOrganFromBackPack(organ);
    }

    public void UnCursored() 
    {
        _controller.Controller.Decursored();
    }

    public void OnClicked() 
    {
        // The tooltip is cleared first because FromBackPack rebuilds the slot list, and this
        // button is destroyed along with the other slots.
        _controller.Controller.Decursored();
        _controller.FromBackPack(organ);
    }
}
