// Stand-in for the Unity engine's player loop and editor, for the host program: builds prefabs,
// taps and presses, runs frames and keeps what the frame drew.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        public static readonly List<(string text, Rect rect)> drawn = new List<(string text, Rect rect)>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();

        // Empties the scene, the prefabs and what was recorded, for a fresh start.
        public static void Clear()
        {
            scene.Clear();
            drawn.Clear();
            destroyed.Clear();
            Resources.prefabs.Clear();
            GoogleAnalytics.screens.Clear();
            Application.loadedLevelName = null;
            Input.tapped = false;
            Input.pressed.Clear();
        }

        // A prefab that Resources.Load finds under path; it stays out of the scene, so it never wakes.
        public static GameObject Prefab(string path)
        {
            GameObject prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
            scene.Remove(prefab);
            Resources.prefabs[path] = prefab;
            return prefab;
        }

        public static void Tap(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.tapped = true;
        }

        public static void Press(KeyCode key)
        {
            Input.pressed.Add(key);
        }

        // One frame of the given length.
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds;
            List<MonoBehaviour> live = scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour b in live.Where(b => !b.started && b.enabled))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (MonoBehaviour b in live.Where(b => b.started))
                Send(b, "Update");
            drawn.Clear();
            foreach (MonoBehaviour b in live)
            {
                GUI.matrix = GUI.identity;
                Send(b, "OnGUI");
            }
            foreach (GameObject o in destroyed.Distinct().ToList())
            {
                foreach (Component c in o.components)
                    Send(c, "OnDestroy");
                scene.Remove(o);
            }
            destroyed.Clear();
            Input.tapped = false;
            Input.pressed.Clear();
            foreach (AudioSource a in scene.SelectMany(o => o.components.OfType<AudioSource>()))
                a.Advance(seconds);
        }

        // Found by name, private ones too; only enabled behaviours of objects in the scene get it.
        internal static void Send(Component c, string message)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b == null || !b.enabled || !scene.Contains(c.gameObject)) return;
            MethodInfo m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m != null) m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
