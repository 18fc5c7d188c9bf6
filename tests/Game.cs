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

    /// <summary>
    /// A first launch, the prefs given as "key value ..." (3 lives for a later level), then play
    /// on the menu: level 1, or the stored "lastlevel".
    /// </summary>
    public static string Level(int level = 1, string prefs = "")
    {
        Launch();
        string[] p = ("lives 3 " + prefs).Split(' ', StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < p.Length; i += 2) PlayerPrefs.SetInt(p[i], int.Parse(p[i + 1]));
        if (level > 1) PlayerPrefs.SetInt("lastlevel", level);
        return Run("click 100 1000", "frames 1");
    }

    public static int Pref(string key) => PlayerPrefs.GetInt(key);

    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    public static double Angle(string name) => GameObject.Find(name).transform.rotation.angle;

    public static bool Active(string name) => GameObject.Find(name) != null;

    public static int Count(string text, string part) => text.Split(part).Length - 1;
}
