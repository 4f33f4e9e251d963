/*
 * Sends trigger and collision messages from the host into the zone objects of the gameplay scene,
 * then checks what each zone shows, plays, logs or stores. The constructor plays into level 5, so
 * every test starts in gameplay with no interstitials counted. A contact with no tag comes from
 * the plane that Build adds with tag Playertest. The word enemy makes one collider tagged enemy,
 * then reuses it. A stay's seconds run as 0.02-second frames, and no stay is sent while the scale
 * is zero.
 */
using UnityEngine;
using Xunit;

public class ZoneTests : GameTest
{
    static Gamemanagermain Game => Gamemanagermain.Instance;

    public ZoneTests() => Play(5);

    [Fact]
    public void StartZoneStartsTheEngineForThePlaneOnly()
    {
        // An enemy entering leaves the throttle prompt up; only the plane's entry swaps it for the
        // engine particles and sound.
        Act("enter trigerstart enemy");
        Assert.True(Game.trotlespeedupimg.activeSelf);
        Act("enter trigerstart");
        Assert.False(Game.trotlespeedupimg.activeSelf);
        Assert.True(Game.particlesengine.activeSelf);
        Assert.Contains("sound: planeairportnear", Printed);
    }

    [Fact]
    public void PopupsZoneShowsPromptsAtStartAndThePlaneHidesThem()
    {
        // These prompts are up from the start, while the particles wait for the start zone.
        Assert.True(Game.tiltbackimgtxt.activeSelf && Game.trottlehandupsimg.activeSelf);
        Assert.False(Game.particlesengine.activeSelf);
        Act("enter trigerstart", "enter trigerpopups enemy");
        Assert.True(Game.tiltbackimgtxt.activeSelf && Game.particlesengine.activeSelf);
        Act("enter trigerpopups");
        Assert.False(Game.tiltbackimgtxt.activeSelf || Game.trottlehandupsimg.activeSelf || Game.particlesengine.activeSelf);
    }

    [Fact]
    public void SpeedSlowZoneShowsItsPromptWhileThePlaneIsInside()
    {
        Act("enter trigerforspeedslow enemy");
        Assert.False(Game.speedslowimgtxt.activeSelf);
        Act("enter trigerforspeedslow");
        Assert.True(Game.speedslowimgtxt.activeSelf && Game.particlesengine.activeSelf);
        Assert.Contains("sound: planeairportnear", Printed);
        // Leaving checks the tag too: only the plane's exit hides the prompt.
        Act("exit trigerforspeedslow enemy");
        Assert.True(Game.speedslowimgtxt.activeSelf);
        Act("exit trigerforspeedslow");
        Assert.False(Game.speedslowimgtxt.activeSelf);
    }

    [Fact]
    public void WaypointTextShowsForAnyoneAndHidesWhenThePlaneLeaves()
    {
        // Unlike the other zones, this one shows its text when an enemy enters as well.
        Act("enter trigerrhitt enemy");
        Assert.True(Game.hitwaypointstxt.activeSelf);
        Act("exit trigerrhitt enemy");
        Assert.True(Game.hitwaypointstxt.activeSelf);
        Act("exit trigerrhitt");
        Assert.False(Game.hitwaypointstxt.activeSelf);
    }

    [Fact]
    public void LowAltitudeWarnsAfter5SecondsAndFailsAfter30()
    {
        // 4.9 s is 245 frames, short of the 5 s warning. Adding 0.2 s gives 10 more frames, 5.1 s
        // in all, and the warning shows.
        Act("stay trigerlowalitude 4.9");
        Assert.False(Game.lowalitude.activeSelf);
        Act("stay trigerlowalitude 0.2");
        Assert.True(Game.lowalitude.activeSelf);
        Act("exit trigerlowalitude enemy");
        Assert.True(Game.lowalitude.activeSelf);
        Act("exit trigerlowalitude");
        Assert.False(Game.lowalitude.activeSelf);
        // The earlier 5.1 s plus 1250 frames of 25 s here make 30.1 s. The level fails and the
        // warning hides, and the frozen scale keeps any later frames from sending a stay.
        Act("stay trigerlowalitude 25");
        Assert.True(Game.levelfailpanel.activeSelf);
        Assert.False(Game.lowalitude.activeSelf);
        Assert.Equal(0f, Time.timeScale);
    }

    // Finishes the level in the zone and runs the 51 frames until the next level loads.
    void Finish(int level)
    {
        Levelsslection.LevelSelected = level;
        PlayerPrefs.SetInt("Unlocked", level - 1);
        // With Unlocked one below the level and the timer preset to 35 s, the single 0.02 s stay
        // frame completes the level.
        Obj("trigerlevelcomplte").GetComponent<trigerlevelcomplte>().timerlvlcomp = 35f;
        Act("stay trigerlevelcomplte 0.02");
        // The stay's frame plus these 51 reach the load of the next level, as the test below
        // counts.
        Frames(51);
    }

    [Fact]
    public void FinishZoneCompletesAfter35SecondsAndLoadsTheNextLevel()
    {
        PlayerPrefs.SetInt("Unlocked", 4);
        // 35.1 s of enemy stays, 1745 and 10 frames, do not complete the level; one plane frame
        // afterwards does.
        Act("stay trigerlevelcomplte 34.9 enemy", "stay trigerlevelcomplte 0.2 enemy");
        Assert.False(Game.levelcompletepanel.activeSelf);
        Act("stay trigerlevelcomplte 0.02");
        Assert.True(Game.levelcompletepanel.activeSelf);
        Assert.Equal(5, PlayerPrefs.GetInt("Unlocked"));
        Assert.Equal(1, AdsManager.Instance.interstitials);
        Assert.Equal(0f, Time.timeScale);
        // Counting the stay's frame, 50 frames pass at level 5. The 51st moves on to level 6,
        // leaves Unlocked at 5 and puts the scale back to 1.
        Frames(50);
        Assert.Equal(5, Levelsslection.LevelSelected);
        Frames(1);
        Assert.Equal((6, 5, 1f), (Levelsslection.LevelSelected, PlayerPrefs.GetInt("Unlocked"), Time.timeScale));

        Finish(18);
        Assert.Equal((19, 18), (Levelsslection.LevelSelected, PlayerPrefs.GetInt("Unlocked")));
        Finish(19);
        Assert.Equal((20, 19), (Levelsslection.LevelSelected, PlayerPrefs.GetInt("Unlocked")));
    }

    [Fact]
    public void SpriteZoneTurnsGreenForThePlane()
    {
        var sprite = Obj("sprite").GetComponent<SpriteRenderer>();
        // Color is a struct, so Equal compares its four channel fields.
        Assert.Equal(Color.red, sprite.color);
        Act("enter triggerrrrrrtetttstt enemy");
        Assert.Contains("sound: planeairportnear", Printed);
        Assert.Equal(Color.red, sprite.color);
        Act("enter triggerrrrrrtetttstt");
        Assert.Equal(Color.green, sprite.color);
    }

    [Fact]
    public void EnterZoneLogsThePlaneOnly()
    {
        Assert.True(Shown("Redobject"));
        Assert.False(Shown("greenobject"));
        // An enemy's enter and exit print no log line that starts with Player.
        Act("enter trigerenter enemy", "exit trigerenter enemy");
        Assert.DoesNotContain("log: Player", Printed);
        Act("enter trigerenter", "exit trigerenter");
        Assert.Contains("log: Player enter in trigger", Printed);
        Assert.Contains("log: Player exit", Printed);
    }

    [Fact]
    public void CollisionLogsThePlaneOnly()
    {
        // A hit sends OnCollisionEnter with a Collision whose gameObject is the touching object.
        Act("hit collision enemy");
        Assert.DoesNotContain("collision working", Printed);
        Act("hit collision");
        Assert.Contains("log: collision working", Printed);
    }

    [Fact]
    public void FirstEnemyContactFailsTheLevelAndLaterOnesDoNothing()
    {
        // The plane touching this zone does not fail the level. The first enemy contact does, and
        // the second adds no ad and no second sound.
        Act("enter oncollsionenterfail");
        Assert.False(Game.levelfailpanel.activeSelf);
        Act("enter oncollsionenterfail enemy", "enter oncollsionenterfail enemy");
        Assert.True(Game.levelfailpanel.activeSelf);
        Assert.Equal(1, AdsManager.Instance.interstitials);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(Printed, "sound: planeairportnear"));
    }

    [Fact]
    public void LightsRiseAfterOneSecondAndDropAfterTwo()
    {
        var timer = Obj("lightstimer").GetComponent<lightstimer>();
        // Starting from a zero timer: at 45 frames (0.9 s) the lights are 0.6, at 55 frames (1.1
        // s) they are 3, and at 105 frames (2.1 s) they are back at 0.6.
        timer.timerlight = 0f;
        Frames(45);
        Assert.All(timer.lights, l => Assert.Equal(0.6f, l.intensity));
        Frames(10);
        Assert.All(timer.lights, l => Assert.Equal(3f, l.intensity));
        Frames(50);
        Assert.All(timer.lights, l => Assert.Equal(0.6f, l.intensity));
    }

    [Fact]
    public void HideBannerKeepsTheScreenAwakeAndHidesTheBanner()
    {
        Act("tap onpause");
        Assert.True(AdsManager.Instance.bannerShown);
        // onRestart builds the gameplay scene anew, and that scene hides the banner the pause
        // showed and sets the screen never to sleep.
        Act("tap onRestart");
        Assert.False(AdsManager.Instance.bannerShown);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
    }
}
