// Stand-in for the Prime31 plug-in's DateTime helpers: only the members the game's scripts call.
using System;

namespace Prime31
{
	public static class DateTimeExtensions
	{
		private static readonly DateTime sEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		/// <summary>Seconds from the Unix epoch to the date (a date of unspecified kind is taken as UTC).</summary>
		public static long toEpochTime(this DateTime self)
		{
			DateTime utc = self.Kind == DateTimeKind.Local ? self.ToUniversalTime() : DateTime.SpecifyKind(self, DateTimeKind.Utc);
			return (long)(utc - sEpoch).TotalSeconds;
		}
	}
}
