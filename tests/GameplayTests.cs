/*
 * Drives the gameplay scene through the host's taps and frame counts, then checks its panels, time
 * scale, volume, ads, stored unlocks, and the sounds and links it prints. Most tests reach level 5
 * by Play, which zeroes the interstitial count, so every count checked comes from the test's own
 * taps. Frame counts include the one frame each tap runs, and a scene load requested in a frame
 * happens at that frame's end.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameplayTests : GameTest
{
    static Gamemanagermain Game => Gamemanagermain.Instance;

    [Fact]
    public void FirstEntryShowsInstructionsAndLaterEntriesPlayAtOnce()
    {
        // Loading scene 3 straight from the main menu skips the levels menu, and the instructions
        // panel stays as hidden as Build made it.
        Engine.LoadScene(3);
        Assert.False(Game.Startpanelinstrctn.activeSelf);
        // A new host reloads the main menu, so Play goes the player's way, through the levels
        // menu.
        host = new Host();
        Play(5);
        Assert.True(Game.Startpanelinstrctn.activeSelf);
        Assert.DoesNotContain("sound: airportsound", Printed);
        Act("tap onRestart");
        Assert.False(Game.Startpanelinstrctn.activeSelf);
        Assert.Contains("sound: airportsound", Printed);
    }

    [Fact]
    public void InstructionsPlayShowsTheHeadMovementHintLaterAndBackGoesToTheLevels()
    {
        Play(5);
        Act("tap playbtninstrct");
        Assert.False(Game.Startpanelinstrctn.activeSelf);
        Assert.Contains("sound: airportsound", Printed);
        // Counting the tap's own frame, the hint is still hidden after 60 frames and shows on the
        // 61st. It stays for 110 more frames and hides on the 172nd.
        Frames(59);
        Assert.False(Game.headmovementzz.activeSelf);
        Frames(1);
        Assert.True(Game.headmovementzz.activeSelf);
        Frames(110);
        Assert.True(Game.headmovementzz.activeSelf);
        Frames(1);
        Assert.False(Game.headmovementzz.activeSelf);
        Act("tap onbackbtninxtrct");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void CountdownShowsMinutesAndSecondsAndFailsOnceAtZero()
    {
        Play(5);
        // 61.5 minus one frame's 0.02 is 61.48, which shows as 01:01 on both texts.
        Game.timermain = 61.5f;
        Frames(1);
        Assert.Equal(("01:01", "01:01"), (Game.timermaintext.text, Game.timermaintext2.text));
        Assert.Equal(new[] { "01:05", "01:15", "10:05", "10:15" },
            new[] { Game.GetTimeString(65), Game.GetTimeString(75), Game.GetTimeString(605), Game.GetTimeString(615) });
        // Five frames carry the timer past zero, yet only one interstitial is shown.
        Game.timermain = 0.01f;
        Frames(5);
        Assert.True(Game.levelfailpanel.activeSelf);
        Assert.Equal(1, AdsManager.Instance.interstitials);
    }

    [Fact]
    public void LevelFailFreezesThenReloadsGameplay21FramesLater()
    {
        Play(5);
        var failed = Game;
        Act("tap onlevelfail");
        Assert.True(Game.levelfailpanel.activeSelf);
        Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));
        Assert.Equal(1, AdsManager.Instance.interstitials);
        // With the scale at zero, Engine.Frame sets Time.deltaTime to zero, yet the reload still
        // comes after a fixed count of frames: the tap's frame, then 19 with the same manager; the
        // 21st builds a new one.
        Frames(19);
        Assert.Same(failed, Game);
        Frames(1);
        Assert.NotSame(failed, Game);
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));
    }

    [Fact]
    public void FailAndMenuButtonsLoadTheirScenes()
    {
        Play(5);
        var played = Game;
        Act("tap onlevelfail", "tap onRestart");
        Assert.NotSame(played, Game);
        Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));
        played = Game;
        Act("tap onlevelfail", "tap onrestartlvlfail");
        Assert.NotSame(played, Game);
        Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));
        Act("tap onnextlevel");
        Assert.Equal(2, Application.loadedLevel);
        Act("tap ButtonClick 5", "tap onmainmenu");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void PauseResumeAndRestartFromPause()
    {
        Play(5);
        Act("tap onpause");
        Assert.True(Game.pausepanel.activeSelf);
        Assert.Equal(1, AdsManager.Instance.interstitials);
        Assert.True(AdsManager.Instance.bannerShown);
        Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));
        Act("tap onresume");
        Assert.False(Game.pausepanel.activeSelf);
        Assert.False(AdsManager.Instance.bannerShown);
        Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));

        var paused = Game;
        Act("tap onpause", "tap onRestartpausepanel");
        Assert.NotSame(paused, Game);
        Assert.False(Game.pausepanel.activeSelf);
        Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));
    }

    [Fact]
    public void QuitFromPlayShowsThePanelAndAnswers()
    {
        Play(5);
        Act("tap onquit");
        Assert.True(Game.quitpanel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Act("tap onno");
        Assert.False(Game.quitpanel.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Act("tap onyes");
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void RateOpensTheGamesStorePage()
    {
        Act("tap onrateus");
        // The first link the main menu prints is taken as the page. Regex.Escape makes any dot or
        // question mark in it literal when it is counted again after the tap in gameplay.
        var page = Regex.Match(Printed, "open: .*").Value;
        Play(5);
        Act("tap onrateus");
        Assert.Equal(2, Regex.Matches(Printed, Regex.Escape(page)).Count);
    }

    [Fact]
    public void CompletingTheNextLevelUnlocksItAndAnOlderOneDoesNot()
    {
        Play(1);
        Act("tap onlevelcomplete");
        // PlayerPrefs was cleared, so Unlocked starts at its default 0. Completing level 1 raises
        // it to 1, and completing level 1 again leaves it there.
        Assert.Equal(1, PlayerPrefs.GetInt("Unlocked"));
        Act("tap onlevelcomplete");
        Assert.Equal(1, PlayerPrefs.GetInt("Unlocked"));
    }
}
