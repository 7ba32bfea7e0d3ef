// A stand-in for the Unity engine, written for this project: time and the input that the host gives.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None, Space, LeftArrow, RightArrow, UpArrow, DownArrow,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
    }

    public struct Touch
    {
        public Vector2 position;
    }

    public static class Time
    {
        public static float deltaTime => 0.02f;
        public static float time => Engine.frame * deltaTime;
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        static bool mouseHeld;

        public static Vector3 mousePosition { get; private set; }
        public static int touchCount => 0;

        public static bool GetKey(KeyCode key) => held.Contains(key);

        // True from the press until the end of the next frame.
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;

        public static float GetAxis(string axisName) => axisName == "Horizontal"
            ? (GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) ? 1 : 0)
            : throw new ArgumentException("Input Axis " + axisName + " is not setup");

        public static Touch GetTouch(int index) => throw new ArgumentOutOfRangeException(nameof(index), "no touches");

        // The host's hands: a key held or let go, the left button held at a screen pixel or let go.
        public static void Press(KeyCode key)
        {
            if (held.Add(key)) down.Add(key);
        }

        public static void Release(KeyCode key) => held.Remove(key);

        public static void Mouse(bool held, Vector3 position)
        {
            mouseHeld = held;
            mousePosition = position;
        }

        internal static void EndFrame() => down.Clear();

        internal static void Reset()
        {
            held.Clear();
            down.Clear();
            Mouse(false, default);
        }
    }
}
