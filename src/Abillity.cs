using UnityEngine;

[CreateAssetMenu(fileName = "Abillity", menuName = "Scriptable Objects/Abillity")]
public class Abillity : ScriptableObject
{
    public string skillName;
    public string description;
    public Sprite abillitySprite;
}
