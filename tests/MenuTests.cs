/*
 * Each test starts the menu with Game.Launch, optionally on a prefs file that persists between
 * launches, then clicks, keys and runs frames while checking prefs, audio, printed service calls
 * and the GUI. Sign-in timing is counted in frames at 50 a second. Scene changes are printed as
 * "scene N".
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

// The main menu at 1080 x 1920: achievements (50, 80), leaderboard (50, 430), play (100, 1000),
// settings (400, 1000), sound (650, 1000), exit (900, 1000).
public class MenuTests
{
    [Fact]
    public void FirstLaunchStoresTheDefaultsAndALaterLaunchKeepsWhatIsStored()
    {
        // A fresh temporary file means no earlier run's prefs are present, so the first launch
        // must write the defaults. Relaunching on the same file shows that the sound toggle
        // persists.
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
        Launch(file);
        Assert.Equal(new[] { 500, 1, -1, 2, 1, 1 }, new[] { Pref("score"), Pref("sound"), Pref("sence"), Pref("controls"), Pref("ads"), Pref("prize") });
        Run("click 650 1000");
        Launch(file);
        Assert.Equal(0, Pref("sound"));
        Assert.Equal(0, AudioListener.volume);
        File.Delete(file);
    }

    /// <summary>
    /// Launch prints the service activation, the first sign-in and "notcool" in that order. 110
    /// frames passes 2 seconds, giving one retry. The next retry is at 32 seconds (1600 frames), so
    /// none comes by frame 1510 and one comes by frame 1710. On the settings screen, no sign-in
    /// happens in 1600 frames.
    /// </summary>
    [Fact]
    public void SignInAtStartThenAfterTwoSecondsAndEveryThirtyOnTheMainScreen()
    {
        Assert.Contains("playgames: activate\nsocial: sign-in\nnotcool", Launch());
        Assert.Equal(1, Count(Run("frames 110"), "social: sign-in"));
        Assert.Equal(0, Count(Run("frames 1400"), "social: sign-in"));
        Assert.Equal(1, Count(Run("frames 200"), "social: sign-in"));
        Run("click 400 1000");
        Assert.Equal(0, Count(Run("frames 1600"), "social: sign-in"));
    }

    [Fact]
    public void AchievementsAndLeaderboardButtons()
    {
        Launch();
        Assert.Contains("social: achievements", Run("click 50 80"));
        Assert.Contains("social: leaderboard", Run("click 50 430"));
    }

    /// <summary>
    /// A stored lastlevel of 7 overrides level 1, and the loaded level index becomes 7.
    /// </summary>
    [Fact]
    public void PlayLoadsLevelOneOrTheLastLevel()
    {
        Launch();
        Assert.Contains("scene 1", Run("click 100 1000"));
        Launch();
        PlayerPrefs.SetInt("lastlevel", 7);
        Assert.Contains("scene 7", Run("click 100 1000"));
        Assert.Equal(7, Application.loadedLevel);
    }

    /// <summary>
    /// The controls row sets 2, 1 or 0 from left to right, and the lower row sets sensitivity. Both
    /// the back button and escape return from settings to the menu without quitting.
    /// </summary>
    [Fact]
    public void SettingsChooseControlsAndSensitivityAndGoBack()
    {
        Launch();
        Assert.Contains("\"CONTROLS\"", Run("click 400 1000", "gui"));
        Run("click 500 400");
        Assert.Equal(1, Pref("controls"));
        Run("click 850 400");
        Assert.Equal(0, Pref("controls"));
        Run("click 100 400");
        Assert.Equal(2, Pref("controls"));
        Run("click 500 1700");
        Assert.Equal(0, Pref("sence"));
        Run("click 950 1700");
        Assert.Equal(1, Pref("sence"));
        Assert.Contains("Button play", Run("click 50 50", "frames 1", "gui"));
        Assert.DoesNotContain("quit", Run("click 400 1000", "key escape"));
        Assert.Contains("Button play", Run("gui"));
    }

    [Fact]
    public void SoundTurnsOffAndOn()
    {
        Launch();
        Run("click 650 1000");
        Assert.Equal(0, Pref("sound"));
        Assert.Equal(0, AudioListener.volume);
        Assert.Contains("Button nosound", Run("gui"));
        Run("click 650 1000");
        Assert.Equal(1, Pref("sound"));
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void ExitAndEscapeQuit()
    {
        Launch();
        Assert.Contains("quit", Run("click 900 1000"));
        Assert.False(Application.isPlaying);
        Launch();
        Assert.Contains("quit", Run("key escape"));
    }

    /// <summary>
    /// Watching the ad adds 1000 coins and clears "prize". Reloading scene 0 keeps the button
    /// hidden because the pref stays 0.
    /// </summary>
    [Fact]
    public void TheRewardButtonPaysAfterTheAdThenGoes()
    {
        Launch();
        Assert.Contains("ads: show rewardedVideo", Run("mouse prize"));
        Assert.Equal(1500, Pref("score"));
        Assert.Equal(0, Pref("prize"));
        Assert.False(Active("prize"));
        Engine.Load(0);
        Run("frames 1");
        Assert.False(Active("prize"));
    }

    /// <summary>
    /// Five launches sample the push. Each component is a whole number from -5 to 4, and at least
    /// one launch moves the ball.
    /// </summary>
    [Fact]
    public void TheMenuBallGetsARandomPushAndTheCoinsShow()
    {
        Vector2[] pushes = Enumerable.Range(0, 5).Select(i => { Launch(); return Get<Rigidbody2D>("ball").velocity; }).ToArray();
        Assert.All(pushes, v => { Assert.InRange(v.x, -5, 4); Assert.InRange(v.y, -5, 4); Assert.Equal(Math.Round(v.x), v.x); });
        Assert.Contains(pushes, v => v.x != 0 || v.y != 0);
        Run("frames 50");
        Assert.Equal(1.02 * pushes[4].y, Get<Transform>("ball").position.y, 3);
        Assert.Contains("Label \"500$\"", Run("gui"));
    }
}
