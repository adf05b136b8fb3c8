using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Memory;
using System;
using UnityEngine.Networking;

namespace UI
{
    /* 
     * Manages all levelTransitions happening in the game. 
     */
    public class LoadLevelManager : MonoBehaviour
    {
        /// <summary>
        /// May be left unassigned; LoadGame then keeps the current session hash.
        /// </summary>
        public Text Inputfield;
        
        /// <summary>
        /// Called whenever load game from start buttons i clicked. The click is started from 
        /// the joinGame-button in the LandingScreen, when the level is of the type multiplayer.
        /// </summary>
        /// <returns>void</returns>
        public void LoadGame()
        {
            // A blank or missing field leaves any earlier session hash, such as one read from a QR
            // code, unchanged.
            if(Inputfield != null && Inputfield.text != String.Empty)
                ClientMemory.SessionHash = Inputfield.text;
            // The game scene loads even when no session hash is set.
            SceneManager.LoadScene("new_bingoXtremeMain");

        }

        /// <summary>
        /// Loads start-screen whenever the room and/or login is left.
        /// </summary>
        /// <returns>void</returns>
        public void LoadStartScreen()
        {
            // Clearing bingo state and the session hash makes the next game build a fresh local
            // grid.
            BingoMemory.Bingo = false;
            BingoMemory.reset();
            ClientMemory.SessionHash = null;
            SceneManager.LoadScene("new_LandingScreen");
        }

        /// <summary>
        /// Loads Settings when the buttion in the another area of the screen.
        /// </summary>
        /// <returns>void</returns>
        public void LoadSettings()
        {
            // Scene names passed to LoadScene must match scenes included in the build.
            SceneManager.LoadScene("new_Settings");
        }

        /// <summary>
        /// Loads multiplayer-join scene/screen.
        /// This handles the room joining methods.
        /// </summary>
        /// <returns>void</returns>
        public void LoadMultiJoin()
        {
            SceneManager.LoadScene("new_MultiJoin");
        }

        /// <summary>
        /// Loads multiplayer-room-selector scene/screen.
        /// This handles the room selecting methods.
        /// </summary>
        /// <returns>void</returns>
        public void LoadMultiSelect()
        {
            SceneManager.LoadScene("new_MultiSelect");
        }

        /// <summary>
        /// Loads Single-player scene/screen, that handles the single-player-room settings.. 
        /// </summary>
        /// <returns>void</returns>
        public void LoadSingle()
        {
            SceneManager.LoadScene("new_Single");
        }

        /* 
        * Loads the QR reader scene when the Join QR button is clicked
        */
        public void LoadQR()
        {
            SceneManager.LoadScene("QRReader");
        }
    }    
}
