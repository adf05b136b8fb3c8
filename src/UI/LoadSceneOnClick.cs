using UnityEngine;
using UnityEngine.SceneManagement;

/* 
 * Loads next scene when the button is clicked
 */

namespace UI
{
    public class LoadSceneOnClick : MonoBehaviour
    {
        /// <summary>
        /// sceneName comes from the button event and must name a scene in the build.
        /// </summary>
        public void LoadScene(string sceneName)
        {
            SceneManager.LoadScene(sceneName);
        }

    }
}
