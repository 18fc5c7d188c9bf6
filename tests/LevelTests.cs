/*
 * Each test first calls Game.Level, which launches the game, writes the given prefs, taps play on
 * the menu and runs one frame. It then sends touches, keys, frames, hits and triggers through
 * Game.Run and checks PlayerPrefs, component fields, rotation angles and the printed lines.
 * PlayerPrefs, Time.timeScale and the loaded scene are static and outlive a test, so every test
 * starts with Level, and some call it again mid-test to restart with other prefs. Frames run at 50
 * a second: the centre objects turn 2 degrees in 50 frames.
 */
using UnityEngine;
using Xunit;
using static Game;

// A level at 1080 x 1920: the centre (pause) button (540, 870); paused: settings (50, 50), resume
// (1000, 100), play (250, 1050), exit (750, 1050); settings: controls (100 | 500 | 850, 400),
// sensitivity (100 | 500 | 950, 1650), sound (980, 80). Won or lost: play (250, 1050), exit
// (750, 1050), or (500, 1050) alone; the ad (100, 200).
public class LevelTests
{
    /// <summary>
    /// Both are looked up by name on every use, so after a scene reload they return the new scene's
    /// objects.
    /// </summary>
    static shar Ball => Get<shar>("ball");
    static maingame Controller => Get<maingame>("GameController");

    /// <summary>
    /// Level prepends "lives 3", so "lives 1" ends up stored before play. Level 1 still starts with
    /// 3 lives (4 when "ads" is 0), while level 2 keeps the stored 2. Every level starts with the
    /// ring at 267 degrees.
    /// </summary>
    [Theory]
    [InlineData(1, "lives 1", 3)]
    [InlineData(1, "ads 0", 4)]
    [InlineData(2, "lives 2", 2)]
    public void ALevelStartsWithItsLives(int level, string prefs, int lives)
    {
        Level(level, prefs);
        Assert.Equal(lives, Pref("lives"));
        Assert.Equal(267, Angle("GameController"), 3);
    }

    /// <summary>
    /// Pressing the right edge button (controls 1) turns the ring once, by 4 + 0.8 × (sence + 1)
    /// degrees: -1 gives 4, 0 gives 4.8 and 1 gives 5.6.
    /// </summary>
    [Theory]
    [InlineData(-1, 4)]
    [InlineData(0, 4.8)]
    [InlineData(1, 5.6)]
    public void SensitivitySetsTheEdgeButtonsTurnPerFrame(int sence, double turn)
    {
        Level(1, "controls 1 sence " + sence);
        Run("press 1000 1000");
        Assert.Equal(267 + turn, Angle("GameController"), 3);
    }

    /// <summary>
    /// The same upward 480-pixel swipe turns the ring +50 degrees on the right half and -50 on the
    /// left. With the default sensitivity (4 degrees a turn), the press plus 4 frames on the left
    /// button makes five turns, 267 - 20 = 247. The press at x 500 afterwards is between the
    /// buttons and does not turn the ring.
    /// </summary>
    [Fact]
    public void TheRingTurnsBySwipesByTheEdgeButtonsAndByTouch()
    {
        Level();
        Run("press 1000 1500", "move 1000 1020", "release");
        Assert.Equal(317, Angle("GameController"), 3);
        Run("press 100 1500", "move 100 1020", "release");
        Assert.Equal(267, Angle("GameController"), 3);
        Level(1, "controls 1");
        Run("press 100 1000", "frames 4", "release", "press 500 1000");
        Assert.Equal(247, Angle("GameController"), 3);
        // Under touch controls, the drag sweeps a quarter turn around the screen centre (540,
        // 960), and the ring follows by 90 degrees.
        Level(1, "controls 0");
        Run("press 1040 960", "move 540 460");
        Assert.Equal(357, Angle("GameController"), 3);
    }

    /// <summary>
    /// Escape pauses (timeScale 0) and escape again resumes at full camera volume 0.34. The resume
    /// button and the paused play button both resume. Losing focus also pauses. Exiting to the menu
    /// keeps lastlevel at 1.
    /// </summary>
    [Fact]
    public void PauseAndResumeThenExitKeepingTheLevel()
    {
        Level();
        Assert.Contains("sound pause", Run("key escape"));
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("\"PAUSED\"", Run("gui"));
        Run("key escape");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0.34f, Get<AudioSource>("camera").volume);
        foreach (string resume in new[] { "click 1000 100", "click 250 1050" })
        {
            Run("click 540 870");
            Assert.Equal(0, Time.timeScale);
            Run(resume);
            Assert.Equal(1, Time.timeScale);
        }
        Run("focus off");
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("scene menu", Run("click 750 1050"));
        Assert.Equal(1, Pref("lastlevel"));
    }

    /// <summary>
    /// The settings opened from pause write the same prefs as the menu's settings and swap the
    /// swipe hint for the touch hint at once. Escape from settings goes back to the paused screen,
    /// not to play. The final drag shows that touch control is live after resuming.
    /// </summary>
    [Fact]
    public void PauseSettingsChangeControlsWithTheirHintSensitivityAndSound()
    {
        Level();
        Assert.True(Active("hint-swipe"));
        Run("key escape", "click 50 50", "click 850 400");
        Assert.Equal(0, Pref("controls"));
        Assert.True(Active("hint-touch"));
        Assert.False(Active("hint-swipe"));
        Assert.Contains("Label \"TOUCH\" [810", Run("gui"));
        Run("click 950 1650", "click 980 80");
        Assert.Equal(1, Pref("sence"));
        Assert.Equal(0, Pref("sound"));
        Assert.Equal(0, AudioListener.volume);
        Assert.Contains("\"PAUSED\"", Run("key escape", "gui"));
        Run("key escape", "press 1040 960", "move 540 460");
        Assert.Equal(357, Angle("GameController"), 3);
    }

    /// <summary>
    /// The speed is summed as v.x + v.y, which works because both components stay positive. Level
    /// 11 keeps a higher speed band than level 1. The 2.2 ratio is 1.1 / 0.5 from the velocity set
    /// below, so rescaling keeps the direction.
    /// </summary>
    [Theory]
    [InlineData(1, 4, 4.2)]
    [InlineData(11, 4.2, 4.62)]
    public void ATapLaunchesTheBallAndItsSpeedIsKeptUp(int level, double least, double most)
    {
        Level(level);
        Assert.True(Ball.set);
        Run("click 540 300");
        Assert.False(Ball.set);
        Assert.True(Get<Rigidbody>("ball").velocity.y > 3.5f);
        Get<Rigidbody>("ball").velocity = new Vector3(0.5f, 1.1f);
        Run("frames 20");
        Vector3 v = Get<Rigidbody>("ball").velocity;
        Assert.InRange(v.x + v.y, least, most);
        Assert.Equal(2.2, v.y / v.x, 3);
    }

    /// <summary>
    /// A red brick hit leaves force at 6.96. The 50 frames then drain it by 2, which is 0.04 a
    /// frame. Force 60 falls in the third tier (45 to 74.9), shown as "x3" and by colour index 2 on
    /// the ball and ship.
    /// </summary>
    [Fact]
    public void BrickHitsRaiseTheForceWhichDrainsAndShowsInTheHud()
    {
        Level();
        Run("hit ball red");
        Assert.Equal(6.96, Ball.force, 3);
        Run("frames 50");
        Assert.Equal(4.96, Ball.force, 3);
        Ball.force = 60;
        string gui = Run("frames 1", "gui");
        Assert.Contains("Label \"x3\"", gui);
        Assert.Contains("Texture progress2 [864, 160, 107.9, 40]", gui);
        Assert.Equal(Ball.colors[2], Get<SpriteRenderer>("ball").color);
        Assert.Equal(Ball.colors[2], Get<SpriteRenderer>("ship").color);
        Assert.Equal(0.74, Get<Transform>("ship").localScale.x, 3);
    }

    /// <summary>
    /// Escape pauses first, so force does not drain between checks. The tiers change at 20, 45 and
    /// 75. The final check shows force is capped: 150 is stored back as 100.
    /// </summary>
    [Fact]
    public void StrikeTiersChangeAtTheirEdges()
    {
        Level();
        Run("key escape");
        foreach ((float force, int tier) in new[] { (19.9f, 0), (20f, 1), (44.9f, 1), (45f, 2), (74.9f, 2), (75f, 3), (150f, 3) })
        {
            Ball.force = force;
            Run("frames 1");
            Assert.Equal(tier, Ball.strikeforce);
            Assert.Equal(Ball.colors[tier], Get<SpriteRenderer>("ball").color);
        }
        Assert.Equal(100, Ball.force);
    }

    /// <summary>
    /// At default force, a blue brick takes one hit and stays. At force 80 (tier 3), a second hit
    /// adds 40 to the score (500 to 540) and takes the count to 5, with blue still there on 2 hits.
    /// The flaming ball then destroys red with a wall sound and an explosion, takes the count to 4,
    /// and adds no score.
    /// </summary>
    [Fact]
    public void BricksLoseHitsByStrikeForceAndTheFireBallBurnsThem()
    {
        Level();
        Run("hit ball blue");
        Assert.Equal(1, Get<brick>("blue").hit);
        Ball.force = 80;
        Run("frames 1", "hit ball blue");
        Assert.Equal(540, Pref("score"));
        Assert.Equal(5, Controller.bricks);
        Assert.Equal(2, Get<brick>("blue").hit);
        Assert.Contains("sound wall", Run("trigger doge1 bonus1", "hit ball red"));
        Assert.Equal(540, Pref("score"));
        Assert.Equal(4, Controller.bricks);
        Assert.True(Active("particlesexplose(Clone)"));
    }

    /// <summary>
    /// The bomb removes red along with its whole group: three tagged bricks remain, the counter
    /// matches them exactly, the score is unchanged and the bomb is used up. With fire and bomb
    /// together, one blue hit clears all the rest.
    /// </summary>
    [Fact]
    public void TheBombTakesItsWholeGroupAndEachBrickCountsOnce()
    {
        Level();
        Run("trigger doge1 bonus8");
        Assert.Equal("bomb", Get<SpriteRenderer>("ball").sprite.name);
        Run("hit ball red");
        Assert.False(Active("red"));
        Assert.Equal(3, GameObject.FindGameObjectsWithTag("brick").Length);
        Assert.Equal(3, Controller.bricks);
        Assert.Equal(500, Pref("score"));
        Assert.False(Ball.bomb);
        Assert.Equal("ball", Get<SpriteRenderer>("ball").sprite.name);
        Run("trigger doge1 bonus1");
        Ball.bomb = true;
        Run("hit ball blue");
        Assert.Equal(0, Controller.bricks);
    }

    /// <summary>
    /// bonus2 grows a paddle before the ball is launched, and 150 frames lets the ball fall out.
    /// The loss resets the ball to rest at y -4 with force 1, costs one life, and restores every
    /// paddle to width 2 with growing off.
    /// </summary>
    [Fact]
    public void ALostBallCostsALifeAndRegrowsThePaddles()
    {
        Level();
        Run("trigger doge1 bonus2", "click 540 300");
        Assert.Contains("sound lost", Run("frames 150"));
        Assert.Equal(2, Pref("lives"));
        Assert.True(Ball.set);
        Assert.Equal(1, Ball.force);
        Assert.Equal(-4, Get<Transform>("ball").position.y, 3);
        Assert.Equal(2, Get<Transform>("doge2").localScale.x, 3);
        Assert.False(Get<doge>("doge3").grow);
    }

    /// <summary>
    /// Each trigger sends a bonus into a paddle. Bonus 0 adds 10 to the score. Bonus 2 widens doge3
    /// to 2.6. Bonus 3 resets all three paddles to 2 × 1, whichever paddle catches it. The skull
    /// costs a life, puts the ball back at rest and turns the ring 60 degrees (267 to 327). Bonus
    /// 10 sets time to 1.2 and bonus 6 sets it to 0.7. Bonus 9 wins the level outright.
    /// </summary>
    [Fact]
    public void EachBonusCaughtByAPaddleTakesEffect()
    {
        Level();
        Assert.Contains("sound coin", Run("trigger doge1 bonus0"));
        Assert.Equal(510, Pref("score"));
        Assert.False(Active("bonus0"));
        Run("trigger doge1 bonus1");
        Assert.True(Ball.flaming);
        Assert.True(Active("particlesfire"));
        Run("trigger doge1 bonus2");
        Assert.Equal(2.6, Get<Transform>("doge3").localScale.x, 3);
        Run("trigger doge2 bonus3");
        foreach (string paddle in new[] { "doge1", "doge2", "doge3" })
        {
            Assert.Equal(2, Get<Transform>(paddle).localScale.x, 3);
            Assert.Equal(1, Get<Transform>(paddle).localScale.y, 3);
        }
        Run("click 540 300");
        Assert.Contains("sound skull", Run("trigger doge1 bonus4"));
        Assert.Equal(2, Pref("lives"));
        Assert.True(Ball.set);
        Assert.Equal(327, Angle("GameController"), 3);
        Run("trigger doge1 bonus5");
        Assert.True(Get<defencetimer>("defence").activated);
        Run("trigger doge1 bonus7");
        Assert.Equal(3, Pref("lives"));
        Run("trigger doge1 bonus8");
        Assert.True(Ball.bomb);
        Run("trigger doge1 bonus10");
        Assert.Equal(1.2f, Time.timeScale);
        Run("trigger doge1 bonus6");
        Assert.Equal(0.7f, Time.timeScale);
        Assert.Contains("\"Level 1 complete!", Run("trigger doge1 bonus9", "gui"));
    }

    /// <summary>
    /// With "shar" at 2, the skull is ignored: no sound and no life lost.
    /// </summary>
    [Fact]
    public void TheSkullDoesNothingUnlessExactlyOneBallIsInPlay()
    {
        Level();
        PlayerPrefs.SetInt("shar", 2);
        Assert.DoesNotContain("sound skull", Run("trigger doge1 bonus4"));
        Assert.Equal(3, Pref("lives"));
    }

    /// <summary>
    /// 480 frames is 9.6 seconds and the shield is still solid. By 520 frames (10.4 seconds) it is
    /// hidden, and a ball hit makes no contact.
    /// </summary>
    [Fact]
    public void TheShieldHoldsForTenSeconds()
    {
        Level();
        Assert.False(Get<Collider>("defence").enabled);
        Run("trigger doge1 bonus5");
        Assert.True(Get<SpriteRenderer>("defence").enabled);
        Assert.Contains("sound wall", Run("hit ball defence"));
        Run("frames 480");
        Assert.True(Get<Collider>("defence").enabled);
        Run("frames 40");
        Assert.False(Get<SpriteRenderer>("defence").enabled);
        Assert.Contains("no contact", Run("hit ball defence"));
    }

    /// <summary>
    /// The bomb clears red's group, and the fire ball's two blue hits leave one brick. The next hit
    /// wins. A win posts the score, shows a video ad, and makes no achievement progress on level 1.
    /// The win also stores the record and offers play on to scene 2, saving 2 as lastlevel.
    /// </summary>
    [Fact]
    public void BreakingTheLastBrickWinsAndPlayGoesToTheNextLevel()
    {
        Level();
        Run("trigger doge1 bonus8", "hit ball red", "trigger doge1 bonus1", "hit ball blue", "hit ball blue");
        string output = Run("hit ball blue");
        Assert.Contains("sound win", output);
        Assert.Contains("social: score 500 to LEADERBOARD_ID", output);
        Assert.Contains("ads: show video", output);
        Assert.DoesNotContain("social: progress", output);
        Assert.Equal(500, Pref("record"));
        Assert.Contains("\"Level 1 complete!\\n+0$\"", Run("gui"));
        Assert.Contains("scene 2", Run("click 250 1050"));
        Assert.Equal(2, Pref("lastlevel"));
    }

    /// <summary>
    /// An ad follows levels divisible by 3 (3 and 45, but not 2 or 5). An achievement whose id
    /// carries the level follows levels divisible by 5. When achievement is null, the Contains
    /// check on "" always passes.
    /// </summary>
    [Theory]
    [InlineData(2, false, null)]
    [InlineData(3, true, null)]
    [InlineData(5, false, "ACHIEVEMENT_LEVEL_5_ID")]
    [InlineData(45, true, "ACHIEVEMENT_LEVEL_45_ID")]
    public void AWinShowsAnAdAfterEveryThirdLevelAndAnAchievementOnEveryFifth(int level, bool ad, string achievement)
    {
        Level(level);
        string output = Run("trigger doge1 bonus9");
        Assert.Equal(ad, output.Contains("ads: show video"));
        Assert.Equal(achievement != null, output.Contains("social: progress"));
        Assert.Contains(achievement ?? "", output);
    }

    /// <summary>
    /// Exiting from the level 4 win menu still stores 5 as lastlevel. Level 45 shows GAME COMPLETE
    /// with a single centre button, which returns to the menu and resets lastlevel to 0.
    /// </summary>
    [Fact]
    public void TheWinMenuExitKeepsTheNextLevelAndLevel45CompletesTheGame()
    {
        Level(4);
        Assert.Contains("scene menu", Run("trigger doge1 bonus9", "click 750 1050"));
        Assert.Equal(5, Pref("lastlevel"));
        Level(45);
        string gui = Run("trigger doge1 bonus9", "gui");
        Assert.Contains("\"GAME\\nCOMPLETE!\"", gui);
        Assert.DoesNotContain("Button play", gui);
        Assert.Contains("scene menu", Run("click 500 1050"));
        Assert.Equal(0, Pref("lastlevel"));
    }

    /// <summary>
    /// After the same steps leave one brick, it still stands at 990 frames (19.8 seconds) and falls
    /// within the next 20, bringing the win.
    /// </summary>
    [Fact]
    public void TheLastBrickFallsByItselfAfterTwentySeconds()
    {
        Level();
        Run("trigger doge1 bonus8", "hit ball red", "trigger doge1 bonus1", "hit ball blue", "hit ball blue", "frames 990");
        Assert.Equal(1, Controller.bricks);
        Assert.Contains("sound win", Run("frames 20"));
        Assert.True(Controller.win);
    }

    /// <summary>
    /// With no bricks and no lives in the same frame, game over is chosen and the win is skipped.
    /// </summary>
    [Fact]
    public void GameOverComesBeforeAWinWhenTheLastLifeAndBrickGoTogether()
    {
        Level();
        Controller.bricks = 0;
        PlayerPrefs.SetInt("lives", 0);
        string output = Run("frames 1", "gui");
        Assert.Contains("sound gameover", output);
        Assert.DoesNotContain("sound win", output);
        Assert.Contains("\"GAME\\nOVER\"", output);
    }

    /// <summary>
    /// Each round launches the ball and lets it fall. The third loss plays only the game-over
    /// sound, once. The ad button pays for a restart with 3 lives. The play button also restarts
    /// with 3 lives, at the cost of 500 coins (500 to 0). With no coins, the 500 offer is gone and
    /// the lone centre button exits, resetting lastlevel.
    /// </summary>
    [Fact]
    public void AfterTheLastLifeTheLevelRestartsAfterAnAdOrFor500OrExits()
    {
        Level();
        string output = "";
        for (int i = 0; i < 3; i++) output = Run("click 540 300", "frames 150");
        Assert.Equal(1, Count(output, "sound gameover"));
        Assert.DoesNotContain("sound lost", output);
        Assert.Contains("-500$", Run("gui"));
        output = Run("click 100 200", "frames 1");
        Assert.Contains("ads: show rewardedVideo", output);
        Assert.Contains("scene 1", output);
        Assert.Equal(3, Pref("lives"));
        PlayerPrefs.SetInt("lives", 0);
        Assert.Contains("scene 1", Run("frames 1", "click 250 1050", "frames 1"));
        Assert.Equal(0, Pref("score"));
        Assert.Equal(3, Pref("lives"));
        PlayerPrefs.SetInt("lives", 0);
        Assert.DoesNotContain("-500$", Run("frames 1", "gui"));
        Assert.Contains("scene menu", Run("click 500 1050"));
        Assert.Equal(0, Pref("lastlevel"));
    }

    /// <summary>
    /// The black-hole countdown reads 6 after 100 frames.
    /// </summary>
    [Fact]
    public void TheHudShowsCoinsLevelHeartsAndTheBlackHoleCountdown()
    {
        Level(7);
        string gui = Run("gui");
        Assert.Contains("Label \"500$\"", gui);
        Assert.Contains("Label \"LEVEL 7\"", gui);
        Assert.Equal(3, Count(gui, "Label heart"));
        Assert.Contains("Label \"6\"", Run("trigger doge1 bonus6", "frames 100", "gui"));
    }

    /// <summary>
    /// The slowdown overrides the earlier speed-up. Eight scaled seconds at 0.7 take about 571
    /// frames at 50 a second, so 560 frames is too soon and 580 is enough. After that the
    /// speed-up's 1.2 returns, not 1.
    /// </summary>
    [Fact]
    public void TheBlackHoleSlowsTimeForEightUnitsThenTheSpeedUpHolds()
    {
        Level();
        Run("trigger doge1 bonus10", "trigger doge2 bonus6");
        Assert.Equal(0.7f, Time.timeScale);
        Run("frames 560");
        Assert.Equal(0.7f, Time.timeScale);
        Run("frames 20");
        Assert.Equal(1.2f, Time.timeScale);
    }

    /// <summary>
    /// 50 frames is one second, so the centre objects turn 2 degrees. They do not move while
    /// paused.
    /// </summary>
    [Fact]
    public void TheCentreObjectsTurnTwoDegreesASecondWhileTheGameRuns()
    {
        Level();
        double start = Angle("centre");
        Run("frames 50");
        Assert.Equal(start + 2, Angle("centre"), 3);
        Run("key escape", "frames 50");
        Assert.Equal(start + 2, Angle("centre"), 3);
    }
}
