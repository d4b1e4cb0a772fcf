/*
 * Runs one scene change at a time: fade to black, load the scene asynchronously, then fade the
 * overlay away.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class SceneLoader
{
    #region Singleton
    static SceneLoader _instance;
    public static SceneLoader Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new SceneLoader();
            }
            return _instance;
        }
    }
    #endregion
    /// <summary>
    /// Set when a load starts and cleared only after the fade-out finishes, so any calls in between
    /// are ignored.
    /// </summary>
    bool isSceneLoadind;

    public void LoadScene(string sceneName)
    {
        if (!isSceneLoadind)
        {
            isSceneLoadind = true;
            Fader.Instance.FadeIn(() => LoadSceneAsync(sceneName));
        }
    }

    void LoadSceneAsync(string name)
    {
        var loader = SceneManager.LoadSceneAsync(name);
        loader.completed += EndLoadScene;
    }
    public void EndLoadScene(AsyncOperation operation)
    {
        // Unsubscribes itself so the handler runs once per load.
        operation.completed -= EndLoadScene;
        Fader.Instance.FadeOut(() => isSceneLoadind = false);
    }
}
