/*
 * Checks the branches behind the play: level progress, which level buttons are unlocked, stored
 * settings, muted sound, scoring on dying enemies, best score, the two Level1.2 timers and
 * detaching children. Most tests set a pref or disable a component before the short wait that lets
 * the game react.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The rules and branches that the play rests on.
public class RuleTests : PlayerTest
{
    [Fact]
    public void ProgressOnlyRisesAndEachNextLevelReturnsWithoutIt()
    {
        // From 4, NextLevel2 and NextLevel4 keep 4; the first NextLevel5 raises it to 5 and the
        // second keeps 5, and each of the four calls loads LevelSelection once.
        PlayerPrefs.SetInt("levelReached", 4);
        new GameObject("done").AddComponent<NextLevel2>().NextLevel();
        Do("wait 0.02");
        new GameObject("done").AddComponent<NextLevel4>().NextLevel();
        Do("wait 0.02");
        Assert.Equal(4, PlayerPrefs.GetInt("levelReached"));
        new GameObject("done").AddComponent<NextLevel5>().NextLevel();
        Do("wait 0.02");
        new GameObject("done").AddComponent<NextLevel5>().NextLevel();
        Do("wait 0.02");
        Assert.Equal(5, PlayerPrefs.GetInt("levelReached"));
        Assert.Equal(4, Regex.Matches(output.ToString(), "scene loaded: LevelSelection").Count);
        // From 0, NextLevel2 and NextLevel4 set 2 and then 4 at once, with no wait.
        PlayerPrefs.SetInt("levelReached", 0);
        new GameObject("done").AddComponent<NextLevel2>().NextLevel();
        Assert.Equal(2, PlayerPrefs.GetInt("levelReached"));
        new GameObject("done").AddComponent<NextLevel4>().NextLevel();
        Assert.Equal(4, PlayerPrefs.GetInt("levelReached"));
    }

    [Fact]
    public void LevelButtonsLockPastLevelReached()
    {
        Do("click MainMenu.Play");
        levelSelector1 selector = Find("LevelSelector").GetComponent<levelSelector1>();
        // Only the buttons up to levelReached are interactable: by default just the first, and
        // with 3 the first three.
        Assert.Equal(new[] { true, false, false, false, false }, selector.levelButtons.Select(b => b.interactable));
        PlayerPrefs.SetInt("levelReached", 3);
        PlayerLoop.Load("LevelSelection");
        Do("wait 0.02");
        selector = Find("LevelSelector").GetComponent<levelSelector1>();
        Assert.Equal(new[] { true, true, true, false, false }, selector.levelButtons.Select(b => b.interactable));
    }

    [Fact]
    public void FalseMenuSettingsStay()
    {
        PlayerPrefs.SetString("MusicOn", "False");
        PlayerPrefs.SetString("SoundOn", "False");
        PlayerLoop.Load("MainMenu");
        // LockLevels is disabled so that its wipe of the prefs cannot hide whether the menu keeps
        // False.
        Find("LockLevels").GetComponent<LockLevels>().enabled = false;
        Do("wait 0.02");
        Assert.Equal("False False", PlayerPrefs.GetString("MusicOn") + " " + PlayerPrefs.GetString("SoundOn"));
        Assert.False(Active("MenuMusic"));
    }

    [Fact]
    public void WithSoundOffTheLevelIsMutedAndSilent()
    {
        Do("click MainMenu.Play");
        // SoundOn is set to False only after the menu has loaded, so the level reads it on load.
        PlayerPrefs.SetString("SoundOn", "False");
        Do("click loadSelectedLevel Level1.1", "click clickCross", fire);
        Assert.Null(Find("One shot audio"));
        Do("wait 19.1");
        Assert.False(Active("HeliAudio"));
        Assert.True(Find("Main Camera").GetComponent<AudioSource>().mute);
        Assert.Equal(0, Shots("circleBackSound") + Shots("theresTooManyOfThemSound"));
    }

    [Fact]
    public void AHitOnADyingEnemyScoresNothing()
    {
        StartLevel();
        // A second hit 0.2 seconds later lands on the dying enemy and adds nothing, so the score
        // stays 10.
        Do(fire, "wait 0.2", fire);
        Assert.Contains("Score : 10", GUI.labels);
        Do("wait 1", fire);
        Assert.True(Find("Enemy2").GetComponent<Animation>().IsPlaying("Daying_on_back"));
        Do("wait 0.2", fire);
        Assert.Contains("Score : 20", GUI.labels);
    }

    [Theory]
    [InlineData(0, 10)]
    [InlineData(20, 20)]
    public void DeathKeepsTheBestScoreOnlyWhenBeaten(int best, int kept)
    {
        StartLevel();
        PlayerPrefs.SetInt("bestScore", best);
        Do(fire);
        // A maximum health of 0 is expected to end the game within one short wait, keeping
        // bestScore at 10 only when 10 beats the stored value.
        GameManager.MAX_HEALTH = 0;
        Do("wait 0.02");
        Assert.True(Active("GameOverPanel"));
        Assert.Equal(kept, PlayerPrefs.GetInt("bestScore"));
    }

    [Theory]
    [InlineData("level2Timer")]
    [InlineData("sceneTimer")]
    public void EachTimerOfLevel12OpensThePanelAlone(string other)
    {
        Do("click MainMenu.Play", "click Select Level1.2");
        // With either timer disabled, the other one alone is expected to open Panel.
        Find(other).GetComponent<MonoBehaviour>().enabled = false;
        Do("wait 6.1");
        Assert.True(Active("Panel"));
    }

    [Fact]
    public void UnderAParentTheChildrenMoveUpOneLevel()
    {
        GameObject root = new GameObject("root"), middle = new GameObject("middle"), child = new GameObject("child");
        middle.transform.parent = root.transform;
        child.transform.parent = middle.transform;
        // On middle, the component moves child up to root and then destroys middle.
        middle.AddComponent<DetachChildrenAndDestroy>();
        Do("wait 0.02");
        Assert.Same(root.transform, child.transform.parent);
        Assert.Null(Find("middle"));
    }
}
