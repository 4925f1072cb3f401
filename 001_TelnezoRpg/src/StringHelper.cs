using System;
using System.Security.Cryptography;
using System.Text;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Texts and sprite names built for the UI: coloured text, remaining and elapsed times, hashes.
/// </summary>
public static class StringHelper
{
    /// <summary>The text in NGUI's colour tags, e.g. "[FF0000]3[-]".</summary>
    public static string GetColoredString(Color color, string text)
    {
        return GetColoredString(ColorHelper.ColorToHex(color), text);
    }

    /// <summary>The text in NGUI's colour tags for a colour given as "RRGGBB".</summary>
    public static string GetColoredString(string hexColor, string text)
    {
        return "[" + hexColor + "]" + text + "[-]";
    }

    /// <summary>Lower-case hex MD5 of the text's UTF-8 bytes.</summary>
    public static string Md5(string text)
    {
        byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(text));
        return Convert.ToHexString(hash).ToLowerInvariant();
    }

    /// <summary>
    /// Time left, e.g. "02:05:09" under a day and "1d 02:05:09" from a day on (the keys
    /// ustr.time.left and ustr.time.left.day); a past time shows zeros.
    /// </summary>
    public static string GetRemainString(long seconds)
    {
        TimeSpan left = TimeSpan.FromSeconds(Math.Max(0L, seconds));
        if (left.TotalDays < 1)
        {
            return string.Format(StringTable.Get("ustr.time.left"), left.Hours, left.Minutes, left.Seconds);
        }
        return string.Format(StringTable.Get("ustr.time.left.day"), left.Days, left.Hours, left.Minutes, left.Seconds);
    }

    public static string GetRemainTimeString(long seconds)
    {
        return GetRemainString(seconds);
    }

    /// <summary>Time left from now until end (both Unix seconds); withDays false counts the days in the hours.</summary>
    public static string GetRemainTimeString(long now, long end, bool withDays)
    {
        if (withDays)
        {
            return GetRemainString(end - now);
        }
        TimeSpan left = TimeSpan.FromSeconds(Math.Max(0L, end - now));
        return string.Format(StringTable.Get("ustr.time.left"), (int)left.TotalHours, left.Minutes, left.Seconds);
    }

    /// <summary>Time left until a gift of that expiry date (Unix seconds) expires.</summary>
    public static string ExpireDateString(ulong expireDate)
    {
        return GetRemainString((long)expireDate - GameTime.ServerUtcNow);
    }

    /// <summary>Time left until the next server midnight, shifted by that many hours.</summary>
    public static string GetRemainingTimeUntilMidnight(int offsetHours)
    {
        DateTime now = GameTime.DTServerUtcNow;
        DateTime next = now.Date.AddDays(1).AddHours(offsetHours);
        if (next <= now)
        {
            next = next.AddDays(1);
        }
        return GetRemainString((long)(next - now).TotalSeconds);
    }

    /// <summary>The format filled with the hours, minutes and seconds left until the clans' day ends (server midnight).</summary>
    public static string GetRemainingTimeUntilClanMidnight(string format)
    {
        DateTime now = GameTime.DTServerUtcNow;
        TimeSpan left = now.Date.AddDays(1) - now;
        return string.Format(format, left.Hours, left.Minutes, left.Seconds);
    }

    /// <summary>How long ago the last login (Unix seconds) was: just now, minutes, hours or days.</summary>
    public static string LastLoginDateString(ulong lastLogin)
    {
        TimeSpan ago = TimeSpan.FromSeconds(Math.Max(0L, GameTime.ServerUtcNow - (long)lastLogin));
        if (ago.TotalMinutes < 1)
        {
            return StringTable.Get("ustr.friend.login.time.just");
        }
        if (ago.TotalMinutes < 60)
        {
            return string.Format(StringTable.Get("ustr.friend.login.time.min"), ago.Minutes);
        }
        if (ago.TotalHours < 24)
        {
            return string.Format(StringTable.Get("ustr.friend.login.time.hour"), ago.Hours);
        }
        return string.Format(StringTable.Get("ustr.friend.login.time.day"), ago.Days);
    }

    /// <summary>Medal sprite of ranks 1 to 3 ("icon_61" to "icon_63"); 0 and any other rank get the plain "icon_60" that carries the number.</summary>
    public static string GetTopRankImage(int rank)
    {
        return "icon_6" + (rank >= 1 && rank <= 3 ? rank : 0);
    }

    /// <summary>Resources path of a package's icon texture.</summary>
    public static string GetPackageIconByName(string iconName)
    {
        return "UI/Shop/Package/" + iconName;
    }

    /// <summary>Sprite name of a profile icon; empty for an unknown icon.</summary>
    public static string GetUserProfileIconName(Protocol.MsgUserProfileIcon icon)
    {
        return icon != null ? icon.icon_name : string.Empty;
    }
}
