// Stand-in for UnityEngine: the engine types the game's scripts call, doing their work in memory.
// Engine.cs runs the frames; only the members that a script, an added class or the player calls are here.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public static void Destroy(Object obj)
        {
            if (obj != null) Engine.destroyed.Add(obj);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Engine.time + time));
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Unity's Find also follows names with / through the hierarchy, but this one matches only
        /// a whole name and returns the first active match in Engine.objects.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public void SetActive(bool value) { activeSelf = value; }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(c => required.type.IsInstanceOfType(c))) AddComponent(required.type);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public void SendMessage(string methodName) => SendMessage(methodName, null);

        public void SendMessage(string methodName, object value)
        {
            if (!Engine.Send(this, methodName, value)) Debug.Log("SendMessage " + methodName + " has no receiver on " + name + "!");
        }
    }

    public class Transform : Component
    {
        Vector3 localPosition;
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();
        public Quaternion localRotation;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            // Unity builds world position with the parent's rotation and scale, but this adds the
            // parent's world position alone.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Quaternion rotation
        {
            // Unity multiplies the parent quaternion by the local one, but this sums Euler angles
            // per axis, which agrees when both turn about the same single axis.
            get { return parentTransform == null ? localRotation : Quaternion.Euler(parentTransform.rotation.eulerAngles + localRotation.eulerAngles); }
            set { localRotation = parentTransform == null ? value : Quaternion.Euler(value.eulerAngles - parentTransform.rotation.eulerAngles); }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public float this[int i]
        {
            get { return i == 0 ? x : i == 1 ? y : z; }
            set { if (i == 0) x = value; else if (i == 1) y = value; else z = value; }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Mathf.Clamp(t, 0, 1);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString() => FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z) => Euler(new Vector3(x, y, z));
        public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = new Vector3(Wrap(euler.x), Wrap(euler.y), Wrap(euler.z)) };
        static float Wrap(float angle) => (angle % 360f + 360f) % 360f;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Bounds
    {
        public Vector3 center, size;

        public bool Contains(Vector3 point) =>
            Math.Abs(point.x - center.x) <= size.x / 2 && Math.Abs(point.y - center.y) <= size.y / 2 && Math.Abs(point.z - center.z) <= size.z / 2;
    }

    public class Collider : Behaviour
    {
        public Vector3 size = new Vector3(1, 1, 1);
        public virtual Bounds bounds => new Bounds { center = transform.position, size = size };
    }

    public class BoxCollider : Collider { }

    // A 2D collider: its bounds have no depth, and it takes no part in the 3D triggers.
    public class BoxCollider2D : Collider
    {
        public override Bounds bounds => new Bounds { center = transform.position, size = new Vector3(size.x, size.y, 0) };
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Unity's main camera is the first enabled camera tagged MainCamera, but here it is the
        /// Camera on the active object named tk2dCamera.
        /// </summary>
        public static Camera main => GameObject.Find("tk2dCamera")?.GetComponent<Camera>();

        // One screen unit is one world unit, measured from the camera.
        public Vector3 ScreenToWorldPoint(Vector3 position) => transform.position + position;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        public Color startColor;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    // Plays one state at a time; the scene gives each state's events, which fire while the animator is enabled.
    public class Animator : Behaviour
    {
        readonly List<(string state, float time, GameObject receiver, string method, object value)> events = new List<(string, float, GameObject, string, object)>();
        string defaultState;
        string state;
        float time;

        public void AddEvent(string state, float time, GameObject receiver, string method, object value = null)
        {
            events.Add((state, time, receiver, method, value));
            if (defaultState == null) this.state = defaultState = state;
        }

        public void Play(string stateName) { state = stateName; time = 0; }
        public void Rebind() { state = defaultState; time = 0; }

        internal void Advance(float deltaTime)
        {
            float before = time;
            time += deltaTime;
            foreach (var e in events.Where(e => e.state == state && e.time > before && e.time <= time).ToList())
                e.receiver.SendMessage(e.method, e.value);
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Time
    {
        /// <summary>
        /// Unity measures deltaTime every frame, but here every frame is a fixed thirtieth of a
        /// second.
        /// </summary>
        public static readonly float deltaTime = 1f / 30f;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public enum ScreenOrientation { LandscapeLeft }

    public static class Screen
    {
        public static ScreenOrientation orientation;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    // The mouse as the player feeds it: the pointer in screen units and whether button 0 is down.
    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool mouseHeld;
        internal static bool heldBefore;
        /// <summary>
        /// Only button 0 answers here, while Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseHeld && !heldBefore;
        public static bool GetMouseButtonUp(int button) => button == 0 && !mouseHeld && heldBefore;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static void SetInt(string key, int value) { ints[key] = value; }
        /// <summary>
        /// Unity keeps PlayerPrefs on disk between runs, but these live in memory for the process
        /// alone.
        /// </summary>
        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
    }

    public static class Application
    {
        internal static string requested;
        public static string loadedLevelName { get; internal set; }
        /// <summary>
        /// Unity loads the named level, but this only records the name in requested.
        /// </summary>
        public static void LoadLevel(string name) { requested = name; }
    }
}
