/*
 * Maps a dropdown's chosen index onto the shared draw time in GameSettingsMemory.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class SettingsDropMenu : MonoBehaviour
{
    public Dropdown myDropdown;

    public int value;

    void Start()
    {
        // Start resets the draw time to 10 whatever index the dropdown shows, so index 0 is the
        // default.
        Memory.GameSettingsMemory.DrawTime = 10;

        myDropdown.onValueChanged.AddListener(delegate { DropdownValueChanged(myDropdown); });

        value = myDropdown.value;

    }

    //connects the Drop down menu to the draw time
    private void DropdownValueChanged(Dropdown change)
    {
        value = change.value;

        // Index 0 gives 10, 1 gives 5 and 2 gives 3; any other index leaves the draw time
        // unchanged.
        switch (value)
        {
            case 0:
                Memory.GameSettingsMemory.DrawTime = 10;
                Debug.Log(Memory.GameSettingsMemory.DrawTime);
                break;
            case 1:
                Memory.GameSettingsMemory.DrawTime = 5;
                Debug.Log(Memory.GameSettingsMemory.DrawTime);
                break;
            case 2:
                Memory.GameSettingsMemory.DrawTime = 3;
                Debug.Log(Memory.GameSettingsMemory.DrawTime);
                break;
        }

    }

}
