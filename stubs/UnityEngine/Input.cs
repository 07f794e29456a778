// Stand-in for the Unity engine's Input and Screen: the host and tests set the frame's touches and the screen size.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public float deltaTime;
        public int tapCount;
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly List<Touch> current = new List<Touch>();
        static readonly HashSet<string> keysDown = new HashSet<string>();
        /// <summary>The device tilt; the host and tests set it.</summary>
        public static Vector3 acceleration;
        public static bool GetKeyDown(string name) { return keysDown.Contains(name); }
        /// <summary>The keys pressed down in the next frame (host and tests).</summary>
        public static void SetKeysDown(params string[] names) { keysDown.Clear(); keysDown.UnionWith(names); }
        public static Touch[] touches { get { return current.ToArray(); } }
        public static int touchCount { get { return current.Count; } }
        public static Touch GetTouch(int index) { return current[index]; }

        /// <summary>The touches of the next frame (host and tests); they stay until the next call.</summary>
        public static void SetTouches(params Touch[] frameTouches) { current.Clear(); current.AddRange(frameTouches); }
        internal static void Reset() { current.Clear(); keysDown.Clear(); acceleration = Vector3.zero; }
    }

    public static class Screen
    {
        public static int width = 960;
        public static int height = 640;
    }
}
