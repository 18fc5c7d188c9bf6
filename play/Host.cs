// The start: does the engine host's part. It loads scene 0, runs the frame loop and takes the
// player's input as text lines; PlayerPrefs are kept in the prefs file, when one is named.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Host
{
    static string prefsFile;

    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : null);
        string line;
        while (Application.isPlaying && (line = Console.ReadLine()) != null) Run(line);
    }

    /// <summary>A launch: the stored prefs, or none without a prefs file, then scene 0.</summary>
    public static void Start(string file)
    {
        prefsFile = file;
        PlayerPrefs.stored.Clear();
        if (file != null && File.Exists(file))
            foreach (string[] pair in File.ReadAllLines(file).Select(l => l.Split(' ')))
                PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
        Application.isPlaying = true;
        Time.timeScale = 1;
        Input.held = false;
        Input.touchCount = 0;
        Engine.build = Scenes.Build;
        Engine.Load(0);
        Engine.Frame();
    }

    /// <summary>
    /// One command. X and Y are screen pixels from the top left. Every command but gui, prefs and
    /// show is one frame (click is two: press and release).
    /// </summary>
    public static void Run(string line)
    {
        string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (a.FirstOrDefault())
            {
                case "press": Input.held = Input.down = true; Input.touchCount = 1; Point(a); Engine.Frame(); break;
                case "move": Point(a); Engine.Frame(); break;
                case "release": Input.held = false; Input.up = true; Input.touchCount = 0; Engine.Frame(); break;
                case "click": Run("press " + a[1] + " " + a[2]); Run("release"); break;
                case "key": Input.escape = a[1] == "escape"; Engine.Frame(); break;
                case "frames": for (int i = int.Parse(a[1]); i > 0 && Application.isPlaying; i--) Engine.Frame(); break;
                case "hit": Hit(Find(a[1]), Find(a[2])); Engine.Frame(); break;
                case "trigger": Find(a[1]).SendMessage("OnTriggerEnter", Find(a[2]).GetComponent<Collider>()); Engine.Frame(); break;
                case "mouse": Find(a[1]).SendMessage("OnMouseDown", null); Engine.Frame(); break;
                case "focus": Engine.Broadcast("OnApplicationFocus", a[1] == "on"); Engine.Frame(); break;
                case "gui": GUI.drawn.ForEach(Console.WriteLine); break;
                case "prefs": foreach (var pref in PlayerPrefs.stored) Console.WriteLine(pref.Key + " " + pref.Value); break;
                case "show": Show(a[1]); break;
                case null: break;
                default: Console.WriteLine("unknown command: " + line); break;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
        {
            Console.WriteLine($"cannot run \"{line}\": {e.Message}");
        }
        if (prefsFile != null) File.WriteAllLines(prefsFile, PlayerPrefs.stored.Select(p => p.Key + " " + p.Value));
    }

    static void Point(string[] a) => Input.mousePosition = new Vector3(float.Parse(a[1]), Screen.height - float.Parse(a[2]));

    static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);

    /// <summary>Enter on both, a bounce, then exit on both; nothing touches a collider that is off.</summary>
    static void Hit(GameObject a, GameObject b)
    {
        if (a.GetComponent<Collider>()?.enabled == false || b.GetComponent<Collider>()?.enabled == false)
        {
            Console.WriteLine("no contact: a collider is off");
            return;
        }
        a.SendMessage("OnCollisionEnter", new Collision { gameObject = b });
        b.SendMessage("OnCollisionEnter", new Collision { gameObject = a });
        foreach (Rigidbody body in new[] { a, b }.Select(g => g.GetComponent<Rigidbody>()).Where(r => r != null))
            body.velocity = body.velocity * -1;
        a.SendMessage("OnCollisionExit", new Collision { gameObject = b });
        b.SendMessage("OnCollisionExit", new Collision { gameObject = a });
    }

    static void Show(string name)
    {
        GameObject g = Engine.objects.OrderBy(o => !o.activeSelf).FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object " + name);
        Console.WriteLine($"{name}: position {g.transform.position} rotation {g.transform.rotation.angle:0.##} scale {g.transform.localScale} velocity {Engine.Velocity(g)} active {g.activeSelf}");
    }
}
