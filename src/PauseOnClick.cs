/*
 * Toggles the game between paused and running when Pause is called on a frame where the left mouse
 * button went down, and swaps the button label to match.
 */
using UnityEngine;
using UnityEngine.UI;

/*
 * Pauses the game and displays Pause text when clicked.
 */
public class PauseOnClick : MonoBehaviour
{
    public Text mytext;

    public void Pause()
    {
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            // Only an exact 1 counts as running, so any other time scale, including slow motion,
            // resumes at 1.
            if (Time.timeScale == 1)
            {
                Time.timeScale = 0;
                mytext.text = "Resume";
            }
            else
            {
                Time.timeScale = 1;
                mytext.text = "Pause";
            }
        }
    }
}
