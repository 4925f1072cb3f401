// Stand-in for the Unity engine (UnityEngine.Debug): Log to standard output, warnings and errors to standard error.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        static readonly object gate = new object();

        // One line a message.
        static string Line(object message)
        {
            return message == null ? "Null" : message.ToString().Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ');
        }

        public static void Log(object message)
        {
            lock (gate)
                Console.Out.WriteLine(Line(message));
        }

        public static void LogWarning(object message)
        {
            lock (gate)
                Console.Error.WriteLine("Warning: " + Line(message));
        }

        public static void LogError(object message)
        {
            lock (gate)
                Console.Error.WriteLine("Error: " + Line(message));
        }

        /// <summary>
        /// Always checked here. Unity marks Debug.Assert conditional on UNITY_ASSERTIONS, so its
        /// release builds drop the call and never evaluate the arguments.
        /// </summary>
        public static void Assert(bool condition, object message)
        {
            if (!condition)
                LogError("Assertion failed: " + message);
        }

        public static void LogException(Exception exception)
        {
            lock (gate)
                Console.Error.WriteLine("Exception: " + exception);
        }
    }
}
