// Stand-in for UnityEngine.Input and UnityEngine.KeyCode (Unity engine). The setters are the stand-in's own; play calls them before a frame.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// The members are declared in their own order here, so their numeric values differ from
    /// Unity's KeyCode, where A is 97.
    /// </summary>
    public enum KeyCode
    {
        A, D, S, W,
        KeypadPlus, KeypadMinus, UpArrow, DownArrow, RightArrow, LeftArrow,
        LeftShift,
    }

    public static class Input
    {
        static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();

        public static Vector3 mousePosition { get; private set; }

        /// <summary>
        /// An unknown key name just gives false here; Unity throws an ArgumentException.
        /// </summary>
        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyDown(string name) => down.Contains(name);
        public static bool GetKeyUp(string name) => up.Contains(name);
        public static bool GetKey(KeyCode key) => GetKey(Name(key));
        public static bool GetKeyDown(KeyCode key) => GetKeyDown(Name(key));
        public static bool GetMouseButton(int button) => GetKey("mouse " + button);
        public static bool GetMouseButtonDown(int button) => GetKeyDown("mouse " + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp("mouse " + button);

        // stand-in's own setters; a change makes the Down/Up edge true until the end of the next frame.
        public static void SetKey(string name, bool isHeld)
        {
            if (isHeld ? held.Add(name) : held.Remove(name))
                (isHeld ? down : up).Add(name);
        }

        public static void SetMouseButton(int button, bool isHeld) => SetKey("mouse " + button, isHeld);
        public static void SetMousePosition(Vector3 screenPosition) => mousePosition = screenPosition;

        static string Name(KeyCode key)
        {
            string s = key.ToString();
            switch (key)
            {
                case KeyCode.KeypadPlus: return "[+]";
                case KeyCode.KeypadMinus: return "[-]";
                case KeyCode.LeftShift:
                    return (s.StartsWith("Left") ? "left " : "right ") + s.Substring(s.StartsWith("Left") ? 4 : 5).Replace("Control", "ctrl").ToLowerInvariant();
            }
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
