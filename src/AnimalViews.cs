/*
 * Editor-created asset holding an array of AnimalView assets.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "AnimalViews", menuName = "Scriptable Objects/AnimalViews")]
public class AnimalViews : ScriptableObject
{
    public AnimalView[] views;
}
