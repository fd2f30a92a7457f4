// Stand-in for the Unity engine: the host's scenes and frames, Input, Application and PlayerPrefs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float Step = 0.02f;
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static List<GameObject> live = new List<GameObject>();
        public static string scene;
        internal static string next;
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        // Drops the loaded scene's objects, builds the one registered under the name, wakes and starts it.
        public static void Load(string name)
        {
            live = new List<GameObject>();
            started.Clear();
            doomed.Clear();
            next = null;
            scene = name;
            scenes[name]();
            Awake(Behaviours());
            StartNew();
        }

        // Takes an object the host built, with its children, out of the scene until it is instantiated.
        public static GameObject Prefab(GameObject go)
        {
            foreach (var part in Tree(go)) live.Remove(part);
            return go;
        }

        // Start once, physics steps of FixedUpdate and bodies (one unless the host says how many:
        // a fast frame may have none), Update, then destroys and loads.
        public static void Frame(int steps = 1)
        {
            StartNew();
            for (int i = 0; i < steps; i++)
            {
                foreach (var b in Behaviours()) if (started.Contains(b)) Call(b, "FixedUpdate");
                foreach (var body in live.SelectMany(go => go.components).OfType<Rigidbody2D>().ToList()) body.Step();
            }
            foreach (var b in Behaviours()) if (started.Contains(b)) Call(b, "Update");
            Input.EndFrame();
            foreach (var part in doomed.SelectMany(Tree).ToList()) live.Remove(part);
            doomed.Clear();
            if (next != null) Load(next);
        }

        internal static void Awake(IEnumerable<MonoBehaviour> behaviours)
        {
            foreach (var b in behaviours.ToList()) Call(b, "Awake");
        }

        static void StartNew()
        {
            foreach (var b in Behaviours()) if (started.Add(b)) Call(b, "Start");
        }

        static List<MonoBehaviour> Behaviours() =>
            live.SelectMany(go => go.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();

        static IEnumerable<GameObject> Tree(GameObject go) =>
            new[] { go }.Concat(go.transform.children.SelectMany(child => Tree(child.gameObject)));

        static void Call(MonoBehaviour b, string method) =>
            b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
    }

    // The host sets what is held for the next frame; a press begins where it was not held the frame before.
    public static class Input
    {
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        public static bool mouseHeld;
        public static Vector3 mousePosition;
        public static Touch[] touches = new Touch[0];
        static HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();
        static bool mouseBefore;

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !heldBefore.Contains(key);
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseHeld && !mouseBefore;

        internal static void EndFrame()
        {
            heldBefore = new HashSet<KeyCode>(held);
            mouseBefore = mouseHeld;
        }
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.next = name;
    }

    // Ints in a plain text file in the working directory, key=value a line; a missing key reads 0.
    public static class PlayerPrefs
    {
        const string FileName = "prefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Values.GetValueOrDefault(key);
        public static void SetInt(string key, int value) { Values[key] = value; Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
        static void Save() => File.WriteAllLines(FileName, Values.Select(p => p.Key + "=" + p.Value));
    }
}
