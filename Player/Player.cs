// The Player does the part of Unity's player, the host: it starts at the first scene, builds each
// scene when the stand-in loads it, runs the frames and turns typed commands into clicks, taps,
// keys and waiting.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    public const float frameLength = 1f / 50f;

    public static void Main()
    {
        Boot();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                if (!Run(line))
                    return;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
        }
    }

    // A fresh start: the engine's state is cleared and MainMenu is built and runs its first frame.
    public static void Boot()
    {
        PlayerLoop.Reset();
        PlayerLoop.buildScene = Scenes.Build;
        PlayerLoop.Load("MainMenu");
        Step();
    }

    // A frame; when it loads a scene, the new scene's first frame follows, as it does before a
    // user can act on it.
    static void Step()
    {
        if (PlayerLoop.Frame(frameLength))
            PlayerLoop.Frame(frameLength);
    }

    // Runs one command; false once the game has quit.
    public static bool Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.Length == 0 ? "" : words[0])
        {
            case "click":
                Click(words[1], words.Length > 2 ? words[2] : null);
                Step();
                break;
            case "key":
                Input.key = Enum.Parse<KeyCode>(words[1]);
                Step();
                break;
            case "tap":
                Input.tap = new Vector2(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
                Step();
                break;
            case "wait":
                for (int i = (int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / frameLength); i > 0; i--)
                    Step();
                break;
            case "show":
                Show();
                break;
            case "":
                break;
            default:
                Console.WriteLine("commands: click [TYPE.]METHOD [ARG], key NAME, tap X Y, wait SECONDS, show");
                break;
        }
        return !PlayerLoop.quit;
    }

    // As a UI button wired to it: the first script on an active object with that public method.
    static void Click(string method, string arg)
    {
        int dot = method.LastIndexOf('.');
        string type = dot < 0 ? null : method.Substring(0, dot), name = method.Substring(dot + 1);
        foreach (GameObject go in PlayerLoop.objects.ToArray())
            foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
            {
                MethodInfo m = b.GetType().GetMethod(name);
                if (m != null && go.activeInHierarchy && (type == null || b.GetType().Name == type))
                {
                    m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, arg == null ? null : new object[] { arg }, null);
                    return;
                }
            }
        Console.WriteLine("nothing in the scene has " + method);
    }

    static void Show()
    {
        Console.WriteLine("scene " + SceneManager.GetActiveScene().name + ", time scale " + Time.timeScale + ", volume " + AudioListener.volume
            + ", ads: " + ShowAds.interstitials + " interstitials, " + ShowAds.banners + " banners");
        foreach (GameObject go in PlayerLoop.objects)
        {
            string line = "  " + go.name + (go.activeInHierarchy ? "" : " (inactive)");
            foreach (Component c in go.GetComponents<Component>())
                line += Describe(c);
            Console.WriteLine(line);
        }
        foreach (string label in GUI.labels)
            Console.WriteLine("  label: " + label);
        foreach (var pref in PlayerPrefs.entries)
            Console.WriteLine("  pref " + pref.Key + " = " + pref.Value);
    }

    // What a player would see or hear of a component.
    static string Describe(Component c)
    {
        switch (c)
        {
            case Text t:
                return " | text \"" + t.text + "\"";
            case Button b:
                return b.interactable ? " | button" : " | button locked";
            case Camera camera:
                return " | field of view " + camera.fieldOfView;
            case AudioSource a:
                return " | sound " + (a.isPlaying ? "playing" : "stopped") + (a.clip != null ? " " + a.clip.name : "") + (a.mute ? ", muted" : "")
                    + (a.shots.Count > 0 ? ", last one-shot " + a.shots[a.shots.Count - 1].name : "");
            case ParticleSystem p:
                return p.isPlaying ? " | particles playing" : "";
            case Renderer r:
                return r.enabled ? "" : " | renderer disabled";
            case Behaviour b:
                return b.enabled ? "" : " | " + b.GetType().Name + " disabled";
        }
        return "";
    }
}
