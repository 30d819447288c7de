/*
 * Forwards error messages to Unity's error log.
 */
using UnityEngine;

/// <summary>
/// 日志
/// </summary>
public static class Logger
{
    public static void Error(string message)
    {
        Debug.LogError(message);
    }
}
