/// <summary>The units of a time span, for splitting seconds into hours, minutes and seconds.</summary>
public static class TimeConstants
{
	public const long SECS_PER_MIN = 60;
	public const long MINS_PER_HOUR = 60;
	public const long HOURS_PER_DAY = 24;
}
