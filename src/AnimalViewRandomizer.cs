/*
 * Picks a uniformly random view from the serialized AnimalViews set.
 */
using UnityEngine;
[System.Serializable]
public class AnimalViewRandomizer 
{
    [SerializeField] AnimalViews animalViews;
    public AnimalView GetRandomView() => animalViews.views[Random.Range(0, animalViews.views.Length)];
}
