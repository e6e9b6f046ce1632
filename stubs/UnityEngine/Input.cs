// Stand-in for the Unity engine's input (UnityEngine): keys, mouse and GUI events, fed by the host
// (Engine.Queue / Engine.MoveMouse) and seen by the scripts in the frame they arrive.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
    }

    public enum EventType
    {
        MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, Repaint = 7, Layout = 8,
        mouseDown = 0, mouseUp = 1, mouseMove = 2, mouseDrag = 3, keyDown = 4, keyUp = 5, repaint = 7, layout = 8,
    }

    public class Event
    {
        public EventType type;
        public KeyCode keyCode;
        public char character;
        public int button;
        public Vector2 mousePosition;

        public static Event current { get; internal set; }

        public bool functionKey => keyCode == KeyCode.Backspace || keyCode >= KeyCode.UpArrow;
    }

    public static class Input
    {
        // GUI coordinates of the pointer (top-left origin); mousePosition counts y from the bottom.
        internal static Vector2 pointer;
        internal static List<Event> frameEvents = new List<Event>();

        public static Vector3 mousePosition => new Vector3(pointer.x, Screen.height - pointer.y, 0f);

        public static bool GetMouseButtonDown(int button) => frameEvents.Any(e => e.type == EventType.MouseDown && e.button == button);
        public static bool GetMouseButtonUp(int button) => frameEvents.Any(e => e.type == EventType.MouseUp && e.button == button);
        public static bool GetKeyDown(KeyCode key) => frameEvents.Any(e => e.type == EventType.KeyDown && e.keyCode == key);
        public static bool GetKeyUp(KeyCode key) => frameEvents.Any(e => e.type == EventType.KeyUp && e.keyCode == key);
        public static bool GetKeyDown(string name) => GetKeyDown(Key(name));
        public static bool GetKeyUp(string name) => GetKeyUp(Key(name));

        /// <summary>
        /// Names are matched against the enum member names, ignoring case, and an unknown name
        /// falls back to KeyCode.None. Unity uses its own key names such as "up" and throws an
        /// ArgumentException for unknown ones.
        /// </summary>
        private static KeyCode Key(string name) => Enum.GetValues<KeyCode>()
            .FirstOrDefault(k => k.ToString().Equals(name, StringComparison.OrdinalIgnoreCase));
    }
}
