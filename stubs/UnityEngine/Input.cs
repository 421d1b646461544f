// Stand-in for Unity (UnityEngine.Input): the pointer and keys as the host's Tap/Drag/Key set them for a frame.
// The pointer is one finger, mirrored as the mouse (as on Android).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Input
    {
        static Vector3 s_Mouse;
        static bool s_Held, s_Down, s_Up;
        static Touch[] s_Touches = new Touch[0];
        static readonly HashSet<KeyCode> s_KeysDown = new HashSet<KeyCode>();

        public static Vector3 mousePosition => s_Mouse;
        /// <summary>
        /// Only button 0, the single finger, can be pressed here; Unity also reports the right and
        /// middle mouse buttons.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && s_Held;
        public static bool GetMouseButtonDown(int button) => button == 0 && s_Down;
        public static bool GetMouseButtonUp(int button) => button == 0 && s_Up;
        public static int touchCount => s_Touches.Length;
        public static Touch[] touches => (Touch[])s_Touches.Clone();
        public static Touch GetTouch(int index) => s_Touches[index];
        /// <summary>
        /// Always 0 here, unlike Unity, which reads the named axis from its input settings.
        /// </summary>
        public static float GetAxis(string axisName) => 0f;
        public static bool GetKeyDown(KeyCode key) => s_KeysDown.Contains(key);

        internal static void SetPointer(Vector2 p, TouchPhase phase)
        {
            s_Mouse = p;
            s_Down = phase == TouchPhase.Began;
            s_Up = phase == TouchPhase.Ended;
            s_Held = !s_Up;
            s_Touches = new[] { new Touch { fingerId = 0, position = p, phase = phase, deltaTime = Time.unscaledDeltaTime } };
        }

        internal static void PressKey(KeyCode key) => s_KeysDown.Add(key);

        internal static void EndFrame()
        {
            s_KeysDown.Clear();
            s_Down = false;
            if (s_Up || !s_Held) { s_Up = false; s_Held = false; s_Touches = new Touch[0]; return; }
            Touch t = s_Touches[0];
            t.phase = TouchPhase.Stationary;
            s_Touches = new[] { t };
        }

        internal static void Clear()
        {
            s_Mouse = Vector3.zero;
            s_Held = s_Down = s_Up = false;
            s_Touches = new Touch[0];
            s_KeysDown.Clear();
        }
    }
}
