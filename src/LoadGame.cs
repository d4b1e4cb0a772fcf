/*
 * Loads the named scene only if an animal is selected (id not -1) and that animal is not old;
 * otherwise the call does nothing.
 */
using UnityEngine;
using Zenject;

public class LoadGame : MonoBehaviour
{
    private Animals animals;

    [Inject]
    private void Construct(Animals animals) 
    {
        this.animals = animals;
    }

    public void LoadScene(string name) 
    {
        if (animals.SelectedId != -1 && !animals.selectedAnimal.IsOld)
        {
            SceneLoader.Instance.LoadScene(name);
        }
    }
}
