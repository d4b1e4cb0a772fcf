/*
 * Tab button for one organ type. Clicking selects that page, and every tab recolors on each page
 * change, so only the tab whose type matches is highlighted.
 */
using UnityEngine;
using UnityEngine.UI;

public class PaginationButton: MonoBehaviour
{
    [SerializeField] private OrganType type;
    [SerializeField] private PaginationController controller;

    private Image image;

    private void Awake()
    {
        image = GetComponent<Image>();
        controller.OnSelectOrgan.AddListener(UpdateButton);
    }

    public void OnClicked() => controller.SelectPage(type);

    public void UpdateButton(OrganType type) 
    {
        image.color = type == this.type ? Color.softRed : Color.white;
    }
}
