/*
 * Editor-created asset whose OrganSO array Animals hands to each new OrganRandomizer.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Organs", menuName = "Scriptable Objects/Organs")]
public class Organs : ScriptableObject
{
    public OrganSO[] organs;
}
