// Stand-in for UnityEngine.Input, written for this project. The host holds and releases keys; the
// named axes and buttons come from the input settings file shipped with the game
// (ProjectSettings/InputManager.txt: a line an axis, its name, negative key and positive key).
// GetAxis answers as GetAxisRaw does (-1, 0 or 1); a name the file lacks throws, as in the engine.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static HashSet<KeyCode> now = new HashSet<KeyCode>();
        static HashSet<KeyCode> before = new HashSet<KeyCode>();
        static Dictionary<string, KeyCode[]> axes;

        /// <summary>
        /// The settings file, copied beside the build.
        /// </summary>
        static readonly string settingsPath = Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "InputManager.txt");

        public static void HoldKey(KeyCode key) { held.Add(key); }
        public static void ReleaseKey(KeyCode key) { held.Remove(key); }

        internal static void BeginFrame()
        {
            before = now;
            now = new HashSet<KeyCode>(held);
        }

        internal static void Reset()
        {
            held.Clear();
            now = new HashSet<KeyCode>();
            before = new HashSet<KeyCode>();
        }

        public static bool GetKey(KeyCode key) { return now.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return now.Contains(key) && !before.Contains(key); }

        public static float GetAxis(string axisName) { return GetAxisRaw(axisName); }

        public static float GetAxisRaw(string axisName)
        {
            KeyCode[] keys = Axis(axisName);
            return (GetKey(keys[1]) ? 1f : 0f) - (GetKey(keys[0]) ? 1f : 0f);
        }

        public static bool GetButton(string buttonName) { return GetKey(Axis(buttonName)[1]); }
        public static bool GetButtonDown(string buttonName) { return GetKeyDown(Axis(buttonName)[1]); }

        static KeyCode[] Axis(string name)
        {
            if (axes == null)
            {
                Dictionary<string, KeyCode[]> read = new Dictionary<string, KeyCode[]>();
                foreach (string line in File.ReadAllLines(settingsPath))
                {
                    string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length < 3 || parts[0].StartsWith("#")) continue;
                    read[parts[0]] = new[] { Enum.Parse<KeyCode>(parts[1]), Enum.Parse<KeyCode>(parts[2]) };
                }
                axes = read;
            }
            if (!axes.TryGetValue(name, out KeyCode[] keys))
                throw new ArgumentException("Input Axis " + name + " is not setup.");
            return keys;
        }
    }

    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306,
        JoystickButton0 = 330, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4,
        JoystickButton5, JoystickButton6, JoystickButton7, JoystickButton8, JoystickButton9
    }
}
