// A plain stand-in for the Unity engine, not the engine itself: time, input, saved prefs, scenes,
// resources and the application, with only what the game's scripts, the Player and the tests call.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now;
        public static float timeScale = 1f;
        public static float time { get { return (float)now; } }
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class PlayerPrefs
    {
        // Kept in memory only; the Player prints them.
        public static readonly SortedDictionary<string, object> entries = new SortedDictionary<string, object>(StringComparer.Ordinal);

        public static int GetInt(string key, int defaultValue = 0) { return entries.TryGetValue(key, out object value) && value is int i ? i : defaultValue; }
        public static void SetInt(string key, int value) { entries[key] = value; }
        public static string GetString(string key) { return entries.TryGetValue(key, out object value) && value is string s ? s : ""; }
        public static void SetString(string key, string value) { entries[key] = value; }
        public static bool HasKey(string key) { return entries.ContainsKey(key); }
        public static void DeleteAll() { entries.Clear(); }
        public static void Save() { }
    }

    public enum KeyCode { Escape = 27 }

    public struct Touch
    {
        public Vector2 position;
    }

    public static class Input
    {
        // Set by the Player or a test for one frame: a key that goes down, and a tap that is both a
        // touch and a click of the left button, in screen points from the bottom left.
        public static KeyCode? key;
        public static Vector2? tap;

        public static bool GetKeyDown(KeyCode k) { return key == k; }
        public static bool GetMouseButton(int button) { return button == 0 && tap != null; }
        public static Vector3 mousePosition { get { return tap.GetValueOrDefault(); } }
        public static int touchCount { get { return tap == null ? 0 : 1; } }
        public static Touch GetTouch(int index) { return new Touch { position = tap.Value }; }

        internal static void Clear()
        {
            key = null;
            tap = null;
        }
    }

    public enum RuntimePlatform { WindowsEditor = 7, Android = 11 }

    public static class Application
    {
        // Android is the game's target, so firing goes through touches.
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static void OpenURL(string url) { Console.WriteLine("open URL: " + url); }

        public static void Quit()
        {
            Console.WriteLine("the game quits");
            PlayerLoop.quit = true;
        }
    }

    public static class Screen
    {
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
    }

    public static class Mathf
    {
        // Halves go to the even number, as in Unity.
        public static float Round(float f) { return MathF.Round(f); }
        public static float Sin(float f) { return MathF.Sin(f); }
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static void InitState(int seed) { random = new System.Random(seed); }
        public static int Range(int minInclusive, int maxExclusive) { return random.Next(minInclusive, maxExclusive); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public enum AndroidActivityIndicatorStyle { Large = 0 }

    // The device's activity indicator: there is no device, so it is only recorded.
    public static class Handheld
    {
        public static AndroidActivityIndicatorStyle style;
        public static bool indicatorShown;
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { Handheld.style = style; }
        public static void StartActivityIndicator() { indicatorShown = true; }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { }
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture { }

    public static class Resources
    {
        public static Object Load(string path) { return Load(path, typeof(Texture2D)); }

        // A picture from Resources/<path>.png at the project's root, with its width and height.
        public static Object Load(string path, Type systemTypeInstance)
        {
            for (string dir = AppContext.BaseDirectory; dir != null; dir = Path.GetDirectoryName(dir))
            {
                string file = Path.Combine(dir, "Resources", path + ".png");
                if (File.Exists(file))
                {
                    byte[] png = File.ReadAllBytes(file);
                    return new Texture2D { name = path, width = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), height = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)) };
                }
            }
            return null;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static string active;

        // Takes place at the end of the frame, as in Unity.
        public static void LoadScene(string sceneName) { PlayerLoop.sceneToLoad = sceneName; }
        public static Scene GetActiveScene() { return new Scene { name = active }; }
    }
}
