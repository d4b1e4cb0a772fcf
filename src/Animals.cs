using System;
using UnityEngine;
using Zenject;

/// <summary>
/// The roster of animals offered on the selection screen and the one selected to fight.
/// </summary>
[Serializable]
public class Animals
{
    [SerializeField] private Organs organs;
    [SerializeField] private int count;

    private AnimalViewRandomizer randomizer;
    private Animal[] animals;
    private int selectedId = -1;

    public Animal[] GetAnimals => animals;
    public int SelectedId => selectedId;
    public Animal selectedAnimal => selectedId == -1 ? null : animals[selectedId];

    [Inject]
    private void Construct(AnimalViewRandomizer randomizer)
    {
        this.randomizer = randomizer;
        animals = new Animal[count];
        for (int i = 0; i < count; i++)
        {
            animals[i] = CreateAnimal();
        }
    }

    public void SelectAnimal(int id)
    {
        selectedId = id;
    }

    /// <summary>
    /// Replaces every animal but the selected one, which is kept and becomes old.
    /// </summary>
    public void DestroyWithoutSelection()
    {
        for (int i = 0; i < animals.Length; i++)
        {
            if (i == selectedId)
            {
                animals[i].IsOld = true;
            }
            else
            {
                animals[i] = CreateAnimal();
            }
        }
    }

    private Animal CreateAnimal()
    {
        var animal = new Animal(randomizer.GetRandomView());
        animal.LoadRandomizerOrgans(new OrganRandomizer(organs.organs));
        return animal;
    }
}
