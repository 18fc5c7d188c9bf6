using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as play/ does and drives it with the player's commands; returns what it
/// printed.
/// </summary>
public static class Game
{
    public static string Launch(string prefsFile = null) => Capture(() => Host.Start(prefsFile));

    public static string Run(params string[] commands) => Capture(() => Array.ForEach(commands, Host.Run));

    static string Capture(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { action(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    public static int Pref(string key) => PlayerPrefs.GetInt(key);

    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
}
