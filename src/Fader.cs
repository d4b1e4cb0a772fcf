using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Fader : MonoBehaviour
{
    #region Singleton
    static Fader _instance;
    public static Fader Instance
    {
        get
        {
            if (_instance == null)
            {
                // Created lazily from the "Fader" prefab in Resources and kept alive across scene
                // loads.
                _instance = Instantiate(Resources.Load<Fader>("Fader"));
                DontDestroyOnLoad(_instance.gameObject);
            }
            return _instance;
        }
    }
    #endregion

    [SerializeField] Image img;
    Tweener twn;
    /// <summary>
    /// True from the start of a fade until just before its callback runs.
    /// </summary>
    public bool inFade => twn != null;

    public void FadeIn(Action callBack)
    {
        twn = img.DOColor(new Color(0, 0, 0, 1), 1f).Play();
        StartCoroutine(WaitFadeInOut(twn, callBack));
    }
    public void FadeOut(Action callBack)
    {
        twn = img.DOColor(new Color(0, 0, 0, 0), 1f).Play();
        StartCoroutine(WaitFadeInOut(twn, callBack));
    }
    IEnumerator WaitFadeInOut(Tweener fade, Action callBack)
    {
        yield return new WaitUntil(() => fade.AsyncWaitForCompletion().IsCompleted);
        // Cleared before the callback, and only if no later fade replaced it, so a fade started
        // meanwhile or inside the callback keeps its own tween.
        if (twn == fade) twn = null;
        callBack?.Invoke();
    }
}
