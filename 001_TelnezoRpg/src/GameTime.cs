using System;
using System.Globalization;

/// <summary>
/// Clock of the game: times are Unix seconds (UTC). The server stand-in runs on this machine, so
/// the server's clock is the device's.
/// </summary>
public static class GameTime
{
    public static readonly DateTime EpochDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>The device's UTC time in Unix seconds.</summary>
    public static long UtcNow
    {
        get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
    }

    /// <summary>The server's UTC time in Unix seconds.</summary>
    public static long ServerUtcNow
    {
        get { return UtcNow; }
    }

    /// <summary>The server's local time in Unix seconds; the server keeps UTC.</summary>
    public static long ServerNow
    {
        get { return ServerUtcNow; }
    }

    public static DateTime DTServerUtcNow
    {
        get { return GetDateTimeFromUnixTime(ServerUtcNow); }
    }

    public static DateTime DTServerNow
    {
        get { return GetDateTimeFromUnixTime(ServerNow); }
    }

    /// <summary>The player's local time.</summary>
    public static DateTime DTUserNow
    {
        get { return DateTime.Now; }
    }

    /// <summary>
    /// The element of the server's weekday: fire, water, tree, light and dark from Monday to
    /// Friday, the common (no element) at the weekend.
    /// </summary>
    public static Protocol.MonsterElementType GetDayOfWeekAsMonsterElementType()
    {
        switch (DTServerNow.DayOfWeek)
        {
            case DayOfWeek.Monday: return Protocol.MonsterElementType.Fire;
            case DayOfWeek.Tuesday: return Protocol.MonsterElementType.Water;
            case DayOfWeek.Wednesday: return Protocol.MonsterElementType.Tree;
            case DayOfWeek.Thursday: return Protocol.MonsterElementType.Light;
            case DayOfWeek.Friday: return Protocol.MonsterElementType.Dark;
            default: return Protocol.MonsterElementType.ME_None;
        }
    }

    /// <summary>The server's weekday as a dungeon's open day: SAT, SUN, else any time.</summary>
    public static Protocol.MsgGeneralDungeonStageInfo.OpenDay GetDayOfWeekAsOpenDay(bool serverTime = true)
    {
        switch ((serverTime ? DTServerNow : DateTime.Now).DayOfWeek)
        {
            case DayOfWeek.Saturday: return Protocol.MsgGeneralDungeonStageInfo.OpenDay.SAT;
            case DayOfWeek.Sunday: return Protocol.MsgGeneralDungeonStageInfo.OpenDay.SUN;
            default: return Protocol.MsgGeneralDungeonStageInfo.OpenDay.OPEN_DAY_ANYTIME;
        }
    }

    public static DateTime GetDateTimeFromUnixTime(long unixTime)
    {
        return EpochDate.AddSeconds(unixTime);
    }

    public static DateTime GetDateTimeFromUnixTime(ulong unixTime)
    {
        return EpochDate.AddSeconds(unixTime);
    }

    public static long GetUnixTimeFromDateTime(DateTime dateTime)
    {
        return (long)(dateTime.ToUniversalTime() - EpochDate).TotalSeconds;
    }

    /// <summary>Whether the Unix time falls on today's server (UTC) date.</summary>
    public static bool IsToday(long unixTime)
    {
        return GetDateTimeFromUnixTime(unixTime).Date == DTServerUtcNow.Date;
    }

    /// <summary>Whether the Unix time falls on today's date in the player's local time.</summary>
    public static bool IsLocalTimeToday(long unixTime)
    {
        return GetDateTimeFromUnixTime(unixTime).ToLocalTime().Date == DTUserNow.Date;
    }

    public static bool IsLocalTimeToday(ulong unixTime)
    {
        return IsLocalTimeToday((long)unixTime);
    }

    public static int GetIso8601WeekOfYear(DateTime dateTime)
    {
        return ISOWeek.GetWeekOfYear(dateTime);
    }

    public static DateTime GetFirstdayOfNextMonth(DateTime dateTime)
    {
        return new DateTime(dateTime.Year, dateTime.Month, 1).AddMonths(1);
    }
}
