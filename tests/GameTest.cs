using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh game from the host's build list: saved keys cleared, time at 0 and
/// running, the splash scene open.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        Time.time = 0;
        Time.timeScale = 1;
        Game.Start();
    }

    /// <summary>Typed input, one command a string, as the player gives it to play/.</summary>
    protected static void Run(params string[] commands)
    {
        foreach (var command in commands) Game.Command(command);
    }

    /// <summary>What the commands print: scene loads, ad calls, the scripts' log lines.</summary>
    protected static string Output(params string[] commands)
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { Run(commands); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    protected static bool Shown(string name) => GameObject.Find(name) != null;
    protected static string Scene => Engine.Scenes[Application.loadedLevel];
}
