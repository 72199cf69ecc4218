// Stand-in for Unity's engine (UnityEngine): Time, Input, Screen, Application and Debug, driven by Engine.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Holds static frame state that Engine fills in. Time stores doubles and returns them as
    /// floats. Input answers held, down and up tests from the current and previous key and button
    /// sets, and NextFrame moves the next set to current and the current set to last.
    /// </summary>
    public static class Time
    {
        internal static double _time, _unscaledTime, _deltaTime, _unscaledDeltaTime;
        internal static int _frameCount;

        public static float timeScale = 1f;

        public static float deltaTime { get { return (float)_deltaTime; } }
        public static float unscaledDeltaTime { get { return (float)_unscaledDeltaTime; } }
        public static float time { get { return (float)_time; } }
        public static float unscaledTime { get { return (float)_unscaledTime; } }
        /// <summary>
        /// Unity gives wall-clock time here; this stub returns the unscaled game time, which moves
        /// only as Engine advances it.
        /// </summary>
        public static float realtimeSinceStartup { get { return (float)_unscaledTime; } }
    }

    public static class Input
    {
        // Held state as of this frame, and as of the previous frame; Engine sets the next state.
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>(), lastKeys = new HashSet<KeyCode>(), nextKeys = new HashSet<KeyCode>();
        internal static bool[] buttons = new bool[7], lastButtons = new bool[7], nextButtons = new bool[7];
        internal static Vector3 _mousePosition;

        public static Vector3 mousePosition { get { return _mousePosition; } }
        public static bool touchPressureSupported { get { return Engine.TouchPressureSupported; } }

        static bool IsMouse(KeyCode key, out int button)
        {
            button = key - KeyCode.Mouse0;
            return key >= KeyCode.Mouse0 && key <= KeyCode.Mouse6;
        }

        public static bool GetMouseButton(int button) { return buttons[button]; }
        public static bool GetMouseButtonDown(int button) { return buttons[button] && !lastButtons[button]; }
        public static bool GetMouseButtonUp(int button) { return !buttons[button] && lastButtons[button]; }

        public static bool GetKey(KeyCode key)
        {
            return IsMouse(key, out int b) ? GetMouseButton(b) : keys.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return IsMouse(key, out int b) ? GetMouseButtonDown(b) : keys.Contains(key) && !lastKeys.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return IsMouse(key, out int b) ? GetMouseButtonUp(b) : !keys.Contains(key) && lastKeys.Contains(key);
        }

        public static bool anyKey
        {
            get { return keys.Count > 0 || Array.IndexOf(buttons, true) >= 0; }
        }

        public static bool anyKeyDown
        {
            get
            {
                for (int i = 0; i < buttons.Length; i++)
                {
                    if (GetMouseButtonDown(i)) return true;
                }
                foreach (KeyCode k in keys)
                {
                    if (!lastKeys.Contains(k)) return true;
                }
                return false;
            }
        }

        internal static void NextFrame()
        {
            lastKeys = new HashSet<KeyCode>(keys);
            keys = new HashSet<KeyCode>(nextKeys);
            lastButtons = (bool[])buttons.Clone();
            buttons = (bool[])nextButtons.Clone();
        }

        internal static void Clear()
        {
            keys.Clear();
            lastKeys.Clear();
            nextKeys.Clear();
            buttons = new bool[7];
            lastButtons = new bool[7];
            nextButtons = new bool[7];
            _mousePosition = Vector3.zero;
        }
    }

    public static class Screen
    {
        internal static int _width = 1024, _height = 768;

        public static int width { get { return _width; } }
        public static int height { get { return _height; } }
    }

    public static class Application
    {
        internal static string[] levels = new string[0];
        internal static string _loadedLevelName = "";
        internal static int _loadedLevel;
        internal static RuntimePlatform _platform = RuntimePlatform.Android;

        public static int targetFrameRate = -1;

        public static string loadedLevelName { get { return _loadedLevelName; } }
        public static int loadedLevel { get { return _loadedLevel; } }
        public static RuntimePlatform platform { get { return _platform; } }

        public static string persistentDataPath
        {
            get
            {
                string path = Path.Combine(Path.GetTempPath(), "UnityStandIn", "persistent");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            return Engine.QueueLoad(Array.IndexOf(levels, name), name);
        }

        public static AsyncOperation LoadLevelAsync(int index)
        {
            return Engine.QueueLoad(index, index >= 0 && index < levels.Length ? levels[index] : "");
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }
}
