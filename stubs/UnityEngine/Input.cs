// Stand-in for UnityEngine.Input: no device; touches, mouse and keys are whatever the host sets through EngineHost.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        internal static Touch[] s_touches = new Touch[0];
        internal static Vector3 s_mousePosition;
        internal static readonly bool[] s_mouse = new bool[3];
        static readonly bool[] s_mousePrev = new bool[3];
        static readonly bool[] s_mouseNow = new bool[3];
        internal static readonly HashSet<KeyCode> s_keys = new HashSet<KeyCode>();
        static HashSet<KeyCode> s_keysPrev = new HashSet<KeyCode>(), s_keysNow = new HashSet<KeyCode>();

        // The held state seen during a frame is fixed at its start, so Down/Up hold for exactly one frame.
        internal static void BeginFrame()
        {
            for (int i = 0; i < 3; i++) { s_mousePrev[i] = s_mouseNow[i]; s_mouseNow[i] = s_mouse[i]; }
            s_keysPrev = s_keysNow;
            s_keysNow = new HashSet<KeyCode>(s_keys);
        }
        internal static void ResetAll()
        {
            s_touches = new Touch[0];
            s_mousePosition = Vector3.zero;
            for (int i = 0; i < 3; i++) s_mouse[i] = s_mousePrev[i] = s_mouseNow[i] = false;
            s_keys.Clear();
            s_keysPrev = new HashSet<KeyCode>();
            s_keysNow = new HashSet<KeyCode>();
        }

        public static bool multiTouchEnabled { get; set; } = true;
        /// <summary>
        /// This is true only while the host has set at least one touch, unlike Unity, which reports
        /// whether the device supports touch even when no finger is down.
        /// </summary>
        public static bool touchSupported { get { return s_touches.Length > 0; } }
        public static int touchCount { get { return s_touches.Length; } }
        public static Touch[] touches { get { return (Touch[])s_touches.Clone(); } }
        public static Touch GetTouch(int index) { return s_touches[index]; }

        public static bool mousePresent { get { return true; } }
        public static Vector3 mousePosition { get { return s_mousePosition; } }
        public static Vector2 mouseScrollDelta { get { return Vector2.zero; } }
        public static bool GetMouseButton(int button) { return s_mouseNow[button]; }
        public static bool GetMouseButtonDown(int button) { return s_mouseNow[button] && !s_mousePrev[button]; }
        public static bool GetMouseButtonUp(int button) { return !s_mouseNow[button] && s_mousePrev[button]; }

        public static bool anyKey { get { return s_keysNow.Count > 0 || s_mouseNow[0] || s_mouseNow[1] || s_mouseNow[2]; } }
        /// <summary>
        /// Only keys count here, unlike Unity, where a mouse button pressed this frame also makes
        /// anyKeyDown true.
        /// </summary>
        public static bool anyKeyDown { get { foreach (KeyCode k in s_keysNow) if (!s_keysPrev.Contains(k)) return true; return false; } }
        public static bool GetKey(KeyCode key) { return s_keysNow.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return s_keysNow.Contains(key) && !s_keysPrev.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return !s_keysNow.Contains(key) && s_keysPrev.Contains(key); }
        public static string inputString { get { return ""; } }
        public static string compositionString { get { return ""; } }
        /// <summary>
        /// Returns 0 for any name, unlike Unity, which reads the configured axis and throws for a
        /// name that is not set up.
        /// </summary>
        public static float GetAxis(string axisName) { return 0f; }
        public static float GetAxisRaw(string axisName) { return 0f; }
        public static bool GetButton(string buttonName) { return false; }
        public static bool GetButtonDown(string buttonName) { return false; }
        public static bool GetButtonUp(string buttonName) { return false; }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
        A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
        N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
        Delete = 127, KeypadEnter = 271, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        Insert = 277, Home = 278, End = 279, PageUp = 280, PageDown = 281,
        F1 = 282, F2 = 283, F3 = 284, F4 = 285, F5 = 286, F6 = 287, F7 = 288, F8 = 289, F9 = 290, F10 = 291, F11 = 292, F12 = 293,
        RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308,
        Mouse0 = 323, Mouse1 = 324, Mouse2 = 325, Mouse3 = 326, Mouse4 = 327, Mouse5 = 328, Mouse6 = 329,
        JoystickButton0 = 330, JoystickButton1 = 331, JoystickButton2 = 332, JoystickButton3 = 333
    }
}
