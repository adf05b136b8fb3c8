/*
 * Copies four sprites from Memory.GameSettingsMemory.DesignColor onto the background, win text,
 * line and play-again button on start; if no set is stored, the current sprites stay.
 */
using UnityEngine;
using UnityEngine.UI;

public class DesignManager : MonoBehaviour
{
    public Image background;
    public Image winText;
    public Image line;
    public Button playAgain;

    void Start()
    {
        SetSprites();
    }

    public void SetSprites()
    {
        if (Memory.GameSettingsMemory.DesignColor != null)
        {
            background.sprite = Memory.GameSettingsMemory.DesignColor[0];
            winText.sprite = Memory.GameSettingsMemory.DesignColor[1];
            line.sprite = Memory.GameSettingsMemory.DesignColor[2];
            // The button gets overrideSprite, which Unity shows in place of its assigned sprite.
            playAgain.image.overrideSprite = Memory.GameSettingsMemory.DesignColor[3];
        }
    }
}
