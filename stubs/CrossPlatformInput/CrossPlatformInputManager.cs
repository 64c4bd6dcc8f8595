// Stand-in for the Standard Assets' CrossPlatformInputManager, written for this project: virtual
// buttons that on-screen controls (here, the host) set. A button set down answers GetButtonDown in
// the next frame and GetButton until it is set up. No on-screen stick sets an axis: axes read 0.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, int> downAt = new Dictionary<string, int>();
        static readonly Dictionary<string, int> upAt = new Dictionary<string, int>();
        static readonly HashSet<string> pressed = new HashSet<string>();

        public static void SetButtonDown(string name)
        {
            if (pressed.Add(name)) downAt[name] = Time.frameCount + 1;
        }

        public static void SetButtonUp(string name)
        {
            if (pressed.Remove(name)) upAt[name] = Time.frameCount + 1;
        }

        public static bool GetButton(string name)
        {
            return pressed.Contains(name);
        }

        public static bool GetButtonDown(string name)
        {
            return downAt.TryGetValue(name, out int frame) && frame == Time.frameCount;
        }

        public static bool GetButtonUp(string name)
        {
            return upAt.TryGetValue(name, out int frame) && frame == Time.frameCount;
        }

        public static float GetAxis(string name)
        {
            return 0f;
        }

        internal static void Reset()
        {
            downAt.Clear();
            upAt.Clear();
            pressed.Clear();
        }
    }
}
