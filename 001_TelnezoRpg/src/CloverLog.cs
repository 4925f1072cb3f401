/*
 * Wraps Unity's Debug log calls, turning the message into text and formatting it only when
 * arguments are given.
 */
using System;
using UnityEngine;

/// <summary>The game's log: messages (with string.Format arguments when given) go to the engine's log.</summary>
public static class CloverLog
{
    public static void Log(object msg, params object[] args)
    {
        Debug.Log(Format(msg, args));
    }

    public static void LogWarning(object msg, params object[] args)
    {
        Debug.LogWarning(Format(msg, args));
    }

    public static void LogError(object msg, params object[] args)
    {
        Debug.LogError(Format(msg, args));
    }

    public static void LogException(Exception e)
    {
        Debug.LogException(e);
    }

    private static string Format(object msg, object[] args)
    {
        string text = msg == null ? "null" : msg.ToString();
        // Without arguments the text is kept as it is, so braces in it are not parsed: Log("hp
        // {0}/{1}", 5, 9) gives "hp 5/9", while Log("{x}") stays "{x}". A null msg prints "null".
        return args == null || args.Length == 0 ? text : string.Format(text, args);
    }
}
