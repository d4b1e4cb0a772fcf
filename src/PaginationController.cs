/*
 * Shows the backpack contents as a list of slot buttons, filtered by the organ type of the chosen
 * page. It moves organs between the backpack and the operation controller's hand, and every change
 * rebuilds the whole list.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Zenject;

public class PaginationController: MonoBehaviour
{
    [SerializeField] private OperationController controller;
    [SerializeField] private Transform backPackFace;
    [SerializeField] private GameObject backPackSlotPrefab;

    public OperationController Controller => controller;
    public UnityEvent<OrganType> OnSelectOrgan;

    private BackPack _backPack;
    /// <summary>
    /// Null until a page is chosen, and while it is null all organs are listed.
    /// </summary>
    private OrganType? _page;

    [Inject]
    private void Construct(BackPack backPack) 
    {
        _backPack = backPack;
    }

    private void OnEnable()
    {
        UpdateBackPack();
    }

    public void SelectPage(OrganType type)
    {
        _page = type;
        OnSelectOrgan?.Invoke(type);
        UpdateBackPack();
    }

    public void FromBackPack(Organ organ) 
    {
        // The organ is put in the hand before it leaves the backpack, and the list is then rebuilt
        // so its slot disappears.
        controller.SelectOrgan(organ);
        _backPack.UnloadOrgan(organ);
        UpdateBackPack();
    }

    public void IntoBackPack() 
    {
        // With nothing held the call does nothing.
        if (controller.IsHasOrgan) 
        {
            _backPack.LoadOrgan(controller.UnloadOrgan());
            UpdateBackPack();
        }
    }

    private void UpdateBackPack() 
    {
        for (int i = backPackFace.childCount - 1; i >= 0; i--)
        {
           Destroy(backPackFace.GetChild(i).gameObject);
        }

        foreach (var organ in _page.HasValue ? _backPack.GetOrgans(_page.Value) : _backPack.GetOrgans())
        {
            var organFace = Instantiate(backPackSlotPrefab, backPackFace);
            organFace.GetComponent<BackPackButton>().LoadData(this, organ);
        }
    }
}
