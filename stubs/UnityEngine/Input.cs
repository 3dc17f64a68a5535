// Stand-in for the Unity engine's input and screen (UnityEngine): only the members that src/ calls.
// The host sets the touches, the held key, the axes and the GUI click between frames.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended
    }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        /// <summary>
        /// A tap at a GUI point (origin top-left), for the next frame only.
        /// </summary>
        public static Vector2? click;
        /// <summary>
        /// A pressed GUI point for repeat buttons, until let go.
        /// </summary>
        public static Vector2? held;
        static readonly SortedDictionary<int, Touch> fingers = new SortedDictionary<int, Touch>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static string key;
        static bool keyDown;

        public static Touch[] touches { get { return fingers.Values.ToArray(); } }

        public static bool GetKey(string name)
        {
            return key == name;
        }

        public static bool GetKeyDown(KeyCode code)
        {
            return keyDown && key == code.ToString().ToLower();
        }

        public static float GetAxis(string axisName)
        {
            float value;
            return axes.TryGetValue(axisName, out value) ? value : 0;
        }

        /// <summary>
        /// Holds a key (pressed on its next frame), or lets go with null.
        /// </summary>
        public static void HoldKey(string name)
        {
            key = name;
            keyDown = name != null;
        }

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        /// <summary>
        /// Finger id at a screen point (origin bottom-left); after Began it stays down as
        /// Stationary until a frame in which it Ended.
        /// </summary>
        public static void SetTouch(int id, TouchPhase phase, Vector2 position)
        {
            fingers[id] = new Touch { fingerId = id, phase = phase, position = position };
        }

        internal static void EndFrame()
        {
            click = null;
            keyDown = false;
            foreach (Touch t in touches)
            {
                if (t.phase == TouchPhase.Ended)
                    fingers.Remove(t.fingerId);
                else
                    SetTouch(t.fingerId, TouchPhase.Stationary, t.position);
            }
        }

        internal static void Reset()
        {
            click = held = null;
            fingers.Clear();
            axes.Clear();
            key = null;
            keyDown = false;
        }
    }

    public enum ScreenOrientation
    {
        Landscape
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 480;
        public static ScreenOrientation orientation;
    }
}
