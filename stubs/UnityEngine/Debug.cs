// Stand-in for UnityEngine.Debug (Unity engine): log lines go to the stand-in's own Debug.output.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        // stand-in's own: where log lines go.
        public static Action<string> output = Console.WriteLine;

        public static void Log(object message) => output?.Invoke(message?.ToString() ?? "Null");
        public static void LogWarning(object message) => output?.Invoke("Warning: " + (message?.ToString() ?? "Null"));
    }
}
