// The engine's part of loading a scene: the scenes are plain placeholders built in code, with just
// the objects and fields that the scripts read. Art and sound are blank: textures are named after
// their fields, sounds after what plays them.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    /// <summary>Scene 0 is the menu; scenes 1 to 45 are the levels, all alike.</summary>
    public static void Build(int level)
    {
        // Every scene gets a camera tagged MainCamera, the tag that Camera.main searches for; the
        // menu scene gets nothing else on it.
        GameObject cam = Make("camera", "MainCamera", typeof(Camera));
        if (level == 0)
        {
            mainmenu menu = Make("menu", "Untagged", typeof(mainmenu)).GetComponent<mainmenu>();
            menu.skin = Skin();
            menu.textcolor = Color.white;
            // Fill runs after the component is added, so the menu's Texture2D fields hold blank
            // textures before its first frame.
            Fill(menu);
            Make("prize", "Untagged", typeof(prize));
            Make("ball", "Untagged", typeof(sharmenu), typeof(Rigidbody2D));
            // The menu scene ends here, with no GameController, bricks or ball tagged shar.
            return;
        }
        cam.AddComponent<AudioSource>();
        // The hints are made active; camera.Start then leaves only the one at index "controls" (0,
        // 1 or 2) on.
        cam.AddComponent<camera>().hints = new[] { Make("hint-touch", "Untagged"), Make("hint-buttons", "Untagged"), Make("hint-swipe", "Untagged") };

        // The GameController tag is how brick.flamedestroy finds maingame to lower its brick
        // count.
        maingame game = Make("GameController", "GameController", typeof(maingame), typeof(AudioSource)).GetComponent<maingame>();
        game.sounds = Clips("win", "gameover", "pause");
        game.skin = Skin();
        Fill(game);

        GameObject ball = Make("ball", "shar", typeof(shar), typeof(Rigidbody), typeof(SpriteRenderer), typeof(TrailRenderer), typeof(AudioSource));
        ball.transform.position = new Vector3(0, -4);
        shar s = ball.GetComponent<shar>();
        s.sounds = Clips("bounce", "brick", "lost", "wall", "crack");
        s.sprites = new[] { new Sprite { name = "ball" }, new Sprite { name = "sprite1" }, new Sprite { name = "bomb" } };
        s.colors = new[] { new Color32(255, 255, 255, 255), new Color32(255, 255, 0, 255), new Color32(255, 128, 0, 255), new Color32(255, 0, 0, 255) };
        s.progresses = Enumerable.Range(0, 4).Select(i => new Texture2D { name = "progress" + i }).ToArray();
        // Fill only sets fields whose type is exactly Texture2D, so the progresses array set above
        // is left as it is.
        Fill(s);
        s.ship = Make("ship", "Untagged", typeof(SpriteRenderer));
        s.particles = Make("particles", "Untagged");
        s.particlesexplose = Make("particlesexplose", "Untagged");
        s.particlesfire = Make("particlesfire", "Untagged");
        // An inactive object is skipped by GameObject.Find, the tag searches and the frame loop
        // until it is switched on.
        s.particlesfire.SetActive(false);

        for (int i = 1; i <= 3; i++)
        {
            GameObject paddle = Make("doge" + i, "doge", typeof(doge), typeof(AudioSource));
            paddle.transform.localScale = new Vector3(2, 1, 1);
            paddle.GetComponent<doge>().shar = ball;
            paddle.GetComponent<doge>().sounds = Clips("coin", "skull", "narrow", "wide", "bomb", "blackhole");
        }
        // A bomb takes a whole group of same-named bricks.
        for (int i = 0; i < 6; i++)
            Make(i < 3 ? "red" : "blue", "brick", typeof(brick), typeof(Collider)).GetComponent<brick>().hit = i < 3 ? 1 : 2;
        // Counted after all six bricks are made and only among active objects: here 6.
        game.bricks = GameObject.FindGameObjectsWithTag("brick").Length;
        Make("wall", "wall", typeof(Collider));
        // Made active with its collider on; defencetimer.Start turns the collider and renderer off
        // while activated is false.
        Make("defence", "defence", typeof(defencetimer), typeof(Collider), typeof(SpriteRenderer));
        for (int i = 0; i <= 10; i++)
            Make("bonus" + i, "Untagged", typeof(bonus), typeof(Collider)).GetComponent<bonus>().state = i;
        Make("centre", "Untagged", typeof(rotateobjects)).GetComponent<rotateobjects>().right = true;
    }

    /// <summary>
    /// The tag is set before any component is added, and the constructor puts the object in
    /// Engine.objects, which Load has just emptied.
    /// </summary>
    static GameObject Make(string name, string tag, params Type[] components)
    {
        GameObject g = new GameObject(name) { tag = tag };
        foreach (Type t in components) g.AddComponent(t);
        return g;
    }

    /// <summary>
    /// A style given as the string "but" resolves to this custom style only while this skin is
    /// GUI.skin.
    /// </summary>
    static GUISkin Skin() => new GUISkin { customStyles = new[] { new GUIStyle { name = "but" } } };

    static AudioClip[] Clips(params string[] names) => names.Select(n => new AudioClip { name = n }).ToArray();

    /// <summary>Each texture field of the script gets a blank texture named after the field.</summary>
    static void Fill(MonoBehaviour script)
    {
        foreach (FieldInfo f in script.GetType().GetFields().Where(f => f.FieldType == typeof(Texture2D)))
            f.SetValue(script, new Texture2D { name = f.Name });
    }
}
