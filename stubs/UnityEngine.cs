// Stand-in for the Unity 4 engine (UnityEngine): only the members the game's scripts call, with the
// behaviour they rely on. It is not Unity and draws nothing; Stubs.Runner plays a scene frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using Stubs;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        // As in Unity, an object is true in a condition only while it exists.
        public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

        /// <summary>
        /// Destroy takes effect at once here, while Unity delays it until the end of the frame. A
        /// GameObject destroyed here stays in the runner's list and is still found by Find.
        /// </summary>
        public static void Destroy(Object o)
        {
            o.destroyed = true;
            Component component = o as Component;
            if (component != null) component.gameObject.components.Remove(component);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool activeSelf = true;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Runner.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }

        public bool active { get { return activeSelf; } set { SetActive(value); } }
        public void SetActive(bool value) { activeSelf = value; }
        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Runner.Added(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components) if (c is T) return (T)c;
            return null;
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.FindAll(c => c is T).ConvertAll(c => (T)c).ToArray();
        }

        // Calls the named method, whatever its access, on each component that has it.
        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
                received |= Runner.Call(c, methodName);
            // A missing receiver is a plain log here, while Unity logs it as an error.
            if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>
        /// Only an exact name matches here, while Unity also accepts a path with '/'.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Runner.objects.Find(g => g.name == name && g.activeInHierarchy);
        }

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag)
        {
            return Runner.objects.Find(g => g.tag == tag && g.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public Transform transform { get { return gameObject.transform; } }
        public GUITexture guiTexture { get { return gameObject.guiTexture; } }
        public GUIText guiText { get { return gameObject.guiText; } }
        public AudioSource audio { get { return gameObject.audio; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message) { Debug.Log(message); }

        public void StartCoroutine(string methodName)
        {
            Runner.Resume(this, (IEnumerator)Runner.Method(GetType(), methodName).Invoke(this, null));
        }

        public void Invoke(string methodName, float time) { Runner.Invoke(this, methodName, time); }
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            // The parent's offset is simply added here, while Unity also applies the parent's
            // rotation and scale.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public void Translate(float x, float y, float z) { position = position + new Vector3(x, y, z); }
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;

        // The transform's position is a fraction of the screen; pixelInset is added in pixels.
        public Rect GetScreenRect()
        {
            Vector3 p = transform.position;
            return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
        }

        public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public int fontSize;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class AudioSource : Behaviour
    {
        bool playing;

        // A disabled source, or one on an inactive object, plays nothing.
        public void Play()
        {
            if (!enabled || !gameObject.activeInHierarchy) return;
            playing = true;
            Debug.Log("(sound) " + name + " plays");
        }

        /// <summary>
        /// This stays true once played, since nothing here ever ends a clip, while Unity turns it
        /// false when the clip finishes.
        /// </summary>
        public bool isPlaying { get { return playing && enabled; } }
    }

    public class Texture : Object
    {
        public int width, height;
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
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }
        public override string ToString() { return string.Format("({0:0.###}, {1:0.###}, {2:0.###})", x, y, z); }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        // From x to x + width and y to y + height: a rect of negative size holds no point.
        public bool Contains(Vector3 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }

        public override string ToString() { return string.Format("(x:{0:0.#}, y:{1:0.#}, width:{2:0.#}, height:{3:0.#})", x, y, width, height); }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 deltaPosition;
    }

    // One pointer, the mouse, which is also touch 0; the runner sets it a frame at a time.
    public static class Input
    {
        internal static bool held, down, up;
        internal static float moved;
        internal static Vector3 position;

        public static Vector3 mousePosition { get { return position; } }
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
        /// <summary>
        /// The mouse counts as touch 0 here, while desktop Unity reports no touches for the mouse.
        /// </summary>
        public static int touchCount { get { return held || up ? 1 : 0; } }

        public static Touch GetTouch(int index)
        {
            Touch touch;
            touch.phase = down ? TouchPhase.Began : up ? TouchPhase.Ended : moved != 0 ? TouchPhase.Moved : TouchPhase.Stationary;
            touch.deltaPosition = new Vector2(moved, 0);
            return touch;
        }

        /// <summary>
        /// This always gives 0, while Unity reads the named input axis.
        /// </summary>
        public static float GetAxis(string axisName) { return 0; }
    }

    public static class Application
    {
        public static int loadedLevel { get { return Runner.scenes.IndexOf(Runner.loaded); } }
        public static void LoadLevel(string name) { Runner.requested = name; }
        public static void LoadLevel(int index) { LoadLevel(Runner.scenes[index]); }
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 1280 by 720, while Unity reports the real display.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Time
    {
        public static float deltaTime { get { return Runner.FrameTime; } }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            object value;
            return values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
        }

        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
