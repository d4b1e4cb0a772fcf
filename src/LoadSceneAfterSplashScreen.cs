/*
 * Waits out the splash video plus a pause, then loads the main menu scene through the shared scene
 * loader.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Zenject;
using UnityEngine.Video;

public class LoadSceneAfterSplashScreen : MonoBehaviour
{

    [SerializeField] private VideoClip clip;
    [SerializeField] string mainMenu = "MainMenu";

    void Start()
    {
        StartCoroutine(Wait());
    }

    IEnumerator Wait()
    {
        // For example, a 10-second clip gives a 13-second wait before loading.
        yield return new WaitForSeconds((float)clip.length + 3.0f);
        SceneLoader.Instance.LoadScene(mainMenu);
    }
}
