/*
 * Drives the main menu (scene 1) and the levels menu (scene 2) through taps and Escape presses,
 * checking shown objects, time scale, volume, ads, preferences and scene loads. A new Host reloads
 * the main menu but keeps PlayerPrefs and the static time scale and volume, which the restore and
 * Choose checks lean on.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
    [Fact]
    public void PlayShowsLoadingAndAnAdThenLoadsTheLevelsMenu31FramesLater()
    {
        Act("tap OnPlay");
        Assert.True(Shown("loadingz"));
        Assert.Equal(1, AdsManager.Instance.interstitials);
        // The tap ran the first frame; 29 more leave the main menu in place, and the 31st loads
        // the levels menu.
        Frames(29);
        Assert.Equal(1, Application.loadedLevel);
        Frames(1);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void BackKeyOpensAndClosesTheQuitPanel()
    {
        // A key action holds Escape down for one frame and up for the next.
        Act("key Escape");
        Assert.True(Shown("quitpanel"));
        Assert.False(Shown("gameoneadd"));
        Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));
        Act("key Escape");
        Assert.False(Shown("quitpanel"));
        Assert.True(Shown("gameoneadd"));
        Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));
    }

    [Fact]
    public void QuitDialogNoResumesAndYesQuits()
    {
        Act("key Escape", "tap onno");
        Assert.False(Shown("quitpanel"));
        Assert.True(Shown("gameoneadd"));
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Engine.Quit);
        Act("tap onyes");
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void StoreLinksOpenThreeStorePages()
    {
        Act("tap onrateus", "tap rollercoaster", "tap gametruckcar");
        var pages = Regex.Matches(Printed, @"open: https://play\.google\.com/store/apps/details\?id=\S+").Select(m => m.Value);
        Assert.Equal(3, pages.Distinct().Count());
    }

    [Fact]
    public void SoundToggleIsStoredAndRestoredOnTheNextLoad()
    {
        Act("tap onClick");
        Assert.Equal(0f, AudioListener.volume);
        // muteButton is in Host's hidden list, so its showing comes from the toggle.
        Assert.True(Shown("muteButton"));
        Assert.False(Shown("enableButton"));
        Assert.Equal("muted", PlayerPrefs.GetString("Sound"));

        host = new Host();
        // AudioListener.volume is static and was not reset, so the zero alone proves nothing. The
        // muteButton, built hidden again by the new host, now showing is what proves the stored
        // choice was read.
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(Shown("muteButton"));
        // The restored state is muted, so the next tap unmutes.
        Act("tap onClick");
        Assert.Equal(1f, AudioListener.volume);
        Assert.True(Shown("enableButton"));
        Assert.Equal("enabled", PlayerPrefs.GetString("Sound"));
    }
}

public class LevelsMenuTests : GameTest
{
    [Fact]
    public void UnlockedLevelsLoseTheirCoversAndLockedOnesKeepThem()
    {
        PlayerPrefs.SetInt("Unlocked", 3);
        Act("tap OnPlay", "wait 1");
        // With Unlocked at 3, covers 0 to 2 are hidden, while cover 3 onward stays up to index 18,
        // the last of the 19.
        Assert.Equal(new[] { false, false, false, true }, Enumerable.Range(0, 4).Select(i => Shown($"LockedeBtn[{i}]")));
        Assert.True(Shown("LockedeBtn[18]"));
        Assert.False(Shown("loadinglevelsscren"));
    }

    // Chooses the level from the levels menu and gives the interstitials it showed.
    int Choose(string level)
    {
        // The check below needs scene 3 to be loaded by the end of the tap's single frame.
        host = new Host();
        Act("tap OnPlay", "wait 1");
        AdsManager.Instance.interstitials = 0;
        Act("tap ButtonClick " + level);
        Assert.Equal(int.Parse(level), Levelsslection.LevelSelected);
        Assert.Equal(3, Application.loadedLevel);
        return AdsManager.Instance.interstitials;
    }

    [Fact]
    public void ChoosingALevelLoadsGameplayWithItsAds()
    {
        Act("tap OnPlay", "wait 1", "tap ButtonClick 2");
        Assert.True(Shown("loadinglevelsscren"));
        // Level 2 shows the loading screen instead: the tap's frame plus 39 more leave the levels
        // menu in place, and the 40th loads gameplay.
        Frames(39);
        Assert.Equal(2, Application.loadedLevel);
        Frames(1);
        Assert.Equal(3, Application.loadedLevel);
        // Build prints the load line first, so the banner was hidden in the frame just before
        // scene 3 was built.
        Assert.Contains("ad: banner hidden\nscene 3 loaded", Printed);

        // Interstitials per level chosen: none for 4, one each for 8 and 15, and none for 7 once
        // Removeads is 1.
        Assert.Equal(0, Choose("4"));
        Assert.Equal(1, Choose("8"));
        Assert.Equal(1, Choose("15"));
        PlayerPrefs.SetInt("Removeads", 1);
        Assert.Equal(0, Choose("7"));
    }

    [Fact]
    public void BackReturnsToTheMainMenuWithTheTopBanner()
    {
        Act("tap OnPlay", "wait 1");
        Time.timeScale = 0f;
        Act("tap bckbtnlvl");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(AdsManager.Instance.bannerShown);
    }

    [Fact]
    public void BackKeyShowsTheExitAdOnceThenQuits()
    {
        Act("tap OnPlay", "wait 1", "key Escape");
        // The StartApp stub shows a ready exit ad only once and returns false after that, so the
        // second Escape ends in quitting.
        Assert.Contains("ad: exit ad shown", Printed);
        Assert.False(Engine.Quit);
        Act("key Escape");
        Assert.True(Engine.Quit);
    }
}
