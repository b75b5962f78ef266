using System;

namespace EagleClr
{
    /// <summary>
    /// Conversions between the system's times (nanoseconds since the Unix epoch, UTC) and
    /// DateTime, and between UTC and the user's local time.
    /// </summary>
    public static class DateTimeOps
    {
        public static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private const long k_nanoSecondsPerTick = 100L;

        /// <summary>
        /// Nanoseconds since the epoch to a UTC DateTime; sub-tick nanoseconds are dropped.
        /// </summary>
        public static DateTime NanoSecondsToDateTime(this long nanoSeconds)
        {
            return Epoch.AddTicks(nanoSeconds / k_nanoSecondsPerTick);
        }

        /// <summary>
        /// A DateTime to nanoseconds since the epoch; a local or unspecified time is taken as
        /// UTC after converting it with ToUniversalTime.
        /// </summary>
        public static long DateTimeToNanoSeconds(DateTime dateTime)
        {
            return (ToUniversalTime(dateTime).Ticks - Epoch.Ticks) * k_nanoSecondsPerTick;
        }

        /// <summary>
        /// A UTC time to the user's local time; an unspecified kind counts as UTC and a local
        /// time is returned as it is.
        /// </summary>
        public static DateTime ToLocalTime(DateTime dateTime)
        {
            if (dateTime.Kind == DateTimeKind.Local)
                return dateTime;
            return DateTime.SpecifyKind(dateTime, DateTimeKind.Utc).ToLocalTime();
        }

        /// <summary>
        /// A local time to UTC; an unspecified kind counts as local and a UTC time is returned
        /// as it is.
        /// </summary>
        public static DateTime ToUniversalTime(DateTime dateTime)
        {
            if (dateTime.Kind == DateTimeKind.Utc)
                return dateTime;
            return DateTime.SpecifyKind(dateTime, DateTimeKind.Local).ToUniversalTime();
        }
    }
}
