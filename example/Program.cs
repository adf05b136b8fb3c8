// Does the engine's part for the main scene: builds and starts its objects, then runs frames of one second,
// clicking the tile that shows each number drawn, until the win screen shows.
using System;
using System.Linq;
using Memory;
using UI;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Builds the tile that GridCreator is given. Its hidden "Marked" overlay is child 0 and the
    /// number text comes after it. The tests reach the overlay through GetChild(0).
    /// </summary>
    public static GameObject MainScene()
    {
        var tile = new GameObject("Tile");
        tile.AddComponent<Image>();
        tile.AddComponent<Tile>();
        var marked = new GameObject("Marked");
        marked.AddComponent<Image>().transform.SetParent(tile.transform);
        marked.SetActive(false);
        new GameObject("Number").AddComponent<Text>().transform.SetParent(tile.transform);

        var scene = new GameObject("Main");
        var gridCreator = scene.AddComponent<GridCreator>();
        gridCreator.Tile = tile;
        gridCreator.Grid = new GameObject("Grid");
        var drawManager = scene.AddComponent<DrawManager>();
        drawManager.Number = new GameObject("Number").AddComponent<Text>();
        drawManager.WinScreen = new GameObject("WinScreen");
        // The win screen starts hidden, and Main's loop runs until DrawManager shows it.
        drawManager.WinScreen.SetActive(false);
        return scene;
    }

    public static void Main()
    {
        var scene = MainScene();
        // Start is sent once to every component before any Update. The print below reads
        // BingoMemory.BingoGrid, so the card must already be dealt by then.
        scene.SendMessage("Start");
        // BingoGrid is indexed column first, so printed row r takes element r of each column, each
        // padded to width 2.
        for (var row = 0; row < 5; row++)
            Console.WriteLine(string.Join(" ", BingoMemory.BingoGrid.Select(column => $"{column[row],2}")));

        var drawManager = scene.GetComponent<DrawManager>();
        var number = drawManager.Number;
        // In the stub each pass lasts one second, so with the default DrawTime of 10 a new number
        // appears every tenth pass.
        while (!drawManager.WinScreen.activeSelf)
        {
            var shown = number.text;
            scene.SendMessage("Update");
            // A number is never drawn twice, so a changed text always means a new draw; passes
            // that drew nothing are skipped.
            if (number.text == shown)
                continue;
            // Clicks each tile whose first active Text shows the drawn number.
            foreach (var tile in GridCreator._tileArray)
                if (tile.GetComponentInChildren<Text>().text == number.text)
                {
                    Console.WriteLine("Marking " + number.text);
                    tile.GetComponent<Tile>().ClickBtn();
                }
        }
        Console.WriteLine("Bingo!");
    }
}
