// Stand-in for the Unity engine (UnityEngine): Debug, writing every message to the console.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message ?? "null");
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
        public static void LogError(object message) => Log(message);
        internal static void LogException(Exception exception) => Console.WriteLine(exception);
    }
}
