/*
 * Plays the game through the Player: each test starts from the main menu, sends click, tap, key
 * and wait commands with Do, and reads back the scene, active objects, UI texts, player prefs, ad
 * counters, printed output and audio shots through the PlayerTest helpers. The base constructor
 * reboots the Player and zeroes the ad counts and static flags first, so counts such as
 * ShowAds.interstitials start at zero in every test. Level tests mostly begin with StartLevel or
 * Win, which open Level1.1 with its description closed. Tests run one at a time because the Player
 * and these statics are shared.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// One test for each thing the game does, played through the Player's scenes and commands.
public class PlayTests : PlayerTest
{
    [Fact]
    public void MenuSettingsAreStoredAndTheMusicFollowsThem()
    {
        // The defaults are read right after boot, before any input; the short wait after changing
        // MusicOn lets the menu react to the stored value.
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
        Assert.True(Active("MenuMusic"));
        PlayerPrefs.SetString("MusicOn", "False");
        Do("wait 0.02");
        Assert.False(Active("MenuMusic"));
    }

    [Theory]
    [InlineData("MainMenu.Play")]
    [InlineData("quitPanelScript.Play")]
    public void PlayLoadsLevelSelection(string button)
    {
        // Both the main menu's Play and the quit panel's Play are expected to reach the same
        // scene.
        Do("click " + button);
        Assert.Equal("LevelSelection", Scene);
    }

    [Fact]
    public void MenuSoundAndMusicStartAndStopTheMenuAudio()
    {
        AudioSource audio = Find("MainMenu").GetComponent<AudioSource>();
        Do("click SoundOn");
        Assert.True(audio.isPlaying);
        Do("click SoundOff");
        Assert.False(audio.isPlaying);
        Do("click MusicOn");
        Assert.True(audio.isPlaying);
        Do("click MusicOff");
        Assert.False(audio.isPlaying);
    }

    [Fact]
    public void MuteSetsTheVolumeSwapsTheButtonsAndIsKept()
    {
        // Setting the volume back to 1 by hand and waiting checks that the mute is applied again
        // and not only once at the click.
        Do("click audiolistenerMUTe");
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(Active("SoundOffButton"));
        Assert.False(Active("SoundOnButton"));
        AudioListener.volume = 1f;
        Do("wait 0.02");
        Assert.Equal(0f, AudioListener.volume);
        Do("click audiolistenerON");
        Assert.Equal(1f, AudioListener.volume);
        Assert.True(Active("SoundOnButton"));
        Assert.Equal(0, PlayerPrefs.GetInt("checksound"));
    }

    [Fact]
    public void ShareAndRateOpenTheStorePages()
    {
        Do("click share", "click OnRateClick", "click RateUs", "click OnShareClick");
        string[] lines = output.ToString().Split(Environment.NewLine);
        Assert.StartsWith("open URL: https://play.google.com/store/apps/developer?id=", lines[1]);
        Assert.StartsWith("open URL: https://play.google.com/store/apps/details?id=", lines[2]);
        Assert.Equal(lines[2], lines[3]);
        Assert.Equal("share: Let's Compete in Shooting " + lines[2].Substring(10), lines[4]);
    }

    [Fact]
    public void EscapeOpensTheQuitPanelAndItsButtonsAnswer()
    {
        // The one banner comes from boot alone, and the Escape is expected to show one
        // interstitial.
        Assert.Equal(1, ShowAds.banners);
        Do("key Escape");
        Assert.True(Active("QuitPanel"));
        Assert.False(Active("PlayButton") || Active("Title"));
        Assert.Equal(1, ShowAds.interstitials);
        Do("click clickYes");
        Assert.True(MainMenu.isQuit);
        Do("click clickNo");
        Assert.False(MainMenu.isQuit || Active("QuitPanel"));
        Do("key Escape", "click dontExitGame");
        Assert.False(Active("QuitPanel") || Active("QuitPanelScript panel"));
        Assert.True(Active("PlayButton") && Active("Title"));
        // Once the panel is closed, Player.Run is expected to return false for exitGame.
        Assert.False(Player.Run("click exitGame"));
    }

    [Fact]
    public void LockLevelsWipesThePrefsAndLocksLevelsTwoToFour()
    {
        // With levelReached at 3, reloading the menu is expected to leave only the two settings
        // and the three level locks, in this order, so levelReached itself is gone.
        PlayerPrefs.SetInt("levelReached", 3);
        PlayerLoop.Load("MainMenu");
        Do("wait 0.02");
        Assert.Equal("MusicOn=True SoundOn=True level1:2=0 level1:3=0 level1:4=0", string.Join(" ", PlayerPrefs.entries.Select(e => e.Key + "=" + e.Value)));
    }

    [Fact]
    public void LevelSelectionLoadsTheNamedScenes()
    {
        Do("click MainMenu.Play", "click Select Level1.3");
        Assert.Equal("Level1.3", Scene);
        // Each wait of 6.1 seconds lets the six-second countdown of the timed level open its panel
        // before that panel's button is clicked.
        Do("wait 6.1", "click levelSlection Level1.4");
        Assert.Equal("Level1.4", Scene);
        Do("wait 6.1", "click levelSlection Level1.5");
        Assert.Equal("Level1.5", Scene);
        Do("wait 6.1", "click selectLevel LevelSelection");
        Assert.Equal("LevelSelection", Scene);
        // Four scene loads in a row still show only one interstitial.
        Assert.Equal(1, ShowAds.interstitials);
        Do("click loadSelectedLevel Level1.2");
        Assert.Equal("Level1.2", Scene);
    }

    [Theory]
    [InlineData("selectOption Level1.2", "Level1.2", 1)]
    [InlineData("optionSelection.NextLevel", "LevelSelection", 0)]
    public void TheCongratulationsOptionsLoadTheirScene(string click, string scene, int ads)
    {
        Win();
        Do("click " + click);
        Assert.Equal(scene, Scene);
        Assert.Equal(ads, PlayerPrefs.GetInt("ads"));
    }

    [Fact]
    public void TheLevelStartsFrozenAndPlaysTheSevenVoiceCues()
    {
        Do("click MainMenu.Play", "click loadSelectedLevel Level1.1");
        GameManager game = Find("Main Camera").GetComponent<GameManager>();
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(64, game.texPause.normal.background.width);
        Assert.Equal(102f, GameManager.currentHealth);
        // The 19.1-second wait covers all seven cues, which must reach the camera's AudioSource in
        // this order.
        Do("click clickCross", "wait 19.1");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Active("DescriptionPanel"));
        Assert.Equal("circleBackSound ctAffirmSound allQuietSound anyoneSeeAnythingSound nothingHappeningOverHereSound ctEnemysSound theresTooManyOfThemSound",
            string.Join(" ", Find("Main Camera").GetComponent<AudioSource>().shots.Select(c => c.name)));
    }

    [Fact]
    public void AShotKillsTheEnemyAheadAndScores()
    {
        StartLevel();
        // With the camera left at the origin, the fire tap hits Rocket enemy: it plays both hit
        // and death animations, scores 10, and is gone 1.04 seconds later.
        Do(fire);
        Animation enemy = Find("Rocket enemy").GetComponent<Animation>();
        Assert.True(enemy.IsPlaying("StandingGetHit") && enemy.IsPlaying("daying"));
        Assert.Contains("Score : 10", GUI.labels);
        Assert.Equal("FireSound", Find("One shot audio").GetComponent<AudioSource>().clip.name);
        Do("wait 0.02");
        Assert.True(Find("MuzzleFlash").GetComponent<Renderer>().enabled);
        Do("wait 1.02");
        Assert.Null(Find("Rocket enemy"));
    }

    [Fact]
    public void TheRoofTakesAnImpactAndTheTowerRings()
    {
        StartLevel();
        // Aim moves the camera sideways so the ray misses the enemies; at x 10 the shot leaves an
        // impact that lasts under 1.02 seconds, and at x -10 two shots give only one metal sound.
        Aim(10f);
        Do(fire);
        Assert.NotNull(Find("ImpactEffect(Clone)"));
        Do("wait 1.02");
        Assert.Null(Find("ImpactEffect(Clone)"));
        Aim(-10f);
        Do(fire, fire);
        Assert.Equal(1, Shots("metalSound"));
    }

    [Fact]
    public void TheThirtiethShotReloadsAndBlocksFireAndScope()
    {
        StartLevel();
        // At x 100 no shot hits anything, so the thirty shots only use up ammo.
        Aim(100f);
        for (int i = 0; i < 30; i++)
            Do(fire, "wait 0.1");
        Assert.True(Find("Gun").GetComponent<Animation>().IsPlaying("Reload"));
        // The shell count staying at 30 shows the fire during the reload was refused, and the
        // field of view staying at 40 shows the scope was too; 4 seconds after the thirtieth shot
        // firing works again.
        Do(scope, "wait 2.9", fire);
        Assert.Equal(30, Shots("shellSound"));
        Assert.Equal(40f, Find("Main Camera").GetComponent<Camera>().fieldOfView);
        Do("wait 1.1", fire);
        Assert.Equal(31, Shots("shellSound"));
    }

    [Fact]
    public void TheScopeButtonTogglesTheSniperView()
    {
        StartLevel();
        Camera camera = Find("Main Camera").GetComponent<Camera>();
        Do(scope, "wait 0.02");
        // 10 is the zoomed sniper view and 40 the normal one.
        Assert.Equal(10f, camera.fieldOfView);
        Do(scope, "wait 0.02");
        Assert.Equal(40f, camera.fieldOfView);
    }

    [Fact]
    public void WhenTimeRunsOutTheGameOverPanelShowsKillsAndCash()
    {
        StartLevel();
        // The timer starts at 60: TimeLeft is 50 after 10 seconds and 0 after 60, and the panel
        // reports the one kill as "1" and 10 cash.
        Do(fire, "wait 10");
        Assert.Equal("50", Text("TimeLeft"));
        Do("wait 50");
        Assert.Equal("0", Text("TimeLeft"));
        Assert.True(Active("GameOverPanel"));
        Assert.Equal("1 10", Text("GameOver kills") + " " + Text("GameOver cash"));
        Assert.Equal(0f, Time.timeScale);
        // The pause panel is expected to be destroyed, not just hidden, once the game is over.
        Assert.Null(Find("PausePanel"));
    }

    [Theory]
    [InlineData(0, 2)]
    [InlineData(4, 4)]
    public void KillingAllThreeWinsTheLevel(int reached, int kept)
    {
        PlayerPrefs.SetInt("levelReached", reached);
        Win();
        Do("wait 0.1");
        Assert.True(Active("CongratulationsPanel"));
        Assert.Equal("3 30", Text("Congratulations kills") + " " + Text("Congratulations cash"));
        Assert.Equal(kept, PlayerPrefs.GetInt("levelReached"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(1, ShowAds.interstitials);
    }

    [Fact]
    public void ThePauseButtonFreezesTheGameUntilResumed()
    {
        StartLevel();
        Do(pause, "wait 1");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Active("PausePanel"));
        // TimeLeft is expected to stay at 60 through a paused second.
        Assert.Equal("60", Text("TimeLeft"));
        Assert.Equal(1, ShowAds.interstitials);
        Do("click resumeGame");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Active("PausePanel"));
    }

    [Fact]
    public void RocketsExplodeAndTakeHealthUntilDeath()
    {
        StartLevel();
        // A rocket has exploded by 5.1 seconds, and a health of 900 is used up within 51.1 seconds
        // when nothing is shot.
        Do("wait 5.1");
        Assert.True(Find("Explosion").GetComponent<ParticleSystem>().isPlaying);
        Assert.Equal(900, GameManager.MAX_HEALTH);
        Do("wait 46");
        Assert.True(Active("GameOverPanel"));
        Assert.Equal("0 0", Text("GameOver kills") + " " + Text("GameOver cash"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(1, ShowAds.interstitials);
    }

    [Fact]
    public void ShakeStartsTheHeadbobberOneCallInThree()
    {
        GameManager game = StartLevel();
        // With the seed fixed at 7, 300 calls, each after the script is disabled, are expected to
        // start it 70 to 130 times, around the 100 of one in three.
        UnityEngine.Random.InitState(7);
        int started = 0;
        for (int i = 0; i < 300; i++)
        {
            game.script.enabled = false;
            game.shake();
            started += game.script.enabled ? 1 : 0;
        }
        Assert.InRange(started, 70, 130);
        // Calls shake until it starts the script, then checks that the camera height has moved.
        while (!game.script.enabled)
            game.shake();
        Do("wait 0.1");
        Assert.NotEqual(0f, Find("Main Camera").transform.position.y);
    }

    [Fact]
    public void NextLevelRaisesProgressAndReturnsToLevelSelection()
    {
        // Level1.2's NextLevel is expected to raise levelReached to 3.
        Do("click MainMenu.Play", "click Select Level1.2", "wait 6.1", "click NextLevel");
        Assert.Equal(3, PlayerPrefs.GetInt("levelReached"));
        Assert.Equal("LevelSelection", Scene);
    }

    [Fact]
    public void TimedLevelsCountSixSecondsDownThenOpenTheirPanel()
    {
        Do("click MainMenu.Play");
        foreach (string level in new[] { "Level1.2", "Level1.3", "Level1.4", "Level1.5" })
        {
            // For each level, 3 seconds in the countdown shows 3; at 6 it shows 0 with Panel open
            // and time frozen, and selectLevel returns to LevelSelection for the next level.
            Do("click Select " + level, "wait 3");
            Assert.Equal("3", Text("Countdown"));
            Do("wait 3");
            Assert.Equal("0", Text("Countdown"));
            Assert.True(Active("Panel"));
            Assert.Equal(0f, Time.timeScale);
            Do("click selectLevel LevelSelection");
        }
    }

    [Fact]
    public void TheTimerCountsMinutesAndSecondsDown()
    {
        StartLevel();
        // Minutes and Seconds are two texts, "6" and ":59", joined here; after 59.1 more seconds
        // Minutes reads 5.
        Assert.Equal("6:59", Text("Minutes") + Text("Seconds"));
        Do(fire, "wait 1");
        Assert.Equal(":58", Text("Seconds"));
        Do("wait 58.1");
        Assert.Equal("5", Text("Minutes"));
    }

    [Fact]
    public void TheDigitalClockShowsTheLocalTime()
    {
        // Either the current or the previous minute is accepted, since the minute can change
        // between drawing the clock and this check.
        Assert.Contains(Text("DigitalClock"), new[] { DateTime.Now.AddMinutes(-1).ToString("HH:mm"), DateTime.Now.ToString("HH:mm") });
        Find("DigitalClock").GetComponent<DigitalClock>().showSeconds = true;
        Do("wait 0.02");
        Assert.Matches("^[0-2][0-9]:[0-5][0-9]:[0-5][0-9]$", Text("DigitalClock"));
    }

    [Fact]
    public void GameScriptSetsTheGameOverFlagTwoSecondsIn()
    {
        // In Level1.5 the game-over flag is expected to be set within 2.1 seconds and "GAME OVER"
        // to be printed.
        Do("click MainMenu.Play", "click Select Level1.5");
        Assert.False(GameScript.isGameOver);
        Do("wait 2.1");
        Assert.True(GameScript.isGameOver);
        Assert.Contains("GAME OVER", output.ToString());
    }

    [Fact]
    public void TheEnemiesAreDetachedFromTheirParent()
    {
        StartLevel();
        // The Enemies object is expected to be destroyed after letting Enemy2 go, so Enemy2 has no
        // parent.
        Assert.Null(Find("Enemies"));
        Assert.Null(Find("Enemy2").transform.parent);
    }
}
