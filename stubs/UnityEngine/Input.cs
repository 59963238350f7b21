// Stand-in for UnityEngine.Input and UnityEngine.KeyCode (Unity engine). The setters are the stand-in's own; play calls them before a frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None, Backspace, Tab, Return, Escape, Space, Delete,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        KeypadPlus, KeypadMinus, UpArrow, DownArrow, RightArrow, LeftArrow,
        F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
    }

    public static class Input
    {
        static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();

        public static Vector3 mousePosition { get; private set; }

        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyDown(string name) => down.Contains(name);
        public static bool GetKeyUp(string name) => up.Contains(name);
        public static bool GetKey(KeyCode key) => GetKey(Name(key));
        public static bool GetKeyDown(KeyCode key) => GetKeyDown(Name(key));
        public static bool GetKeyUp(KeyCode key) => GetKeyUp(Name(key));
        public static bool GetMouseButton(int button) => GetKey("mouse " + button);
        public static bool GetMouseButtonDown(int button) => GetKeyDown("mouse " + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp("mouse " + button);

        // stand-in's own setters; a change makes the Down/Up edge true until the end of the next frame.
        public static void SetKey(string name, bool isHeld)
        {
            if (isHeld ? held.Add(name) : held.Remove(name))
                (isHeld ? down : up).Add(name);
        }

        public static void SetKey(KeyCode key, bool isHeld) => SetKey(Name(key), isHeld);
        public static void SetMouseButton(int button, bool isHeld) => SetKey("mouse " + button, isHeld);
        public static void SetMousePosition(Vector3 screenPosition) => mousePosition = screenPosition;

        static string Name(KeyCode key)
        {
            string s = key.ToString();
            switch (key)
            {
                case KeyCode.KeypadPlus: return "[+]";
                case KeyCode.KeypadMinus: return "[-]";
                case KeyCode.LeftShift: case KeyCode.RightShift: case KeyCode.LeftControl: case KeyCode.RightControl:
                case KeyCode.LeftAlt: case KeyCode.RightAlt:
                    return (s.StartsWith("Left") ? "left " : "right ") + s.Substring(s.StartsWith("Left") ? 4 : 5).Replace("Control", "ctrl").ToLowerInvariant();
            }
            if (s.StartsWith("Alpha"))
                return s.Substring(5);
            if (s.EndsWith("Arrow"))
                return s.Substring(0, s.Length - 5).ToLowerInvariant();
            return s.ToLowerInvariant();
        }

        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
        }

        internal static void Clear()
        {
            held.Clear();
            EndFrame();
            mousePosition = Vector3.zero;
        }
    }
}
