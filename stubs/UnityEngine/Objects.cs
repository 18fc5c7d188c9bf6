// Stand-in for the Unity engine (not Unity itself): objects, components, the scene and the frame
// loop that calls the scripts' messages by name, as the engine does on a phone.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public override string ToString() => name;

        /// <summary>The object leaves the scene at the end of the frame.</summary>
        public static void Destroy(Object obj) => Engine.doomed.Add((GameObject)obj);

        /// <summary>A copy of the object with copies of its components, placed in the scene.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = (GameObject)(Object)original;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, activeSelf = source.activeSelf };
            foreach (Component c in source.components.Skip(1))
            {
                Component clone = (Component)c.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour b) b.awoken = b.started = false;
                copy.components.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = source.transform.localScale;
            return (T)(Object)copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; internal set; } = true;
        public readonly Transform transform;

        /// <summary>A new object is placed in the loaded scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            Component c = (Component)Activator.CreateInstance(componentType);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        /// <summary>The first active object of that name.</summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.activeSelf && g.name == name);

        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(g => g.activeSelf && g.tag == tag).ToArray();

        /// <summary>Calls the method of that name on every script of the object.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
                Engine.Call(b, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;

        public Vector3 eulerAngles
        {
            get => new Vector3(0, 0, rotation.angle);
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public Vector3 right => new Vector3((float)Math.Cos(rotation.angle / Mathf.Rad2Deg), (float)Math.Sin(rotation.angle / Mathf.Rad2Deg));

        public void Rotate(Vector3 eulers) => rotation = Quaternion.Euler(0, 0, rotation.angle + eulers.z);
    }

    /// <summary>Mass 1. A force acts for one physics step of 0.02 s.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public void AddForce(Vector3 force) => velocity = velocity + force * 0.02f;
    }

    public enum ForceMode2D { Impulse }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public void AddForce(Vector2 force, ForceMode2D mode) => velocity = velocity + force;
    }

    public class Collider : Behaviour { }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Renderer : Behaviour { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class TrailRenderer : Renderer
    {
        public Material material = new Material();
    }

    /// <summary>An orthographic camera looking down z at its object's position.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            float height = orthographicSize * 2, width = height * Screen.width / Screen.height;
            Vector3 d = p - transform.position;
            return new Vector3((d.x / width + 0.5f) * Screen.width, (d.y / height + 0.5f) * Screen.height, d.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3(p.x / Screen.width, p.y / Screen.height, p.z);
    }

    /// <summary>Plays nothing: prints the name of each clip it is told to play.</summary>
    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound " + clip);
        public void Stop() => Console.WriteLine("stop " + gameObject.name);
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    // Art and sound are blank placeholders: a name and nothing more.
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class Material : Object
    {
        public Color color;
    }

    /// <summary>
    /// The engine's player loop. The host builds each scene's objects in build, then calls Frame
    /// once for each frame of 0.02 s.
    /// </summary>
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        public static Action<int> build;

        /// <summary>Empties the scene and has the host build scene n.</summary>
        public static void Load(int level)
        {
            objects.Clear();
            doomed.Clear();
            Application.loadedLevel = level;
            Application.next = -1;
            Console.WriteLine("scene " + Application.loadedLevelName);
            build(level);
        }

        public static void Frame()
        {
            foreach (MonoBehaviour b in Scripts().Where(b => !b.awoken)) { b.awoken = true; Call(b, "Awake"); }
            foreach (MonoBehaviour b in Scripts().Where(b => !b.started)) { b.started = true; Call(b, "Start"); }
            if (Time.timeScale > 0)
            {
                Each("FixedUpdate");
                foreach (GameObject g in objects.Where(g => g.activeSelf))
                    g.transform.position = g.transform.position + Velocity(g) * Time.deltaTime;
            }
            Each("Update");
            GUI.Begin();
            Each("OnGUI");
            objects.RemoveAll(doomed.Contains);
            doomed.Clear();
            Input.down = Input.up = Input.escape = false;
            if (Application.next >= 0) Load(Application.next);
        }

        /// <summary>The velocity of the object's Rigidbody or Rigidbody2D; zero without one.</summary>
        public static Vector3 Velocity(GameObject g)
        {
            Rigidbody body = g.GetComponent<Rigidbody>();
            Rigidbody2D body2D = g.GetComponent<Rigidbody2D>();
            return body != null ? body.velocity : body2D != null ? (Vector3)body2D.velocity : Vector3.zero;
        }

        /// <summary>Sends the message to every script of every active object.</summary>
        public static void Broadcast(string methodName, object value)
        {
            foreach (GameObject g in objects.Where(g => g.activeSelf).ToArray()) g.SendMessage(methodName, value);
        }

        static MonoBehaviour[] Scripts() => objects.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();

        static void Each(string message)
        {
            foreach (MonoBehaviour b in Scripts()) if (b.gameObject.activeSelf) Call(b, message);
        }

        /// <summary>
        /// Calls the script's method of that name, with the value when it takes one. As on a
        /// phone, an exception in a script is logged and the game goes on.
        /// </summary>
        internal static void Call(MonoBehaviour b, string message, object value = null)
        {
            MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try
            {
                m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine($"exception in {b.gameObject.name}.{message}: {e.InnerException}");
            }
        }
    }
}
