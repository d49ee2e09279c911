// Stand-in for the Unity engine: a plain replacement that runs the project's scripts without Unity.
// Keys and touches, fed by the host program.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { Escape = 27 }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public Vector2 deltaPosition;
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static Touch[] current = new Touch[0];

        public static bool multiTouchEnabled = true;

        /// <summary>True during the one frame after the key went down.</summary>
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);

        public static int touchCount => current.Length;

        public static Touch GetTouch(int index) => current[index];

        public static Touch[] touches => (Touch[])current.Clone();

        /// <summary>The host presses a key for the next frame.</summary>
        public static void PressKey(KeyCode key) => pressed.Add(key);

        /// <summary>The host sets the fingers on the screen until it sets others.</summary>
        public static void SetTouches(params Touch[] fingers) => current = fingers;

        internal static void EndFrame() => pressed.Clear();
    }
}
