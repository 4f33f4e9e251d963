// The start: a console host that does Unity's part for the game's scenes. It builds each scene
// that the code loads, runs its frames, and turns typed lines into taps, keys and trigger contacts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Host
{
    // The behaviours of each scene, by build index, each on an object named after it.
    static readonly Type[][] Scenes =
    {
        null,
        new[] { typeof(Mainmenu), typeof(mutesounds) },
        new[] { typeof(Levelsslection), typeof(StartAppBackPlugin) },
        new[] { typeof(Gamemanagermain), typeof(hidebannez), typeof(lightstimer), typeof(trigerstart),
            typeof(trigerpopups), typeof(trigerforspeedslow), typeof(trigerrhitt), typeof(trigerlowalitude),
            typeof(trigerlevelcomplte), typeof(triggerrrrrrtetttstt), typeof(trigerenter), typeof(collision),
            typeof(oncollsionenterfail) },
    };
    static readonly Dictionary<string, int> ArraySizes = new Dictionary<string, int> { ["LockedeBtn"] = 19, ["lights"] = 4 };
    // What a player doesn't see at first: panels, loading screens, warnings, hints and the muted-sound button.
    static readonly string[] Hidden =
    {
        "quitpanel", "loadingz", "loadinglevelsscren", "loadingscreengm", "Startpanelinstrctn", "levelfailpanel",
        "levelcompletepanel", "pausepanel", "lowalitude", "hitwaypointstxt", "headmovementzz", "muteButton",
    };

    readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
    Dictionary<object, string> before = new Dictionary<object, string>();
    AudioClip lastClip;

    public static void Main()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        var host = new Host();
        string line;
        while (!Engine.Quit && (line = Console.ReadLine()) != null) host.Act(line);
    }

    public Host()
    {
        Engine.Quit = false;
        Engine.BuildScene = Build;
        Engine.LoadScene(1);
        Report();
    }

    /// <summary>One action of the player: tap, key, enter, stay, exit, hit or wait.</summary>
    public void Act(string line)
    {
        Console.WriteLine("> " + line);
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string Word(int i) => i < words.Length ? words[i] : null;
        switch (Word(0))
        {
            case "tap": Tap(Word(1), Word(2)); break;
            case "key":
                if (!Enum.TryParse(Word(1), out KeyCode key)) { Console.WriteLine("  no key " + Word(1)); break; }
                Engine.keyDown = key;
                Run(1);
                Engine.keyUp = key;
                Run(1);
                break;
            case "wait": Run(Frames(Word(1))); break;
            case "enter": Contact(Word(1), Word(2), "OnTriggerEnter", 1); break;
            case "exit": Contact(Word(1), Word(2), "OnTriggerExit", 1); break;
            case "hit": Contact(Word(1), Word(2), "OnCollisionEnter", 1); break;
            case "stay": Contact(Word(1), Word(3), "OnTriggerStay", Frames(Word(2))); break;
            default: Console.WriteLine("  actions: tap, key, enter, stay, exit, hit, wait"); break;
        }
        Report();
    }

    static int Frames(string seconds) =>
        double.TryParse(seconds, NumberStyles.Float, CultureInfo.InvariantCulture, out var s) ? Math.Max(1, (int)Math.Round(s / Engine.FrameSeconds)) : 1;

    // Runs frames until their count, the quit, or the end of the zone's scene.
    void Run(int frames, GameObject zone = null, Action physics = null)
    {
        for (int i = 0; i < frames && !Engine.Quit && (zone == null || Engine.Objects.Contains(zone)); i++) Engine.Frame(physics);
    }

    void Tap(string method, string arg)
    {
        foreach (var b in behaviours)
        {
            var m = b.GetType().GetMethod(method ?? "", BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
            if (m == null) continue;
            m.Invoke(b, m.GetParameters().Length == 0 ? null : new object[] { arg });
            Run(1);
            return;
        }
        Console.WriteLine($"  no button {method} here");
    }

    // A collider with the tag, the plane unless told, touches the zone object named after its behaviour.
    void Contact(string zoneName, string tag, string message, int frames)
    {
        var zone = GameObject.Find(zoneName ?? "");
        if (zone == null) { Console.WriteLine($"  no zone {zoneName} here"); return; }
        tag ??= "Playertest";
        var other = Engine.Objects.Find(o => o.tag == tag && o.GetComponent<Collider>() != null)?.GetComponent<Collider>()
            ?? new GameObject(tag) { tag = tag }.AddComponent<Collider>();
        object contact = message == "OnCollisionEnter" ? new Collision { gameObject = other.gameObject } : other;
        // Physics, and with it a stay, does not step while time is frozen.
        Run(frames, zone, () => { if (message != "OnTriggerStay" || Time.timeScale > 0) zone.SendMessage(message, contact); });
    }

    // Puts each behaviour of the scene on its object and fills its public and [SerializeField]
    // fields with objects named after them, as a player first sees them.
    void Build(int index)
    {
        Console.WriteLine($"scene {index} loaded");
        behaviours.Clear();
        foreach (var type in Scenes[index])
        {
            var b = (MonoBehaviour)new GameObject(type.Name).AddComponent(type);
            behaviours.Add(b);
            var fields = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            foreach (var f in fields.Where(f => f.IsPublic || f.IsDefined(typeof(SerializeField))))
            {
                if (f.Name == "timermain") f.SetValue(b, 60f);
                else if (f.FieldType.IsArray)
                {
                    var items = Array.CreateInstance(f.FieldType.GetElementType(), ArraySizes[f.Name]);
                    for (int i = 0; i < items.Length; i++) items.SetValue(Make(f.FieldType.GetElementType(), $"{f.Name}[{i}]"), i);
                    f.SetValue(b, items);
                }
                else if (!f.FieldType.IsValueType) f.SetValue(b, Make(f.FieldType, f.Name));
            }
        }
        if (index == 3) new GameObject("plane") { tag = "Playertest" }.AddComponent<Collider>();
        foreach (var kv in Snap()) before.TryAdd(kv.Key, kv.Value);
    }

    // An audio source plays the clip that its behaviour names just before it.
    object Make(Type type, string name)
    {
        if (type == typeof(AudioClip)) return lastClip = new AudioClip { name = name };
        var go = new GameObject(name);
        go.SetActive(!Hidden.Contains(name));
        if (type == typeof(GameObject)) return go;
        var c = go.AddComponent(type);
        if (c is AudioSource source) source.clip = lastClip;
        return c;
    }

    Dictionary<object, string> Snap()
    {
        var s = new Dictionary<object, string> { ["time"] = $"time scale {Time.timeScale}", ["volume"] = $"volume {AudioListener.volume}" };
        foreach (var o in Engine.Objects)
        {
            s[o] = o.name + (o.activeSelf ? " shown" : " hidden");
            if (o.GetComponent<Text>() is Text t) s[t] = $"{o.name} text {t.text}";
            if (o.GetComponent<Light>() is Light l) s[l] = $"{o.name} intensity {l.intensity}";
            if (o.GetComponent<SpriteRenderer>() is SpriteRenderer r) s[r] = $"{o.name} color {r.color}";
        }
        return s;
    }

    // Prints what changed since the last report.
    void Report()
    {
        var now = Snap();
        foreach (var kv in now)
            if (before.TryGetValue(kv.Key, out var old) && old != kv.Value) Console.WriteLine("  " + kv.Value);
        before = now;
    }
}
