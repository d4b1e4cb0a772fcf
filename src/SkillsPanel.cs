/*
 * Rebuilds the skill buttons whenever the Controller reports a selection. Every existing child of
 * skillsFace is destroyed, then one button is created for each active ability of the new animal
 * and handed that ability and the Controller. A null selection leaves the panel empty.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using Zenject;

public class SkillsPanel : MonoBehaviour
{
    [SerializeField] private Transform skillsFace;
    [SerializeField] private GameObject skillPrefab;

    private Controller _controller;

    [Inject]
    private void Construct(Controller controller)
    {
        _controller = controller;
    }

    private void OnEnable()
    {
        _controller.OnSelectEnimal += UpdateSkills;
    }

    private void OnDisable()
    {
        _controller.OnSelectEnimal -= UpdateSkills;
    }

    private void UpdateSkills(Animal animal)
    {
        for (var i = skillsFace.childCount - 1; i >= 0; i--)
            Destroy(skillsFace.GetChild(i).gameObject);

        if (animal != null)
        {
            animal.GetSkills(out var abilities);
            foreach (var ability in abilities.Where(x => x is ActiveAbility))
            {
                var button = Instantiate(skillPrefab, skillsFace);
                button.GetComponent<AbilityButton>().LoadAbility((ActiveAbility)ability, _controller);
            }
        }
    }
}
