/*
 * Redraws the skill list whenever the controller reports an animal change. It builds one view per
 * skill from the passive or active prefab and binds each view back to the controller for hover
 * tooltips.
 */
using UnityEngine;
using Zenject;

public class SkillsView : MonoBehaviour
{
    [SerializeField] private Transform skillsFace;
    [SerializeField] private OperationController controller;
    [SerializeField] private GameObject activeSkillUIPrefab, passiveSkillUIPrefab;

    private void Awake()
    {
        controller.OnChangeAnimal.AddListener(UpdateStats);
    }

    private void UpdateStats(Animal animal)
    {
        animal.GetSkills(out var abillities);
        for (int i = skillsFace.childCount - 1; i >= 0; i--)
        {
            Destroy(skillsFace.GetChild(i).gameObject);
        }

        foreach (var abillity in abillities)
        {
            // Both prefabs need an AbillityView component.
            var organFace = Instantiate(abillity is PassiveAbillity ? passiveSkillUIPrefab : activeSkillUIPrefab, skillsFace);
            organFace.GetComponent<AbillityView>().LoadData(abillity, controller);
        }
    }
}
