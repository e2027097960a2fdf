// Stand-in for the engine's Debug (UnityEngine): the forms with a context object, which the console
// has no use for, so they print as the plain forms do.
namespace UnityEngine
{
    public static partial class Debug
    {
        public static void Log(object message, Object context) => Log(message);
        public static void LogWarning(object message, Object context) => LogWarning(message);
        public static void LogError(object message, Object context) => LogError(message);
    }
}
