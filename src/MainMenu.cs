/*
 * Shows the PanelShower on this object at start, and loads the scene named in the inspector when
 * LoadScene is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    [SerializeField] private string onStartButtonSceneToLoad;
    
    private PanelShower panelShower;

    private void Start()
    {
        panelShower = gameObject.GetComponent<PanelShower>();
        panelShower.ShowPanel();
    }

    public void LoadScene()
    {
        SceneManager.LoadScene(onStartButtonSceneToLoad);
    }
}
