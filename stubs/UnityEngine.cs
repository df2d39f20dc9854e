// Stand-in for the Unity engine (UnityEngine), not the engine itself: no rendering, audio device or
// physics. It holds only the members that src/ calls, plus the frame loop (EngineLoop) that the host,
// the example in example/ and the tests, calls to run the frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>A new object at that position and rotation with a copy of each of the original's components.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = original.transform.localScale;
            copy.SetActive(original.activeSelf);
            foreach (Component component in original.components.Where(c => c != original.transform).ToList())
                copy.Attach(component.Copy());
            return copy;
        }

        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                go.destroyed = true;
                EngineLoop.objects.Remove(go);
            }
            else if (obj is Component component && component.gameObject != null)
            {
                component.destroyed = true;
                component.gameObject.components.Remove(component);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed, kept;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            EngineLoop.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;

        public void SetActive(bool value)
        {
            active = value;
            if (value)
                foreach (Component component in components.ToList())
                    EngineLoop.Awake(component);
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            EngineLoop.Awake(component);
            return component;
        }

        public static GameObject Find(string name) =>
            EngineLoop.objects.FirstOrDefault(go => go.activeSelf && go.name == name);
    }

    public class Component : Object
    {
        internal bool awoken, started, destroyed;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        internal Component Copy()
        {
            Component copy = (Component)MemberwiseClone();
            copy.awoken = copy.started = false;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Calls that method, whatever its access, once that much time has passed on the clock.</summary>
        public void Invoke(string methodName, float time)
        {
            EngineLoop.invokes.Add((this, methodName, Time.time + time));
        }
    }

    /// <summary>
    /// The frame loop of the stand-in. Each Frame advances the clock by one frame, starts the enabled
    /// behaviours of active objects that have not started, updates them, then calls the Invokes that are due.
    /// </summary>
    public static class EngineLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, float due)> invokes =
            new List<(MonoBehaviour, string, float)>();
        static int frames;

        public static IEnumerable<GameObject> Objects => objects.ToList();

        public static void Frame()
        {
            frames++;
            Time.time = frames * Time.deltaTime;
            foreach (MonoBehaviour behaviour in Running())
                if (!behaviour.started && Runs(behaviour))
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            foreach (MonoBehaviour behaviour in Running())
                if (behaviour.started && Runs(behaviour))
                    Send(behaviour, "Update");
            foreach (var call in invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToList())
            {
                invokes.Remove(call);
                if (!call.target.destroyed && !call.target.gameObject.destroyed)
                    Send(call.target, call.method);
            }
        }

        /// <summary>Takes every object out of the scene and sets the clock back, for a fresh start.</summary>
        public static void Reset()
        {
            objects.Clear();
            invokes.Clear();
            frames = 0;
            Time.time = 0;
        }

        /// <summary>Calls the named method of the component, whatever its access, as the engine sends a message.
        /// An exception is logged, as Unity logs it, and the frame goes on.</summary>
        public static void Send(Component target, string message)
        {
            MethodInfo method = target.GetType().GetMethod(message,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                method?.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }

        internal static void Awake(Component component)
        {
            if (component.awoken || !component.gameObject.activeSelf || component.gameObject.destroyed)
                return;
            component.awoken = true;
            if (component is MonoBehaviour)
                Send(component, "Awake");
        }

        static IEnumerable<MonoBehaviour> Running() =>
            objects.Where(go => go.activeSelf).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();

        static bool Runs(MonoBehaviour behaviour) =>
            behaviour.enabled && !behaviour.destroyed && behaviour.gameObject.activeSelf && !behaviour.gameObject.destroyed;
    }

    public static class Time
    {
        /// <summary>The stand-in runs 50 frames a second.</summary>
        public const float deltaTime = 0.02f;
        public static float time { get; internal set; }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        // No hierarchy: local is world.
        public Vector3 localPosition { get => position; set => position = value; }
        public Quaternion localRotation { get => rotation; set => rotation = value; }
    }

    public class RectTransform : Transform
    {
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
    }

    public struct Quaternion
    {
        /// <summary>The stand-in keeps the angles it was made from.</summary>
        public Vector3 eulerAngles;

        public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };

        public override string ToString() => eulerAngles.ToString();
    }

    public class PlayerPrefs
    {
        static readonly SortedDictionary<string, object> prefs = new SortedDictionary<string, object>(StringComparer.Ordinal);

        public static string GetString(string key) => prefs.TryGetValue(key, out object value) && value is string s ? s : "";
        public static void SetString(string key, string value) => prefs[key] = value;
        public static int GetInt(string key) => prefs.TryGetValue(key, out object value) && value is int i ? i : 0;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static bool HasKey(string key) => prefs.ContainsKey(key);
        public static void DeleteAll() => prefs.Clear();

        /// <summary>The stored keys and values, for the host to show.</summary>
        public static IEnumerable<KeyValuePair<string, object>> All => prefs.ToList();
    }

    public class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    /// <summary>There is no audio device: what sounds is said on standard output.</summary>
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + gameObject.name + " plays " + clip?.name);

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("sound: " + gameObject.name + " plays");
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class BoxCollider2D : Behaviour
    {
    }

    /// <summary>An orthographic camera of size 5 centred on the origin at z -10, on a 1280 x 720 screen.</summary>
    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position) =>
            new Vector3((position.x - 640) / 72, (position.y - 360) / 72, position.z - 10);
    }

    public class Input
    {
        /// <summary>Set by the host.</summary>
        public static Vector3 mousePosition { get; set; }
    }
}
