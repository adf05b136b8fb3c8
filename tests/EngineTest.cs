/*
 * Base class for the tests. Its constructor runs before each test, as xUnit builds a new instance
 * per test, and restores the static game and engine state that tests change. Its helpers add
 * components to fresh objects, start the main scene, run one-second frames and capture what a call
 * writes to the console.
 */
using System;
using System.IO;
using Memory;
using UnityEngine;
using Xunit;

// The tests share the engine's and the game's static state: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest
{
    protected EngineTest()
    {
        BingoMemory.reset();
        ClientMemory.SessionHash = null;
        GameSettingsMemory.DrawTime = 10;
        DesignStorage.DesignArray = null;
        Time.timeScale = 1;
        Input.KeysDown.Clear();
    }

    protected static T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

    protected static GameObject MainScene()
    {
        var scene = Program.MainScene();
        // Start runs once, as in the engine, so every test begins with the card already dealt.
        scene.SendMessage("Start");
        return scene;
    }

    protected static void Frames(GameObject scene, int count)
    {
        for (var frame = 0; frame < count; frame++)
            scene.SendMessage("Update");
    }

    protected static string Log(Action action)
    {
        // The console is swapped for a StringWriter only while the action runs, then the previous
        // writer is put back.
        var console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        action();
        Console.SetOut(console);
        return log.ToString();
    }
}
