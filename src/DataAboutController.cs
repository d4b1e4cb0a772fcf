/*
 * Drives a hover tooltip. It listens to the operation controller's cursor event and fills either
 * an organ panel or a skill panel from the object it receives. It hides the whole tooltip when the
 * event reports no selection. While the tooltip is shown, it is moved to the mouse position every
 * frame.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;

public class DataAboutController : MonoBehaviour
{
    [SerializeField] private OperationController controller;
    [SerializeField] private GameObject dataFace;
    [SerializeField] private GameObject organFace;
    [SerializeField] private Text organHeathTxt, organDamageTxt, organSpeedTxt, organArmorTxt, organNameTxt, organSkillsTxt;
    [SerializeField] private GameObject abillityFace;
    [SerializeField] private Image abillityImage;
    [SerializeField] private TMP_Text abillityDescription, abillityName;

    private void Awake()
    {
        // Subscribing in Awake lets the tooltip react to hover events from the start, so
        // controller must be assigned in the inspector.
        controller.OnCursoredObject.AddListener(InteractDataBlock);
    }

    private void Update()
    {
        // The screen-space mouse position is applied directly, so the tooltip follows the pointer
        // only while it is active.
        if (dataFace.activeSelf) dataFace.transform.position = Mouse.current.position.ReadValue();
    }

    private void InteractDataBlock(bool isSelected, object data) 
    {
        // A null payload counts as no selection. Hovering an empty animal slot sends null, which
        // lands in the else branch and hides every panel.
        if (isSelected && data != null)
        {
            dataFace.SetActive(true);
            if (data is Organ)
            {
                organFace.SetActive(true);
                var organ = data as Organ;
                organHeathTxt.text = organ.Health.ToString();
                organDamageTxt.text = organ.Damage.ToString();
                organSpeedTxt.text = organ.Speed.ToString();
                organArmorTxt.text = organ.Armor.ToString();
                // Each of the six cases writes a fixed display name, and any other type leaves the
                // previous name text in place.
                switch (organ.Type)
                {
                    case OrganType.Eye:
                        organNameTxt.text = "Глаз";
                        break;
                    case OrganType.Liver:
                        organNameTxt.text = "Печень";
                        break;
                    case OrganType.Brain:
                        organNameTxt.text = "Мозг";
                        break;
                    case OrganType.Stomach:
                        organNameTxt.text = "Желудок";
                        break;
                    case OrganType.Lung:
                        organNameTxt.text = "Лёгкие";
                        break;
                    case OrganType.Heart:
                        organNameTxt.text = "Сердце";
                        break;
                }

                // Skill names are joined with a comma and a space, so two skills A and B give "A,
                // B", and an organ with no skills gives an empty string.
                var skillsStr = string.Join(", ", organ.Abillities.Select(x => x.skillName));
                organSkillsTxt.text = skillsStr;
            }
            else if (data is Abillity)
            {
                abillityFace.SetActive(true);
                var ability = data as Abillity;
                abillityImage.sprite = ability.abillitySprite;
                abillityName.text = ability.skillName;
                abillityDescription.text = ability.description;
            }
        }
        else 
        {
            dataFace.SetActive(false);
            organFace.SetActive(false);
            abillityFace.SetActive(false);
        }
    }
}
