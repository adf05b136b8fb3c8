/*
 * Checks the menu and screen scripts one at a time on bare objects. It covers the scene buttons,
 * joining by code, leaving a game, reading a QR code from the camera, the draw-time dropdown, the
 * sound toggle, the win-screen design and the resizing prefab. The engine classes in stubs write
 * scene loads, camera stops and sounds to the console, so most checks read the text that Log
 * captures.
 */
using System.Linq;
using Memory;
using UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using ZXing;

public class ScreenTests : EngineTest
{
    [Fact]
    public void ButtonsLoadTheirScenes()
    {
        var manager = Add<LoadLevelManager>();
        // Each scene is looked up by its own logged line, so the order in which the buttons are
        // pressed does not matter.
        var log = Log(manager.LoadSettings) + Log(manager.LoadMultiJoin) + Log(manager.LoadMultiSelect) + Log(manager.LoadSingle) + Log(manager.LoadQR)
            + Log(() => manager.gameObject.AddComponent<LoadSceneOnClick>().LoadScene("new_Credits"));
        foreach (var scene in new[] { "new_Settings", "new_MultiJoin", "new_MultiSelect", "new_Single", "QRReader", "new_Credits" })
            Assert.Contains("Loading scene " + scene, log);
    }

    [Fact]
    public void JoiningByCodeStoresTheCodeTyped()
    {
        var manager = Add<LoadLevelManager>();
        manager.Inputfield = Add<Text>();
        // With nothing typed, the game scene still loads but no session is stored. A typed code is
        // then stored exactly as typed.
        Assert.Contains("Loading scene new_bingoXtremeMain", Log(manager.LoadGame));
        Assert.Null(ClientMemory.SessionHash);
        manager.Inputfield.text = "X7K2";
        manager.LoadGame();
        Assert.Equal("X7K2", ClientMemory.SessionHash);
    }

    [Fact]
    public void LeavingForgetsTheGame()
    {
        MainScene();
        BingoMemory.DrawnNumbers.Add(7);
        BingoMemory.Bingo = true;
        ClientMemory.SessionHash = "X7K2";
        // Going back to the landing screen is expected to clear the bingo flag, the card, the
        // drawn numbers and the session code.
        Assert.Contains("Loading scene new_LandingScreen", Log(Add<LoadLevelManager>().LoadStartScreen));
        Assert.Equal((false, null, 0, null), (BingoMemory.Bingo, BingoMemory.BingoGrid, BingoMemory.DrawnNumbers.Count, ClientMemory.SessionHash));
    }

    [Fact]
    public void AQRCodeBeforeTheCameraJoinsItsGameAndEscapeLeaves()
    {
        // ZXing.Net renders "X7K2" as a QR image whose Pixels hold four bytes per pixel.
        var code = new BarcodeWriterPixelData { Format = BarcodeFormat.QR_CODE }.Write("X7K2");
        (WebCamTexture.FrameWidth, WebCamTexture.FrameHeight) = (code.Width, code.Height);
        // The first frames hold default Color32 values, a blank picture in which no code can be
        // found.
        WebCamTexture.FramePixels = new Color32[code.Width * code.Height];
        var reader = Add<QRReader>().gameObject;
        reader.SendMessage("Start");
        // One engine frame: OnGUI, then Update.
        void Frame() { reader.SendMessage("OnGUI"); reader.SendMessage("Update"); }

        Assert.DoesNotContain("Loading scene", Log(Frame));
        // Escape stops the camera before loading the game scene, and no session is stored.
        Input.KeysDown.Add(KeyCode.Escape);
        Assert.Matches("Camera stopped\\s+Loading scene bingoXtremeMain", Log(Frame));
        Assert.Null(ClientMemory.SessionHash);

        Input.KeysDown.Clear();
        // The writer's pixels come in blue, green, red, alpha order, so bytes 2, 1, 0 and 3 give
        // Color32's red, green, blue and alpha.
        WebCamTexture.FramePixels = code.Pixels.Chunk(4).Select(pixel => new Color32(pixel[2], pixel[1], pixel[0], pixel[3])).ToArray();
        Assert.Contains("Loading scene bingoXtremeMain", Log(Frame));
        Assert.Equal("X7K2", ClientMemory.SessionHash);
    }

    [Fact]
    public void TheDropdownSetsTheDrawTime()
    {
        var menu = Add<SettingsDropMenu>();
        menu.myDropdown = Add<Dropdown>();
        GameSettingsMemory.DrawTime = 3;
        // Start is expected to reset DrawTime to 10, the value of entry 0, whatever it was before.
        menu.gameObject.SendMessage("Start");
        Assert.Equal(10, GameSettingsMemory.DrawTime);
        // Entries 0, 1 and 2 give 10, 5 and 3 seconds. The order 1, 2, 0 makes each value differ
        // from the last, because the stub's dropdown only notifies listeners on a change.
        foreach (var (entry, seconds) in new[] { (1, 5), (2, 3), (0, 10) })
        {
            menu.myDropdown.value = entry;
            Assert.Equal(seconds, GameSettingsMemory.DrawTime);
        }
    }

    [Fact]
    public void TheSoundToggleShowsItsStateAndPlaysWhenTurnedOn()
    {
        var sound = Add<SoundToggle>();
        sound.gameObject.AddComponent<AudioSource>();
        sound.on = Add<Image>();
        sound.off = Add<Image>();
        // Turning the sound off shows the off image and hides the on image.
        sound.ToggleOff();
        Assert.Equal((false, true), (sound.on.gameObject.activeSelf, sound.off.gameObject.activeSelf));
        Assert.Contains("Playing sound", Log(sound.ToggleOn));
        Assert.Equal((true, false), (sound.on.gameObject.activeSelf, sound.off.gameObject.activeSelf));
        // Turning on a sound that is already on plays nothing.
        Assert.DoesNotContain("Playing sound", Log(sound.ToggleOn));
    }

    [Fact]
    public void TheWinScreenTakesTheChosenDesign()
    {
        var design = Add<DesignManager>();
        (design.background, design.winText, design.line) = (Add<Image>(), Add<Image>(), Add<Image>());
        design.playAgain = Add<Image>().gameObject.AddComponent<Button>();
        // With no design chosen, Start is expected to leave the sprites unset.
        GameSettingsMemory.DesignColor = null;
        design.gameObject.SendMessage("Start");
        Assert.Null(design.background.sprite);

        GameSettingsMemory.DesignColor = new[] { new Sprite(), new Sprite(), new Sprite(), new Sprite() };
        design.SetSprites();
        // The four sprites go, in order, to the background, the win text, the line and the
        // button's override sprite.
        Assert.Equal(GameSettingsMemory.DesignColor, new[] { design.background.sprite, design.winText.sprite, design.line.sprite, design.playAgain.image.overrideSprite });
    }

    [Fact]
    public void TheResizingPrefabKeepsItsStartSize()
    {
        var resizing = Add<TestResizingPrefab>();
        var sprite = Add<SpriteRenderer>();
        resizing.Test1 = sprite.gameObject;
        sprite.size = new Vector2(2, 3);
        resizing.gameObject.SendMessage("Start");
        // The size is changed after Start, and Update must restore the 2 × 3 size captured at
        // Start.
        sprite.size = new Vector2(5, 5);
        resizing.gameObject.SendMessage("Update");
        Assert.Equal(new Vector2(2, 3), sprite.size);
    }
}
