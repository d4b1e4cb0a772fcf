/*
 * Plays a sound each time the character takes damage, first loading its animal's damage sounds;
 * with no animal, SoundFX plays whatever sounds it already holds.
 */
using UnityEngine;

public class PlaySoundOnGetDamage : MonoBehaviour
{
    [SerializeField] private SoundFX soundFX;
    [SerializeField] private Character character;

    private void OnEnable()
    {
        character.OnGetDamage += PlaySound;
    }

    private void OnDisable()
    {
        character.OnGetDamage -= PlaySound;
    }

    private void PlaySound(float damage)
    {
        if (character.Animal != null)
        {
            soundFX.LoadSounds(character.Animal.View.getDamageSounds);
        }

        soundFX.PlaySound();
    }
}
