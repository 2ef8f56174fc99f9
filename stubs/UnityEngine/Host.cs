// Stand-in for the Unity engine: time, input, screen, application, logging and player preferences.
// The Set* input calls and Time/Screen setters are the host's part: a test or the example plays
// the user through them.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum SystemLanguage { English = 10, French = 14, German = 15, Russian = 30, Unknown = 42 }

    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float fixedDeltaTime = 0.02f;
        public static int frameCount { get; private set; }

        internal static void Advance(float dt)
        {
            deltaTime = dt;
            time += dt;
            frameCount++;
        }

        internal static void Reset()
        {
            time = deltaTime = 0;
            frameCount = 0;
        }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysBefore = new HashSet<KeyCode>();
        static readonly bool[] buttons = new bool[3], buttonsBefore = new bool[3];
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static Touch[] currentTouches = new Touch[0];

        public static Vector3 mousePosition { get; private set; }
        internal static Vector3 mousePositionBefore { get; private set; }

        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key) && !keysBefore.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return !keys.Contains(key) && keysBefore.Contains(key); }
        public static bool GetMouseButton(int button) { return buttons[button]; }
        public static bool GetMouseButtonDown(int button) { return buttons[button] && !buttonsBefore[button]; }
        public static bool GetMouseButtonUp(int button) { return !buttons[button] && buttonsBefore[button]; }

        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out var v) ? v : 0f;
        }

        public static int touchCount { get { return currentTouches.Length; } }
        public static Touch[] touches { get { return (Touch[])currentTouches.Clone(); } }
        public static Touch GetTouch(int index) { return currentTouches[index]; }

        // Host side: what the user does before the next frame.
        public static void SetKey(KeyCode key, bool down)
        {
            if (down) keys.Add(key); else keys.Remove(key);
        }

        public static void SetMouseButton(int button, bool down) { buttons[button] = down; }
        public static void SetMousePosition(Vector3 position) { mousePosition = position; }
        public static void SetTouches(params Touch[] value) { currentTouches = value ?? new Touch[0]; }

        /// A wheel step lasts one frame.
        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

        internal static void EndFrame()
        {
            keysBefore.Clear();
            keysBefore.UnionWith(keys);
            Array.Copy(buttons, buttonsBefore, buttons.Length);
            mousePositionBefore = mousePosition;
            axes.Clear();
        }

        internal static void Reset()
        {
            keys.Clear();
            Array.Clear(buttons, 0, buttons.Length);
            EndFrame();
            mousePosition = mousePositionBefore = Vector3.zero;
            currentTouches = new Touch[0];
        }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1024;
        public static int height { get; private set; } = 768;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Application
    {
        static string assets;

        public static bool isPlaying { get { return true; } }

        /// The assets folder: src/ of the checkout, unless the host sets another.
        public static string dataPath
        {
            get
            {
                if (assets == null)
                    for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null && assets == null; dir = dir.Parent)
                        if (File.Exists(Path.Combine(dir.FullName, "src", "Assembly-CSharp.csproj")))
                            assets = Path.Combine(dir.FullName, "src");
                return assets;
            }
            set { assets = value; }
        }

        public static void Quit()
        {
            PlayerLoop.Quit();
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }

        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
            Console.WriteLine("DrawLine " + start + " " + end + " " + color);
        }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
            Console.WriteLine("DrawRay " + start + " " + dir + " " + color);
        }
    }

    /// Kept in memory for the life of the process.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key, out var v) ? v : defaultValue;
        }

        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }
}
