// Part of the engine stand-in: the small runner that plays Unity's part for the example host and the tests.
// It opens a scene that the host builds in code, steps frames of a fixed length in Unity's order (Awake once the
// scene exists, Start before a component's first Update, Update, then coroutines and Invokes that are due),
// turns presses, drags and releases into Input, and carries out Application.LoadLevel after the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Stubs
{
    public static class Runner
    {
        public const float FrameTime = 0.02f;

        // The scenes the host holds, in build order (Application.loadedLevel is an index in it).
        public static readonly List<string> scenes = new List<string>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

        public static string loaded;     // the scene playing now
        public static string requested;  // LoadLevel's answer, until the frame ends
        public static string outside;    // a level that LoadLevel asked for and the host does not hold

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Action> later = new List<Action>();
        static readonly List<Waiting> waiting = new List<Waiting>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static float time;
        static bool building;

        class Waiting
        {
            public MonoBehaviour owner;
            public IEnumerator routine;  // null for an Invoke
            public string method;
            public float at;
        }

        public static void AddScene(string name, Action build)
        {
            scenes.Add(name);
            builders[name] = build;
        }

        public static void Open(string name)
        {
            Unload();
            loaded = name;
            outside = null;
            Debug.Log("[engine] scene \"" + name + "\"");
            building = true;
            builders[name]();
            building = false;
            foreach (MonoBehaviour b in Behaviours())
                if (b.gameObject.activeInHierarchy) Call(b, "Awake");
        }

        // Every object of the scene, active or not.
        public static GameObject Any(string name) { return objects.Find(g => g.name == name); }

        public static IEnumerable<KeyValuePair<string, object>> Prefs() { return PlayerPrefs.values; }

        public static void Frame()
        {
            time += FrameTime;
            Action[] answers = later.ToArray();
            later.Clear();
            foreach (Action answer in answers) answer();

            List<MonoBehaviour> all = Behaviours();
            foreach (MonoBehaviour b in all)
                if (Live(b) && !b.started) { b.started = true; Call(b, "Start"); }
            foreach (MonoBehaviour b in all)
                if (Live(b) && b.started) Call(b, "Update");

            foreach (Waiting w in waiting.ToArray())
            {
                if (w.routine != null && !w.owner.gameObject.activeInHierarchy) waiting.Remove(w);
                else if (time + 0.0001f >= w.at && waiting.Remove(w))
                {
                    if (w.routine == null) Call(w.owner, w.method);
                    else Resume(w.owner, w.routine);
                }
            }

            Input.down = false;
            Input.up = false;
            Input.moved = 0;
            if (requested != null)
            {
                string level = requested;
                requested = null;
                Debug.Log("[engine] LoadLevel(\"" + level + "\")");
                if (builders.ContainsKey(level)) Open(level);
                else outside = level;
            }
        }

        public static void Wait(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameTime) && outside == null; i++) Frame();
        }

        public static void Press(Vector3 at)
        {
            Input.position = at;
            Input.held = true;
            Input.down = true;
            Frame();
        }

        public static void Move(float dx)
        {
            Input.position.x += dx;
            Input.moved = dx;
            Frame();
        }

        public static void Release()
        {
            Input.held = false;
            Input.up = true;
            Frame();
        }

        // Back to a fresh start for a test: no scene, no saved prefs, no pending answers or input.
        public static void Reset()
        {
            Unload();
            loaded = requested = outside = null;
            GoogleIAB.reset();
            later.Clear();
            PlayerPrefs.DeleteAll();
            Input.held = Input.down = Input.up = false;
            Input.moved = 0;
            time = 0;
        }

        static void Unload()
        {
            foreach (GameObject old in objects)
            {
                old.destroyed = true;
                foreach (Component c in old.components) c.destroyed = true;
            }
            objects.Clear();
            waiting.Clear();
        }

        // An answer from outside the game (the store), delivered at the start of the next frame.
        internal static void Later(Action answer) { later.Add(answer); }

        internal static void Added(Component c)
        {
            if (!building && c is MonoBehaviour) Call(c, "Awake");
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay)
        {
            waiting.Add(new Waiting { owner = owner, method = method, at = time + delay });
        }

        // Runs a coroutine to its next yield, then waits as it asks.
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            try { if (!routine.MoveNext()) return; }
            catch (Exception e) { Debug.LogError(e.GetType().Name + " in a coroutine of " + owner.GetType().Name + ": " + e.Message); return; }
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            waiting.Add(new Waiting { owner = owner, routine = routine, at = time + (wait == null ? FrameTime : wait.seconds) });
        }

        // Calls a method with no argument, whatever its access; false when the component has none.
        // As in Unity, an exception is logged and the frame goes on.
        internal static bool Call(Component target, string name)
        {
            MethodInfo method = Method(target.GetType(), name);
            if (method == null) return false;
            try { method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null); }
            catch (Exception e) { Debug.LogError(e.GetType().Name + " in " + target.GetType().Name + "." + name + ": " + e.Message); }
            return true;
        }

        internal static MethodInfo Method(Type type, string name)
        {
            string key = type.FullName + "." + name;
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
            {
                for (Type t = type; method == null && t != null; t = t.BaseType)
                    method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[key] = method;
            }
            return method;
        }

        static bool Live(MonoBehaviour b) { return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy; }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> all = new List<MonoBehaviour>();
            foreach (GameObject g in objects)
                foreach (Component c in g.components)
                    if (c is MonoBehaviour) all.Add((MonoBehaviour)c);
            return all;
        }
    }
}
