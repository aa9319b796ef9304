// Stand-in for the Unity engine (not Unity's code): time, screen, input and the GUI event, all set by
// the start's typed commands. A frame is a fixed 1/60 s times Time.timeScale.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public const float Frame = 1f / 60f;
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float timeScale = 1;
        internal static void Reset() { time = 0; deltaTime = 0; timeScale = 1; }
        /// <summary>
        /// Each frame advances time by exactly 1/60 s scaled by timeScale, unlike Unity, where
        /// deltaTime is measured from the real time the frame took.
        /// </summary>
        internal static void Advance() { deltaTime = Frame * timeScale; time += deltaTime; }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 480 by 320 screen that nothing resizes, unlike Unity, where width and height
        /// report the actual screen or window.
        /// </summary>
        public static int width = 480;
        public static int height = 320;
    }

    public enum KeyCode { None, R, T }
    public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }
    public enum EventType { MouseDown, MouseUp, Repaint, Layout }

    public sealed class Event
    {
        public static Event current;
        public EventType type;
        public Vector2 mousePosition;
    }

    public static class Input
    {
        private static readonly HashSet<string> s_Held = new HashSet<string>();
        private static readonly HashSet<string> s_Down = new HashSet<string>();
        private static bool s_Pressed;

        public static Vector3 acceleration;
        public static DeviceOrientation deviceOrientation = DeviceOrientation.LandscapeLeft;
        public static bool multiTouchEnabled;
        /// <summary>Screen position of the pointer, y up from the bottom.</summary>
        public static Vector3 mousePosition;
        /// <summary>
        /// At most one touch is counted, from a typed press, unlike Unity, which counts every
        /// finger on the screen.
        /// </summary>
        public static int touchCount { get { return s_Pressed ? 1 : 0; } }

        internal static void Reset()
        {
            s_Held.Clear(); s_Down.Clear(); s_Pressed = false;
            acceleration = new Vector3(0, 0, -1); deviceOrientation = DeviceOrientation.LandscapeLeft; mousePosition = Vector3.zero;
        }
        internal static void EndFrame() { s_Down.Clear(); }
        internal static Vector2 GuiMouse() { return new Vector2(mousePosition.x, Screen.height - mousePosition.y); }

        /// <summary>A key pressed this frame; held keys stay down until released.</summary>
        public static void Key(string key, bool hold)
        {
            s_Down.Add(key);
            if (hold) s_Held.Add(key);
        }
        public static void ReleaseKey(string key) { s_Held.Remove(key); }

        /// <summary>The finger or mouse goes down at a GUI point (y down from the top).</summary>
        public static void Press(float x, float y)
        {
            mousePosition = new Vector3(x, Screen.height - y, 0);
            s_Pressed = true;
            Engine.Queue(new Event { type = EventType.MouseDown, mousePosition = new Vector2(x, y) });
        }
        public static void Release()
        {
            s_Pressed = false;
            Engine.Queue(new Event { type = EventType.MouseUp, mousePosition = GuiMouse() });
        }

        public static bool GetKeyDown(string name) { return s_Down.Contains(name); }
        public static bool GetKeyDown(KeyCode key) { return s_Down.Contains(key.ToString().ToLowerInvariant()); }
        public static bool GetMouseButton(int button) { return button == 0 && s_Pressed; }
        public static float GetAxisRaw(string axis)
        {
            // Any axis name other than Horizontal reads the vertical keys, unlike Unity, which
            // looks the name up in its input settings.
            bool plus = axis == "Horizontal" ? s_Held.Contains("right") || s_Held.Contains("d") : s_Held.Contains("up") || s_Held.Contains("w");
            bool minus = axis == "Horizontal" ? s_Held.Contains("left") || s_Held.Contains("a") : s_Held.Contains("down") || s_Held.Contains("s");
            return (plus ? 1 : 0) - (minus ? 1 : 0);
        }
    }
}
