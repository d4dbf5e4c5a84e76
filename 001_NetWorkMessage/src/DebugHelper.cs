using UnityEngine;
using UnityCommon.DebugTools;

/// <summary>
/// The game's log: lines go to the engine log while m_debug is on, and into the debug window's
/// list while m_showInWindow is on. Also named UnityCommon.DebugTools.DebugHelper (below).
/// </summary>
public class DebugHelper
{
    public static bool m_debug = true;

    public static bool m_showInWindow = false;

    /// <summary>
    /// Newest lines kept for the debug window.
    /// </summary>
    public static DebugData s_windowData = new DebugData();

    /// <param name="withTime">prefixes the line with the game time in seconds</param>
    public static void Log(DebugTypeEnum type, string message, bool withTime = false)
    {
        string line = Format(type, message, withTime);
        if (m_debug)
            Debug.Log(line);
        Keep(line);
    }

    public static void LogWarning(DebugTypeEnum type, string message, bool withTime = false)
    {
        string line = Format(type, message, withTime);
        if (m_debug)
            Debug.LogWarning(line);
        Keep(line);
    }

    public static void LogError(DebugTypeEnum type, string message, bool withTime = false)
    {
        string line = Format(type, message, withTime);
        if (m_debug)
            Debug.LogError(line);
        Keep(line);
    }

    static string Format(DebugTypeEnum type, string message, bool withTime)
    {
        if (withTime)
            return string.Format("[{0}] {1:F2} {2}", type, Time.realtimeSinceStartup, message);
        return string.Format("[{0}] {1}", type, message);
    }

    static void Keep(string line)
    {
        if (m_showInWindow)
            s_windowData.Add(line);
    }
}

namespace UnityCommon.DebugTools
{
    public class DebugHelper : global::DebugHelper { }
}
