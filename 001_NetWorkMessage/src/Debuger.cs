using UnityEngine;

/// <summary>
/// Short log calls of the smithing and activity code, written to the engine's log.
/// </summary>
public static class Debuger
{
    public static void LogError(string message)
    {
        Debug.LogError(message);
    }
}
