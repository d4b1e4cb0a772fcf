/*
 * Plays one randomly chosen clip on a fresh copy of the source prefab, then destroys that copy
 * once the clip's length has passed; at least one clip is required.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoundFX : MonoBehaviour
{
    [SerializeField] private AudioClip[] clip;
    [SerializeField] private AudioSource FXsoundPrefab;
 

    public void PlaySound()
    {
        AudioSource audioSource = Instantiate(FXsoundPrefab);

        audioSource.clip = clip[Random.Range(0, clip.Length)];
        audioSource.Play();
        Destroy(audioSource.gameObject, audioSource.clip.length);
    }

    public void LoadSounds(AudioClip[]clips)
    {
        clip = clips;
    }
}
