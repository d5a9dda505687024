// Stand-in for the Unity engine's time, input, screen, GUI, animation, audio, preferences and
// resources, with only the members that the game's scripts call; Engine drives them.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode { Escape = 27 }

    // A tap or key press holds for the frame after the host makes it.
    public static class Input
    {
        internal static bool tapped;
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        // Screen pixels, y up.
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonDown(int button) { return button == 0 && tapped; }

        public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
    }

    public enum ScreenOrientation { Unknown, Landscape }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 480;
        public static bool fullScreen;
        public static ScreenOrientation orientation;
    }

    // An orthographic camera at 100 pixels per unit, centred on its position.
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                GameObject o = GameObject.FindGameObjectWithTag("MainCamera");
                return o == null ? null : o.GetComponent<Camera>();
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return transform.position + new Vector3((position.x - Screen.width / 2f) / 100, (position.y - Screen.height / 2f) / 100, position.z);
        }
    }

    public enum TextAnchor { UpperLeft }

    public class GUIStyle
    {
        public TextAnchor alignment;
    }

    public class Texture2D : Object
    {
    }

    // Records what is drawn in a frame; GUI y runs down the screen.
    public static class GUI
    {
        internal static readonly Matrix4x4 identity = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
        public static Matrix4x4 matrix = identity;

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Draw(position, text);
        }

        // True when a tap of this frame falls inside the button on the screen.
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Rect r = Draw(position, text);
            float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
            return Input.tapped && x >= r.x && x <= r.x + r.width && y >= r.y && y <= r.y + r.height;
        }

        static Rect Draw(Rect position, string text)
        {
            Vector3 a = matrix.MultiplyPoint(new Vector3(position.x, position.y, 0));
            Vector3 b = matrix.MultiplyPoint(new Vector3(position.x + position.width, position.y + position.height, 0));
            Rect r = new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
            Engine.drawn.Add((text, r));
            return r;
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) { bools[name] = value; }

        public bool GetBool(string name) { return bools.TryGetValue(name, out bool value) && value; }
    }

    // Every clip is a blank placeholder of one second.
    public class AudioSource : Behaviour
    {
        public bool loop;
        public float time;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            time = 0;
        }

        public void Stop()
        {
            isPlaying = false;
            time = 0;
        }

        internal void Advance(float seconds)
        {
            if (!isPlaying) return;
            time += seconds;
            if (time < 1) return;
            if (loop) time -= 1;
            else Stop();
        }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) { return ints.TryGetValue(key, out int value) ? value : 0; }

        public static void SetInt(string key, int value) { ints[key] = value; }

        public static bool HasKey(string key) { return ints.ContainsKey(key); }

        public static void DeleteAll() { ints.Clear(); }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        // A path with nothing registered gives a blank placeholder (missing art).
        public static Object Load(string path)
        {
            return prefabs.TryGetValue(path, out GameObject prefab) ? prefab : Engine.Prefab(path);
        }
    }

    // Scenes are not written; the name asked for is kept for the host.
    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        public static void LoadLevel(string name) { loadedLevelName = name; }
    }
}
