// Stand-in for UnityEngine.Screen, Application, Resources, Cursor, CursorMode, LayerMask and the inspector attributes (Unity engine).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Screen
    {
        /// <summary>
        /// Fixed sizes here; Unity reports the current screen or window size.
        /// </summary>
        public static int width { get; } = 1920;
        public static int height { get; } = 1080;
    }

    public static class Application
    {
        // stand-in's own: set by Quit.
        public static bool quitRequested;

        public static void Quit() => quitRequested = true;
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> registry = new Dictionary<string, Object>();

        /// <summary>
        /// Only objects put in registry are found here; Unity loads assets from the project's
        /// Resources folders.
        /// </summary>
        public static T Load<T>(string path) where T : Object => registry.TryGetValue(path, out Object o) ? o as T : null;
    }

    public enum CursorMode { Auto, ForceSoftware }

    public static class Cursor
    {
        // stand-in's own: the name of the texture last set (null for the default cursor).
        public static string current;

        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) => current = texture != null ? texture.name : null;
    }

    public struct LayerMask
    {
        /// <summary>
        /// Fixed layer names here; Unity reads them from the project's tag and layer settings.
        /// </summary>
        static readonly string[] names =
        {
            "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI",
            "Marine", "Tyranid", "Interactable", "Nonpassable", "Ground", "Marine FOV", "Tyranid FOV",
        };

        public int value;

        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };

        public static int NameToLayer(string layerName) => Array.IndexOf(names, layerName);

        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string n in layerNames)
                if (NameToLayer(n) >= 0)
                    mask |= 1 << NameToLayer(n);
            return mask;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute
    {
        public string menuName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        /// <summary>
        /// The bounds are dropped here; Unity's RangeAttribute keeps them as its min and max
        /// fields.
        /// </summary>
        public RangeAttribute(float min, float max) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }
}
