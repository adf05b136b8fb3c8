/*
 * Plays the main scene and checks the card dealt, tile marking, the timed draw, bingo detection
 * and pausing. Instead of waiting for the game to reach a state, the tests set the drawn numbers,
 * the bingo flag, DrawTime, the time scale and pressed keys directly. They then run frames and
 * read the results from the tiles, BingoMemory and the console log.
 */
using System.Linq;
using Memory;
using UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : EngineTest
{
    /// <summary>
    /// The overlay holds only an Image, so the first Text found in the tile is its number.
    /// </summary>
    static int Number(GameObject tile) => int.Parse(tile.GetComponentInChildren<Text>().text);

    [Fact]
    public void StartDealsAnAmericanCardOfTilesInTheChosenDesign()
    {
        var design = DesignStorage.DesignArray = Enumerable.Range(0, 5).Select(i => new Sprite()).ToArray();
        var grid = MainScene().GetComponent<GridCreator>().Grid.transform;        for (var x = 0; x < 5; x++)
        {
            // Column x of an American card holds five distinct numbers from 15x+1 to 15x+15. For x
            // = 2, (number − 1) / 15 is 2 for every number from 31 to 45.
            Assert.Equal(5, BingoMemory.BingoGrid[x].Distinct().Count(number => (number - 1) / 15 == x));
            for (var y = 0; y < 5; y++)
            {
                var tile = GridCreator._tileArray[x, y];
                Assert.Equal(BingoMemory.BingoGrid[x][y], Number(tile));
                Assert.Equal(149.4, tile.GetComponent<RectTransform>().sizeDelta.x, 2);
                Assert.Equal((design[4], design[0]), (tile.GetComponent<Image>().overrideSprite, tile.transform.GetChild(0).GetComponent<Image>().overrideSprite));
            }
        }

        BingoMemory.reset();
        // With a multiplayer session code set, Start is expected to deal no card, so BingoGrid
        // stays null after the reset.
        ClientMemory.SessionHash = "X7K2";
        MainScene();
        Assert.Null(BingoMemory.BingoGrid);
    }

    [Fact]
    public void ATileMarksOnlyADrawnNumberUntilABingo()
    {
        MainScene();
        var tile = GridCreator._tileArray[0, 0];
        var click = tile.GetComponent<Tile>();
        var overlay = tile.transform.GetChild(0).gameObject;
        var text = tile.GetComponentInChildren<Text>();
        // A click on a number not yet drawn is refused, which shows up in the log as a vibration.
        Assert.Contains("Vibrate", Log(click.ClickBtn));
        BingoMemory.DrawnNumbers.Add(Number(tile));
        click.ClickBtn();
        Assert.Equal((true, true, Color.gray), (click.Marked, overlay.activeSelf, text.color));
        click.ClickBtn();
        Assert.Equal((false, false, Color.white), (click.Marked, overlay.activeSelf, text.color));

        // The tile is marked again before the bingo. After the bingo, unmarking is refused with a
        // vibration and the tile stays marked.
        click.ClickBtn();
        BingoMemory.Bingo = true;
        Assert.Contains("Vibrate", Log(click.ClickBtn));
        Assert.True(click.Marked);
    }

    [Fact]
    public void ANumberIsDrawnEveryDrawTimeSecondsOfGameTime()
    {
        // With one-second frames, two frames bring the timer to 2 seconds, and the third reaches 3
        // and draws.
        GameSettingsMemory.DrawTime = 3;
        var scene = MainScene();
        Frames(scene, 2);
        Assert.Empty(BingoMemory.DrawnNumbers);
        Frames(scene, 1);
        var drawn = Assert.Single(BingoMemory.DrawnNumbers);
        Assert.Equal(drawn.ToString(), scene.GetComponent<DrawManager>().Number.text);

        // A time scale of 0 makes deltaTime 0, so ten frames add no time and draw nothing.
        Time.timeScale = 0;
        Frames(scene, 10);
        Assert.Single(BingoMemory.DrawnNumbers);
        Time.timeScale = 1;
        // 800 seconds is more than the 225 needed for 75 draws at 3 seconds each. The later frames
        // find nothing left, and the sorted list must be exactly 1 to 75.
        Frames(scene, 800);
        Assert.Equal(Enumerable.Range(1, 75), BingoMemory.DrawnNumbers.Order());
    }

    /// <summary>
    /// Each row gives a start tile and a step: column 2, row 3, the main diagonal, and the other
    /// diagonal from (4, 0) moving left.
    /// </summary>
    [Theory]
    [InlineData(2, 0, 0, 1)]
    [InlineData(0, 3, 1, 0)]
    [InlineData(0, 0, 1, 1)]
    [InlineData(4, 0, -1, 1)]
    public void AFullColumnRowOrDiagonalIsABingoThatStopsTheDraw(int x, int y, int stepX, int stepY)
    {
        var scene = MainScene();
        var winScreen = scene.GetComponent<DrawManager>().WinScreen;
        for (var i = 0; i < 5; i++)
        {
            // A frame runs before each mark, so every check sees at most four marked tiles on the
            // line and must not find a bingo yet.
            Frames(scene, 1);
            Assert.False(winScreen.activeSelf || BingoMemory.Bingo);
            var tile = GridCreator._tileArray[x + i * stepX, y + i * stepY];
            BingoMemory.DrawnNumbers.Add(Number(tile));
            tile.GetComponent<Tile>().ClickBtn();
        }
        Frames(scene, 1);
        Assert.True(winScreen.activeSelf && BingoMemory.Bingo);
        var drawn = BingoMemory.DrawnNumbers.Count;
        // After a bingo, Update returns before adding time, so 20 more frames draw nothing.
        Frames(scene, 20);
        Assert.Equal(drawn, BingoMemory.DrawnNumbers.Count);
    }

    [Fact]
    public void PauseStopsAndResumesGameTime()
    {
        var pause = Add<PauseOnClick>();
        pause.mytext = Add<Text>();
        // Without Mouse0 pressed, Pause is expected to change nothing. With it pressed, each call
        // toggles between stopped time and normal time and relabels the button.
        pause.Pause();
        Assert.Equal(1, Time.timeScale);

        Input.KeysDown.Add(KeyCode.Mouse0);
        pause.Pause();
        Assert.Equal((0f, "Resume"), (Time.timeScale, pause.mytext.text));
        pause.Pause();
        Assert.Equal((1f, "Pause"), (Time.timeScale, pause.mytext.text));
    }
}
