// A plain stand-in for the Unity engine, not the engine itself: animation, sound, particles and the
// immediate-mode GUI. There is no sound device or renderer, so these keep state only.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AnimationState
    {
        public int layer;
        public float length = 1f;
        internal float end;
    }

    // A clip plays for its length in game time.
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name] { get { return states.TryGetValue(name, out AnimationState s) ? s : states[name] = new AnimationState(); } }
        public bool isPlaying { get { return states.Values.Any(s => s.end > Time.time); } }
        public bool IsPlaying(string name) { return states.TryGetValue(name, out AnimationState s) && s.end > Time.time; }

        // Stops the other clips of the same layer.
        public void Play(string animation)
        {
            AnimationState state = this[animation];
            foreach (AnimationState s in states.Values)
                if (s.layer == state.layer)
                    s.end = 0f;
            state.end = Time.time + state.length;
        }
    }

    public class AudioClip : Object
    {
        public float length = 1f;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public bool isPlaying { get; private set; }
        // The clips given to PlayOneShot, in order.
        public readonly List<AudioClip> shots = new List<AudioClip>();

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip, float volumeScale) { shots.Add(clip); }

        // As in Unity, an object of its own plays the clip there and goes when the clip ends.
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            GameObject go = new GameObject("One shot audio");
            go.transform.position = position;
            AudioSource source = go.AddComponent<AudioSource>();
            source.clip = clip;
            source.Play();
            Destroy(go, clip.length);
        }
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public enum ScaleMode { StretchToFill = 0 }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
        public int fontSize;
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
    }

    public static class GUI
    {
        public static GUISkin skin;
        // The texts of the labels drawn in the last frame.
        public static readonly List<string> labels = new List<string>();

        // Pressed when this frame's tap or click falls inside it; GUI rects start at the top left.
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            return Input.tap is Vector2 tap && position.Contains(new Vector2(tap.x, Screen.height - tap.y));
        }

        public static void Label(Rect position, string text, GUIStyle style) { labels.Add(text); }
        public static void DrawTexture(Rect position, Texture image) { }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}
