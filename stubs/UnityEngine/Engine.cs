// Stand-in for the Unity engine's player loop and its static services (Application, Time, Input,
// PlayerPrefs, Debug). Engine is not a Unity type: it is the part of this stand-in that the
// player program drives, building scenes and running frames of 1/30 s.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public float due, rate;
        }

        /// <summary>Builds a scene's objects, by the name the scripts load it with.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static string SceneName;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<KeyValuePair<float, Object>> destroys = new List<KeyValuePair<float, Object>>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        /// <summary>The OnGUI buttons drawn in the last frame, and the one the player taps next.</summary>
        public static readonly List<string> GuiButtons = new List<string>();
        public static string GuiTap;
        internal static bool building;
        internal static float now;
        static string pendingScene;

        public static IEnumerable<GameObject> Active()
        {
            return objects.Where(go => go.activeInHierarchy).ToArray();
        }

        /// <summary>A key press, seen by Input.GetKeyDown during the next frame.</summary>
        public static void Press(KeyCode key)
        {
            keysDown.Add(key);
        }

        internal static void RequestLoad(string name)
        {
            if (Scenes.ContainsKey(name))
                pendingScene = name;
            else
                Debug.LogError("Scene '" + name + "' couldn't be loaded: it is not in the build");
        }

        // Every object not kept goes; the new scene's objects get all their fields before any Awake.
        public static void Load(string name)
        {
            pendingScene = null;
            foreach (GameObject go in objects.ToArray())
                if (!go.transform.root.gameObject.kept)
                    go.DestroyNow();
            building = true;
            Scenes[name]();
            building = false;
            SceneName = name;
            foreach (GameObject go in objects.ToArray())
                go.AwakeTree();
        }

        static IEnumerable<MonoBehaviour> Scripts()
        {
            return Active().SelectMany(go => go.components.OfType<MonoBehaviour>()).Where(b => b.awakened).ToArray();
        }

        static void Run(string method, Func<MonoBehaviour, bool> due)
        {
            foreach (MonoBehaviour b in Scripts())
                if (b && b.enabled && b.gameObject.activeInHierarchy && due(b))
                    b.Call(method, null);
        }

        public static void Frame()
        {
            Time.deltaTime = Time.timeScale / 30f;
            now += Time.deltaTime;
            Run("Start", b => !b.started && (b.started = true));
            Run("Update", b => b.started);
            Invocation next;
            while ((next = invokes.Where(i => i.due <= now).OrderBy(i => i.due).FirstOrDefault()) != null)
            {
                if (next.rate > 0f)
                    next.due += next.rate;
                else
                    invokes.Remove(next);
                if (next.target)
                    next.target.Call(next.method, null);
                else
                    invokes.Remove(next);
            }
            GuiButtons.Clear();
            Run("OnGUI", b => b.started);
            foreach (KeyValuePair<float, Object> d in destroys.Where(d => d.Key <= now).ToArray())
            {
                destroys.Remove(d);
                if (d.Value)
                    d.Value.DestroyNow();
            }
            keysDown.Clear();
            if (pendingScene != null)
                Load(pendingScene);
        }
    }

    public static class GUI
    {
        /// <summary>Draws a button; true in the frame that the player taps it.</summary>
        public static bool Button(Rect position, string text)
        {
            Engine.GuiButtons.Add(text);
            if (Engine.GuiTap != text)
                return false;
            Engine.GuiTap = null;
            return true;
        }
    }

    public static class Application
    {
        /// <summary>Takes effect after the current frame; code after the call still runs.</summary>
        public static void LoadLevel(string name)
        {
            Engine.RequestLoad(name);
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime;
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.keysDown.Contains(key);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    /// <summary>Kept in a file in the folder the program runs from, so progress outlasts a run.</summary>
    public static class PlayerPrefs
    {
        public const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, string> values;

        public static Dictionary<string, string> All
        {
            get
            {
                if (values == null)
                    values = File.Exists(FileName)
                        ? File.ReadAllLines(FileName).Select(l => l.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p[1])
                        : new Dictionary<string, string>();
                return values;
            }
        }

        static void Set(string key, string value)
        {
            All[key] = value;
            File.WriteAllLines(FileName, All.Select(p => p.Key + "=" + p.Value));
        }

        public static int GetInt(string key)
        {
            string v;
            int i;
            return All.TryGetValue(key, out v) && int.TryParse(v, out i) ? i : 0;
        }

        public static void SetInt(string key, int value) { Set(key, value.ToString()); }

        public static string GetString(string key)
        {
            string v;
            return All.TryGetValue(key, out v) ? v : "";
        }

        public static void SetString(string key, string value) { Set(key, value); }
    }
}
