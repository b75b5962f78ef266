using System;

namespace GuiClr.Directory
{
    /// <summary>
    /// Durations as the directory's protobuf records hold them: a count of nanoseconds, as the
    /// watch-list times are (ProtoBufIdentityWatch, EagleClr.DateTimeOps).
    /// </summary>
    public static class ProtoBufTimeConversion
    {
        private const long k_nanoSecondsPerTick = 100;

        public static TimeSpan ToTimeSpan(long nanoSeconds)
        {
            return TimeSpan.FromTicks(nanoSeconds / k_nanoSecondsPerTick);
        }

        public static long ToInt64(TimeSpan duration)
        {
            return duration.Ticks * k_nanoSecondsPerTick;
        }
    }
}
