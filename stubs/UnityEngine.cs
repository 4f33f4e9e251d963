// Stand-in for the Unity engine, which can't be had here: only the members that src/ calls, plus
// Engine, the player loop that a host drives (frames, coroutines, scene loads). Written from
// src/'s calls; it renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The player loop. The host builds each scene in BuildScene and runs Frame.</summary>
    public static class Engine
    {
        public const float FrameSeconds = 0.02f;
        public static Action<int> BuildScene;
        public static bool Quit;
        public static KeyCode? keyDown, keyUp;
        public static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<IEnumerator> Coroutines = new List<IEnumerator>();
        internal static int pendingLoad = -1;

        /// <summary>Ends the scene's objects and coroutines, builds scene index and starts it.</summary>
        public static void LoadScene(int index)
        {
            Objects.Clear();
            Coroutines.Clear();
            pendingLoad = -1;
            Application.loadedLevel = index;
            BuildScene(index);
            StartAll();
        }

        /// <summary>One frame: physics (the host's contacts), Start and Update, the coroutines that
        /// waited, then a requested scene load.</summary>
        public static void Frame(Action physics = null)
        {
            Time.deltaTime = FrameSeconds * Time.timeScale;
            var waiting = Coroutines.ToArray();
            physics?.Invoke();
            StartAll();
            foreach (var b in Behaviours()) b.Call("Update");
            // src/ yields only WaitForSeconds(0f), which resumes on the next frame.
            foreach (var c in waiting)
                if (Coroutines.Contains(c) && !c.MoveNext()) Coroutines.Remove(c);
            keyDown = keyUp = null;
            if (pendingLoad >= 0) LoadScene(pendingLoad);
        }

        static void StartAll()
        {
            foreach (var b in Behaviours().Where(b => !b.started))
            {
                b.started = true;
                b.Call("Start");
            }
        }

        static List<MonoBehaviour> Behaviours() =>
            Objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
    }

    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        bool active = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.Objects.Add(this);
        }

        public bool activeSelf => active;
        public void SetActive(bool value) => active = value;

        public Component AddComponent(Type componentType)
        {
            var c = (Component)Activator.CreateInstance(componentType);
            c.gameObject = this;
            components.Add(c);
            (c as MonoBehaviour)?.Call("Awake");
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Calls the method, private or public, on each behaviour of the object.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Call(methodName, value);
        }

        public static GameObject Find(string name) => Engine.Objects.Find(o => o.activeSelf && o.name == name);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        internal object Call(string method, params object[] args)
        {
            var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m?.Invoke(this, m.GetParameters().Length == 0 ? null : args);
        }

        /// <summary>Runs the IEnumerator method of that name up to its first yield, then a step a frame.</summary>
        public void StartCoroutine(string methodName)
        {
            var routine = (IEnumerator)Call(methodName);
            if (routine.MoveNext()) Engine.Coroutines.Add(routine);
        }

        public static void print(object message) => Debug.Log(message);
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime;
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>Loads the scene of that build index at the end of the frame.</summary>
        public static void LoadLevel(int index) => Engine.pendingLoad = index;

        public static void Quit()
        {
            Console.WriteLine("quit");
            Engine.Quit = true;
        }

        public static void OpenURL(string url) => Console.WriteLine("open: " + url);
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) =>
            values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static string GetString(string key, string defaultValue = "") =>
            values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public enum KeyCode { Escape = 27 }

    /// <summary>The host sets Engine.keyDown and keyUp for one frame.</summary>
    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.keyDown == key;
        public static bool GetKeyUp(KeyCode key) => Engine.keyUp == key;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("log: " + message);
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red => new Color(1f, 0f, 0f, 1f);
        public static Color green => new Color(0f, 1f, 0f, 1f);
        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    public class Light : Component
    {
        public float intensity;
    }

    public class SpriteRenderer : Component
    {
        public Color color;
    }

    public class AudioClip
    {
        public string name;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public void Play() => Console.WriteLine("sound: " + clip?.name);
    }

    public class Collider : Component { }

    public class Collision
    {
        public GameObject gameObject;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Scrollbar : Component { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>src/ loads one scene by name: "LevelsMenu", build index 2.</summary>
        public static void LoadScene(string sceneName)
        {
            if (sceneName == "LevelsMenu") Application.LoadLevel(2);
        }
    }
}

// src/Gamemanagermain.cs has a using of it and calls nothing in it; a namespace with no type
// does not reach another assembly.
namespace UnityEngine.Advertisements
{
    internal static class Advertisement { }
}
