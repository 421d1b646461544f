// Stand-in for Unity (UnityEngine): Debug, the engine log, written to the console.
using System;

namespace UnityEngine
{
    public class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);

        /// <summary>Scene-view lines are not drawn here.</summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }
}
