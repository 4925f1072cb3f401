/// <summary>
/// The game's fixed numbers: the seconds of a day, an hour and a minute.
/// </summary>
public static class Const
{
	public const int SECONDS_PER_MINUTE = 60;
	public const int SECONDS_PER_HOUR = 60 * SECONDS_PER_MINUTE;
	public const int SECONDS_PER_DAY = 24 * SECONDS_PER_HOUR;
}
