// Stand-in for the Unity engine (not Unity itself): time, input, screen, the immediate-mode GUI,
// PlayerPrefs, scene loading and Social. The host feeds the input and reads what the GUI drew.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>A frame is 0.02 s of real time.</summary>
        public static float deltaTime => 0.02f * timeScale;
    }

    public enum KeyCode { Escape }

    /// <summary>
    /// One finger or mouse button. The host sets held, down, up and escape for a frame; down, up
    /// and escape last that frame only.
    /// </summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        public static int touchCount;
        public static bool held, down, up, escape;
        public static bool GetMouseButtonDown(int button) => down;
        public static bool GetMouseButton(int button) => held;
        public static bool GetMouseButtonUp(int button) => up;
        public static bool GetKeyDown(KeyCode key) => escape;
    }

    public static class Screen
    {
        public static int width = 1080, height = 1920;
    }

    /// <summary>
    /// Records what each OnGUI pass draws. A button fires when the finger is lifted inside it, and
    /// the first button that takes a lift uses it up.
    /// </summary>
    public static class GUI
    {
        public static GUISkin skin;
        public static readonly List<string> drawn = new List<string>();
        static bool used;

        internal static void Begin()
        {
            drawn.Clear();
            used = false;
        }

        public static void Label(Rect position, string text) => Draw("Label", text, position);
        public static void Label(Rect position, string text, GUIStyle style) => Draw("Label", text, position);
        public static void Label(Rect position, Texture image) => Draw("Label", image, position);
        public static void DrawTexture(Rect position, Texture image) => Draw("Texture", image, position);
        public static bool Button(Rect position, string text) => Draw("Button", text, position);
        public static bool Button(Rect position, string text, GUIStyle style) => Draw("Button", text, position);
        public static bool Button(Rect position, Texture image) => Draw("Button", image, position);

        static bool Draw(string kind, object what, Rect position)
        {
            string shown = what is string text ? "\"" + text.Replace("\n", "\\n") + "\"" : what?.ToString();
            drawn.Add(kind + " " + shown + " " + position);
            if (kind != "Button" || !Input.up || used) return false;
            return used = position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
        }
    }

    public class GUISkin : Object
    {
        public GUIStyle label = new GUIStyle();
        public GUIStyle[] customStyles;
    }

    public class GUIStyle
    {
        public string name;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
        /// <summary>A style named in a string is the skin's custom style of that name.</summary>
        public static implicit operator GUIStyle(string styleName) => Array.Find(GUI.skin.customStyles, s => s.name == styleName);
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    /// <summary>Kept in memory; the host keeps them in a file between runs.</summary>
    public static class PlayerPrefs
    {
        public static readonly SortedDictionary<string, int> stored = new SortedDictionary<string, int>();
        public static int GetInt(string key) => stored.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => stored[key] = value;
    }

    public static class Application
    {
        public static int loadedLevel;
        internal static int next = -1;
        public static bool isPlaying = true;
        public static string loadedLevelName => loadedLevel == 0 ? "menu" : loadedLevel.ToString();
        /// <summary>The scene is loaded at the end of the frame.</summary>
        public static void LoadLevel(int index) => next = index;
        public static void Quit()
        {
            Console.WriteLine("quit");
            isPlaying = false;
        }
    }

    /// <summary>
    /// There is no Play Games service here: each call is printed, and sign-in and reports answer
    /// false.
    /// </summary>
    public static class Social
    {
        public static readonly LocalUser localUser = new LocalUser();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine($"social: score {score} to {board}");
            callback(false);
        }

        public static void ReportProgress(string achievement, double progress, Action<bool> callback)
        {
            Console.WriteLine($"social: progress {progress} of {achievement}");
            callback(false);
        }

        public static void ShowAchievementsUI() => Console.WriteLine("social: achievements");
        public static void ShowLeaderboardUI() => Console.WriteLine("social: leaderboard");
    }

    public class LocalUser
    {
        public void Authenticate(Action<bool> callback)
        {
            Console.WriteLine("social: sign-in");
            callback(false);
        }
    }
}
