/*
 * Switches which of two images is shown for the sound setting, playing this object's AudioSource
 * when sound is turned on.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundToggle : MonoBehaviour
{
    public Image on;
    public Image off;

    private AudioSource sound;

    public void ToggleOn()
    {
        sound = gameObject.GetComponent<AudioSource>();

        // The sound plays only when switching from off, so pressing on again does not replay it.
        if (!on.gameObject.activeSelf)
        {
            sound.Play();
        }

        on.gameObject.SetActive(true);
        off.gameObject.SetActive(false);
    }

    /// <summary>
    /// Swaps the images back without stopping the AudioSource.
    /// </summary>
    public void ToggleOff()
    {
        on.gameObject.SetActive(false);
        off.gameObject.SetActive(true);
    }
}
