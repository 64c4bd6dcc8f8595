// Stand-ins for UnityEngine's Application and Debug, written for this project. This machine has no
// network, so internetReachability is NotReachable; Quit raises quitting, and the host ends.
using System;
using System.IO;

namespace UnityEngine
{
    public enum NetworkReachability
    {
        NotReachable = 0
    }

    public static class Application
    {
        /// <summary>
        /// Where the game keeps its files; the host sets it.
        /// </summary>
        public static string persistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "maze-save");

        public static NetworkReachability internetReachability { get { return NetworkReachability.NotReachable; } }

        public static event Action quitting;

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        internal static void LogError(object message) { Console.WriteLine("Error: " + message); }
        internal static void LogException(Exception exception) { Console.WriteLine("Exception: " + exception); }
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public abstract class PropertyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }
}
