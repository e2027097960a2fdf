/*
 * Wraps Unity's Debug logging methods in Conditional("DEBUG") methods. In builds without the DEBUG
 * symbol, the compiler removes every call to them, including the evaluation of their arguments.
 */
using UnityEngine;
using System.Diagnostics;

/// <summary>
/// リリースビルド時にDebug.Logを無くした
/// </summary>
public static class MyDebug
{
    /// <summary>
    /// Because the call site itself is dropped, any side effects in the message expression also
    /// vanish outside debug builds.
    /// </summary>
    [Conditional("DEBUG")]
    public static void Log(Object message)
    {
        UnityEngine.Debug.Log(message);
    }

    [Conditional("DEBUG")]
    public static void Log(Object message, Object context)
    {
        UnityEngine.Debug.Log(message, context);
    }

    [Conditional("DEBUG")]
    public static void LogWarning(Object message)
    {
        UnityEngine.Debug.LogWarning(message);
    }

    [Conditional("DEBUG")]
    public static void LogWarning(Object message, Object context)
    {
        UnityEngine.Debug.LogWarning(message, context);
    }

    [Conditional("DEBUG")]
    public static void LogError(Object message)
    {
        UnityEngine.Debug.LogError(message);
    }

    [Conditional("DEBUG")]
    public static void LogError(Object message, Object context)
    {
        UnityEngine.Debug.LogError(message, context);
    }
}
