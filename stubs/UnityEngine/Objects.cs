// A plain stand-in for the Unity engine, not the engine itself: the objects, components and the
// player loop, with only what the game's scripts, the Player and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// In this stub only GameObjects can be destroyed: at the end of the frame the object is
        /// cast to GameObject and taken out of the object list with its children. Unity can also
        /// destroy a single component.
        /// </summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            PlayerLoop.destroys.Add((obj, Time.time + t));
        }

        // A new object like the original: its tag and a copy of each of its components.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // In this stub the clone is always active, its children are not copied and each
            // component is a shallow copy. Unity keeps the original's active state and copies its
            // whole hierarchy.
            GameObject clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
            foreach (Component c in original.components)
                if (!(c is Transform))
                    clone.Add((Component)c.MemberwiseClone());
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        /// <summary>
        /// This stub sends no OnEnable or OnDisable, unlike Unity.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }
        /// <summary>
        /// This stub sends no Awake or OnEnable, unlike Unity, which calls Awake at once.
        /// </summary>
        public T AddComponent<T>() where T : Component, new() { return (T)Add(new T()); }
        public T[] GetComponents<T>() where T : Component { return components.FindAll(c => c is T).ConvertAll(c => (T)c).ToArray(); }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T found)
                    return found;
            return null;
        }

        internal Component Add(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component, IEnumerable
    {
        public Vector3 position;
        public Quaternion rotation;
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public void DetachChildren()
        {
            foreach (Transform child in children.ToArray())
                child.parent = null;
        }

        public IEnumerator GetEnumerator() { return children.GetEnumerator(); }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal readonly List<(float at, string method)> invokes = new List<(float, string)>();
        internal readonly List<Routine> routines = new List<Routine>();

        public void Invoke(string methodName, float time)
        {
            invokes.Add((Time.time + time, methodName));
        }

        // Runs the coroutine to its first yield at once, as Unity does.
        public void StartCoroutine(string methodName)
        {
            Routine routine = new Routine { name = methodName, steps = (IEnumerator)PlayerLoop.Send(this, methodName) };
            routines.Add(routine);
            routine.Step(this);
        }

        public void StopCoroutine(string methodName)
        {
            routines.RemoveAll(r => r.name == methodName);
        }

        public static void print(object message) { Debug.Log(message); }

        internal class Routine
        {
            public string name;
            public IEnumerator steps;
            public float resumeAt;
            public int frame;

            public void Step(MonoBehaviour owner)
            {
                frame = Time.frameCount;
                if (!steps.MoveNext())
                    owner.routines.Remove(this);
                else
                    resumeAt = Time.time + (steps.Current is WaitForSeconds wait ? wait.seconds : 0f);
            }
        }
    }

    /// <summary>
    /// The stand-in's own player loop: the scene's objects, a frame of a given length, the
    /// destroys and scene loads that wait for the end of the frame.
    /// </summary>
    public static class PlayerLoop
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
        internal static string sceneToLoad;
        /// <summary>Builds a scene's objects by its name; set by the program that hosts the scripts.</summary>
        public static Action<string> buildScene;
        public static bool quit;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Reset()
        {
            objects.Clear();
            destroys.Clear();
            sceneToLoad = null;
            quit = false;
            Time.timeScale = 1f;
            Time.now = Time.deltaTime = 0f;
            Time.frameCount = 0;
            PlayerPrefs.DeleteAll();
            AudioListener.volume = 1f;
            GUI.labels.Clear();
        }

        public static void Load(string scene)
        {
            objects.Clear();
            destroys.Clear();
            SceneManager.active = scene;
            Console.WriteLine("scene loaded: " + scene);
            buildScene(scene);
        }

        // True when the frame ended with a scene load.
        public static bool Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.now += Time.deltaTime;
            Time.frameCount++;
            GUI.labels.Clear();
            Each(true, b => { b.started = true; Send(b, "Start"); });
            // FixedUpdate runs once per frame in which time passes, unlike Unity's fixed timestep,
            // which can run it several times in a frame or not at all.
            if (Time.deltaTime > 0f)
                Each(false, b => Send(b, "FixedUpdate"));
            Each(false, b => Send(b, "Update"));
            Each(false, RunDue);
            Each(false, b => Send(b, "LateUpdate"));
            Each(false, b => Send(b, "OnGUI"));
            foreach (var d in destroys.ToArray())
                if (d.at <= Time.time)
                {
                    destroys.Remove(d);
                    Remove(d.obj);
                }
            Input.Clear();
            string scene = sceneToLoad;
            sceneToLoad = null;
            if (scene != null)
                Load(scene);
            return scene != null;
        }

        static void Each(bool starting, Action<MonoBehaviour> message)
        {
            foreach (GameObject go in objects.ToArray())
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour b && b.enabled && go.activeInHierarchy && b.started != starting)
                        message(b);
        }

        static void RunDue(MonoBehaviour b)
        {
            foreach (var call in b.invokes.ToArray())
                if (call.at <= Time.time)
                {
                    b.invokes.Remove(call);
                    if (Method(b, call.method) == null)
                        Debug.Log("Trying to Invoke method: " + b.GetType().Name + "." + call.method + " couldn't be called.");
                    Send(b, call.method);
                }
            foreach (MonoBehaviour.Routine r in b.routines.ToArray())
                if (r.frame < Time.frameCount && r.resumeAt <= Time.time && b.routines.Contains(r))
                    r.Step(b);
        }

        static void Remove(Object obj)
        {
            GameObject go = (GameObject)obj;
            objects.Remove(go);
            foreach (Transform child in go.transform.children)
                Remove(child.gameObject);
        }

        static MethodInfo Method(MonoBehaviour b, string name)
        {
            var key = (b.GetType(), name);
            if (!methods.TryGetValue(key, out MethodInfo method))
                methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return method;
        }

        // Calls a message by name, private ones too, as Unity does; a missing one is skipped.
        internal static object Send(MonoBehaviour b, string name)
        {
            return Method(b, name)?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
