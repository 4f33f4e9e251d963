using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, as in Unity.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game afresh from the host and plays it by the host's actions.</summary>
public abstract class GameTest
{
    readonly StringWriter output = new StringWriter();
    protected Host host;

    protected GameTest()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        AudioListener.volume = 1f;
        Levelsslection.LevelSelected = 0;
        Gamemanagermain.startpannelbool = true;
        AdsManager.Instance.interstitials = 0;
        AdsManager.Instance.bannerShown = false;
        host = new Host();
    }

    protected string Printed => output.ToString();

    protected void Act(params string[] lines)
    {
        foreach (var line in lines) host.Act(line);
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    protected static GameObject Obj(string name) => Engine.Objects.Find(o => o.name == name);

    protected static bool Shown(string name) => Obj(name).activeSelf;

    /// <summary>From the main menu into the gameplay scene at that level; the ads on the way don't count.</summary>
    protected void Play(int level)
    {
        Act("tap OnPlay", "wait 1", "tap ButtonClick " + level, "wait 1");
        AdsManager.Instance.interstitials = 0;
    }
}
