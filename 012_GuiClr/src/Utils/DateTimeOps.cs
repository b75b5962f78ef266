/*
 * Date helpers: rounding a DateTime to a multiple of a span, and converting nanosecond counts to
 * UTC or local time with DateTime.MinValue as the error sentinel. The validity and range checks
 * are built on that same sentinel.
 */
using System;
using EagleClr;

namespace GuiClr.Utils
{
    public static class DateTimeOps
    {
        public static readonly DateTime k_maxDate = new DateTime(3900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        public static readonly DateTime k_dateTimeErrorValue = DateTime.MinValue;

        public static DateTime RoundUp(DateTime dateTime, TimeSpan timeSpan)
        {
            // Adding the span minus one tick before integer division rounds up: with a 5-minute
            // span, 10:07 gives 10:10 while 10:05 stays. A zero span throws DivideByZeroException,
            // and Kind is kept.
            return new DateTime((dateTime.Ticks + timeSpan.Ticks - 1) / timeSpan.Ticks * timeSpan.Ticks, dateTime.Kind);
        }

        public static DateTime RoundDown(DateTime dateTime, TimeSpan timeSpan)
        {
            // Subtracts the remainder, so with a 5-minute span 10:07 gives 10:05.
            return new DateTime(dateTime.AddTicks(-(dateTime.Ticks % timeSpan.Ticks)).Ticks, dateTime.Kind);
        }

        public static DateTime NanoSecondsToUtcDateTime(this long time)
        {
            var utcDateTime = EagleClr.DateTimeOps.NanoSecondsToDateTime(time);
            // Non-positive inputs and dates after k_maxDate both map to the sentinel.
            if (utcDateTime > k_maxDate || time <= 0)
                return k_dateTimeErrorValue;
            return utcDateTime;
        }

        public static DateTime NanoSecondsToLocalDateTime(this long time)
        {
            var utcDateTime = NanoSecondsToUtcDateTime(time);
            if (utcDateTime > k_maxDate || time <= 0)
                return k_dateTimeErrorValue;
            return EagleClr.DateTimeOps.ToLocalTime(utcDateTime);
        }

        public static bool IsValidDateTime(this DateTime dateTime)
        {
            return dateTime != k_dateTimeErrorValue;
        }

        public static bool IsValidUtcDateTimeRange(this DateTime startTimeUtc, DateTime endTimeUtc)
        {
            // Both ends must differ from the sentinel and the end must be strictly later, so equal
            // times are rejected.
            return IsValidDateTime(startTimeUtc) && IsValidDateTime(endTimeUtc) && endTimeUtc > startTimeUtc;
        }

        public static bool IsUtcTimeInThePast(this DateTime utcDateTime)
        {
            return utcDateTime < DateTime.UtcNow;
        }
    }
}
