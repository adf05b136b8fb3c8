/*
 * Scans a QR code with the device camera and hands its text to the main scene as the session hash.
 * Start opens the default camera at screen size and forces landscape. OnGUI draws each camera
 * frame and tries to decode it until one succeeds. Update then restores orientation, stops the
 * camera and loads the main scene. Escape takes the same exit without a code.
 */
using ZXing;
using UnityEngine;
using Memory;
using System;
using UnityEngine.SceneManagement;

/* 
 * This is the script for the QR reader which reads a QR code from the camera. 
 */

public class QRReader : MonoBehaviour
{

    private WebCamTexture camTexture;
    private Rect screenRect;
    /// <summary>
    /// Set once a code is decoded; it stops further drawing and decoding in OnGUI and triggers the
    /// exit in Update.
    /// </summary>
    private bool getCode = false;

    // Use this for initialization
    void Start() {
        screenRect = new Rect(0, 0, Screen.width, Screen.height);
        camTexture = new WebCamTexture();
        camTexture.requestedHeight = Screen.height;
        camTexture.requestedWidth = Screen.width;

        if (camTexture != null)
        {
            camTexture.Play();
        }
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }

    void Update() {
        if (getCode || Input.GetKeyDown(KeyCode.Escape)) {
            Screen.orientation = ScreenOrientation.Portrait;
            // The portrait orientation is set just before auto-rotation is re-enabled.
            Screen.orientation = ScreenOrientation.AutoRotation;
            camTexture.Stop();
            SceneManager.LoadScene("bingoXtremeMain");
        }
    }

    void OnGUI()
    {
        if (!getCode)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), camTexture, ScaleMode.ScaleToFit);
            try
            {
                IBarcodeReader barcodeReader = new BarcodeReader();
                // Decoding runs on every GUI pass, so a failed frame simply waits for the next
                // one; exceptions are logged as warnings and scanning goes on.
                Result result = barcodeReader.Decode(camTexture.GetPixels32(), camTexture.width, camTexture.height);

                if (result != null)
                {
                    ClientMemory.SessionHash = result.Text;
                    getCode = true;
                }
            }
            catch (Exception ex) { Debug.LogWarning(ex.Message); }
        }
    }
}
