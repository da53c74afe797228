// Part of the stand-in for the Unity engine: the log, written to standard error.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        // The player is a development build (the game's developers run it), as Unity's is with
        // "Development Build" ticked.
        public static bool isDebugBuild { get { return true; } }

        static void Write(string kind, object message)
        {
            Console.Error.WriteLine(kind + (message == null ? "Null" : message.ToString()));
        }

        public static void Log(object message) { Write("", message); }
        public static void LogWarning(object message) { Write("Warning: ", message); }
        public static void LogError(object message) { Write("Error: ", message); }
        public static void LogException(Exception exception) { Write("Exception: ", exception); }
    }
}
