/*
 * Forwards a scene name to the shared SceneLoader, which fades and loads it.
 */
using UnityEngine;

public class LoadSceneButton : MonoBehaviour
{
    public void LoadScene(string name)
    {
        SceneLoader.Instance.LoadScene(name);
    }
}
