// Unity's scene files are not part of the scripts, so the Player builds each scene's objects here:
// the scripts that belong there, with their fields set as the scene sets them.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Player.Boot sets this as PlayerLoop.buildScene, and PlayerLoop.Load calls it after clearing
    /// the object list, so each load builds the scene's objects afresh. A name with no case here
    /// logs a message and leaves the scene with no objects at all.
    /// </summary>
    public static void Build(string scene)
    {
        switch (scene)
        {
            case "MainMenu":
                MainMenuScene();
                break;
            case "LevelSelection":
                // The buttons of Level1.1 to Level1.5.
                levelSelector1 selector = Obj("LevelSelector").AddComponent<levelSelector1>();
                selector.levelButtons = new Button[5];
                // Index i gets the name Level1.(i+1), so index 0 is "Level1.1 button" and index 4
                // is "Level1.5 button".
                for (int i = 0; i < selector.levelButtons.Length; i++)
                    selector.levelButtons[i] = Obj("Level1." + (i + 1) + " button").AddComponent<Button>();
                Obj("LoadLevel").AddComponent<loadLevel>();
                break;
            case "Level1.1":
                Level1();
                break;
            case "Level1.2":
            // The four timed levels share one builder, which tells them apart by name again.
            case "Level1.3":
            case "Level1.4":
            case "Level1.5":
                TimedLevel(scene);
                break;
            default:
                Debug.Log("Scene '" + scene + "' couldn't be loaded: there is no such scene");
                break;
        }
    }

    /// <summary>
    /// Each GameObject adds itself to PlayerLoop.objects when it is constructed, so the order of
    /// these calls is the order in which scripts get Start, Update and the other messages, and the
    /// order in which Player.Click searches. With a parent, the object counts as active only while
    /// the parent is active too.
    /// </summary>
    static GameObject Obj(string name, bool active = true, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        go.SetActive(active);
        if (parent != null)
            go.transform.parent = parent.transform;
        return go;
    }

    static Text Label(string name, GameObject parent = null)
    {
        return Obj(name, true, parent).AddComponent<Text>();
    }

    static void MainMenuScene()
    {
        // First, so that its wipe of the prefs runs before MainMenu.Start.
        Obj("LockLevels").AddComponent<LockLevels>();
        // The quit panel starts hidden; MainMenu and quitPanelScript each get a reference to this
        // one object.
        GameObject quitPanel = Obj("QuitPanel", false);
        GameObject music = Obj("MenuMusic");
        // The menu music plays from the start, and MainMenu gets the object that holds it, not its
        // AudioSource.
        music.AddComponent<AudioSource>().Play();
        GameObject menu = Obj("MainMenu");
        menu.AddComponent<AudioSource>();
        MainMenu mainMenu = menu.AddComponent<MainMenu>();
        mainMenu.quitMenu = quitPanel;
        mainMenu.menuAudio = music;
        quitPanelScript quit = Obj("QuitPanelScript").AddComponent<quitPanelScript>();
        quit.playBtn = Obj("PlayButton");
        quit.titleText = Obj("Title");
        quit.quitPanel = quitPanel;
        quit.myPanel = Obj("QuitPanelScript panel");
        SoundMute mute = Obj("SoundMute").AddComponent<SoundMute>();
        mute.soundON = Obj("SoundOnButton");
        mute.soundOFf = Obj("SoundOffButton");
        GameObject clock = Obj("DigitalClock");
        // The clock's Text sits on the same object as the DigitalClock that writes to it.
        clock.AddComponent<DigitalClock>().clockText = clock.AddComponent<Text>();
    }

    // The enemies and targets have box colliders; the camera looks along +z from the origin.
    static GameObject Target(string name, string tag, float x, float z, GameObject parent = null)
    {
        GameObject target = Obj(name, true, parent);
        target.tag = tag;
        target.transform.position = new Vector3(x, 0f, z);
        // A box of size 2 reaches 1 unit out on each side, so a target at z = 20 fills z 19 to 21
        // and x -1 to 1 when x is 0.
        target.AddComponent<BoxCollider>().size = new Vector3(2f, 2f, 2f);
        return target;
    }

    // timeLeft is 60 s, while ZombiesAI's rockets (100 every 5 s) take the 1000 health in 50 s:
    // a player who does not shoot dies first, and one who kills the rocket enemy outlives the clock.
    static void Level1()
    {
        GameObject camera = Obj("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioSource>();
        CharacterController character = camera.AddComponent<CharacterController>();
        GameManager game = camera.AddComponent<GameManager>();
        game.character = character;
        // Headbobber starts disabled, so PlayerLoop skips it. Its Start also waits for the first
        // frame in which it is enabled, so its midpoint is the camera's height at that moment, not
        // at load.
        game.script = camera.AddComponent<Headbobber>();
        game.script.enabled = false;
        // Each public AudioClip field gets a clip named after the field, so the one-shots that
        // Player.Show lists name the field that played. Each GUIStyle field gets a blank style,
        // and fields of other types are left as they are.
        foreach (FieldInfo f in typeof(GameManager).GetFields())
            if (f.FieldType == typeof(AudioClip))
                f.SetValue(game, new AudioClip { name = f.Name });
            else if (f.FieldType == typeof(GUIStyle))
                f.SetValue(game, new GUIStyle());
        game.guiSkin = new GUISkin { customStyles = new[] { new GUIStyle(), new GUIStyle(), new GUIStyle() } };
        game.enimiesKilledInLevel1 = 3;
        game.timeLeft = 60f;

        game.GunMachine = Obj("Gun");
        Animation gun = game.GunMachine.AddComponent<Animation>();
        // Animation.Play keeps a clip playing for its length in game time, so Fire plays for 0.1 s
        // and Reload for 3 s. The indexer creates each state on first use.
        gun["Fire"].length = 0.1f;
        gun["Reload"].length = 3f;
        game.muzzleFlash = Obj("MuzzleFlash").AddComponent<Renderer>();

        GameObject enemies = Obj("Enemies");
        enemies.AddComponent<DetachChildrenAndDestroy>();
        // The rocket enemy is the nearest target and shares the tag Enemy1 with the farthest one.
        Target("Rocket enemy", "Enemy1", 0f, 20f, enemies).AddComponent<ZombiesAI>();
        Target("Enemy2", "Enemy2", 0f, 30f, enemies);
        Target("Enemy1", "Enemy1", 0f, 40f, enemies);
        // Enumerating a Transform yields its children, so only the three enemies get an Animation;
        // Roof and Tower are built afterwards and have no parent.
        foreach (Transform enemy in enemies.transform)
            enemy.gameObject.AddComponent<Animation>();
        Target("Roof", "Roof", 10f, 20f);
        Target("Tower", "Tower", -10f, 20f);

        game.descriptionPanel = Obj("DescriptionPanel");
        game.descriptionPanel.AddComponent<descriptionScript>().descriptionPanel = game.descriptionPanel;
        // Pause and game-over panels start hidden, and the labels under them count as inactive
        // through their parent until the panel is shown.
        game.pausePanel = Obj("PausePanel", false);
        game.gameOverPanel = Obj("GameOverPanel", false);
        game.gameOverPanel.AddComponent<LevelSelectScript>();
        game.enimiesForGameOver = Label("GameOver kills", game.gameOverPanel);
        game.cashEarnedForGameOver = Label("GameOver cash", game.gameOverPanel);
        game.congratesPanel = Obj("CongratulationsPanel", false);
        game.congratesPanel.AddComponent<optionSelection>();
        game.congratesPanel.AddComponent<NextLevel2>();
        game.enimies = Label("Congratulations kills", game.congratesPanel);
        game.cashEarned = Label("Congratulations cash", game.congratesPanel);
        game.timePanel = Obj("TimePanel");
        Timer timer = game.timePanel.AddComponent<Timer>();
        timer.countdownMinText = Label("Minutes", game.timePanel);
        timer.countdownSecText = Label("Seconds", game.timePanel);
        // TimeLeft has no parent, so it stays visible whatever panel is shown.
        game.countText = Label("TimeLeft");

        // The three effect objects start inactive. Object.Instantiate copies their components into
        // a new object, and that copy is active.
        game.explosion = Obj("Explosion", false);
        game.explosion.AddComponent<ParticleSystem>();
        game.heliAudio = Obj("HeliAudio");
        game.heliAudio.AddComponent<AudioSource>().Play();
        game.prefebFireEffect = Obj("FireEffect", false);
        game.prefebFireEffect.AddComponent<ParticleSystem>();
        game.prefebTerrain = Obj("ImpactEffect", false);
        game.prefebTerrain.AddComponent<ParticleSystem>();
    }

    /// <summary>
    /// Every timer of a scene shares one Countdown text and one hidden Panel, which carries
    /// LevelSelectScript.
    /// </summary>
    static void TimedLevel(string scene)
    {
        Text count = Label("Countdown");
        GameObject panel = Obj("Panel", false);
        panel.AddComponent<LevelSelectScript>();
        if (scene == "Level1.2")
        {
            // Level1.2 runs two timers, which write to the same panel and text.
            Timer<sceneTimer>(panel, count);
            Timer<level2Timer>(panel, count);
            // Level 1.N's panel carries NextLevel(N+1); Level1.5 has none and gets a GameScript
            // object instead.
            panel.AddComponent<NextLevel3>();
        }
        else if (scene == "Level1.3")
        {
            Timer<level3Timer>(panel, count);
            panel.AddComponent<NextLevel4>();
        }
        else if (scene == "Level1.4")
        {
            Timer<level4Timer>(panel, count);
            panel.AddComponent<NextLevel5>();
        }
        else
        {
            Timer<level5Timer>(panel, count);
            Obj("GameScript").AddComponent<GameScript>();
        }
    }

    // A level's timer: its panel and its countdown Text are its only public fields.
    static void Timer<T>(GameObject panel, Text count) where T : MonoBehaviour, new()
    {
        // Each timer sits on its own object named after its type. Every public instance field that
        // T declares itself is set, Text fields to the countdown and all others to the panel, so
        // each such field must be a Text or a GameObject for SetValue to accept it.
        T timer = Obj(typeof(T).Name).AddComponent<T>();
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            f.SetValue(timer, f.FieldType == typeof(Text) ? count : panel);
    }
}
