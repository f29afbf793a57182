using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the Player afresh at MainMenu and gives input as its commands do.
public abstract class PlayerTest
{
    protected const string fire = "tap 1780 225", scope = "tap 1831 578", pause = "tap 1850 892";
    protected readonly StringWriter output = new StringWriter();

    protected PlayerTest()
    {
        Console.SetOut(output);
        GameManager.isSnipper = false;
        ZombiesAI.isRocketFire = false;
        ShowAds.interstitials = ShowAds.banners = 0;
        Player.Boot();
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands)
            Player.Run(command);
    }

    // Level1.1 with its description closed.
    protected static GameManager StartLevel()
    {
        Do("click MainMenu.Play", "click loadSelectedLevel Level1.1", "click clickCross");
        return Find("Main Camera").GetComponent<GameManager>();
    }

    // The three enemies stand in a line: each shot kills the nearest, gone a second later.
    protected static void Win()
    {
        StartLevel();
        Do(fire, "wait 1.1", fire, "wait 1.1", fire);
    }

    protected static string Scene { get { return SceneManager.GetActiveScene().name; } }
    protected static GameObject Find(string name) { return PlayerLoop.objects.Find(o => o.name == name); }
    protected static bool Active(string name) { return Find(name).activeInHierarchy; }
    protected static string Text(string name) { return Find(name).GetComponent<Text>().text; }
    protected static int Shots(string clip) { return Find("Main Camera").GetComponent<AudioSource>().shots.Count(c => c.name == clip); }
    protected static void Aim(float x) { Find("Main Camera").transform.position = new Vector3(x, 0f, 0f); }
}
