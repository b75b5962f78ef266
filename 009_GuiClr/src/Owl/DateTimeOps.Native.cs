using System;

namespace Owl
{
    /// <summary>
    /// The conversions of Owl.DateTimeOps that sat on the native side: a native time holds
    /// nanoseconds since the epoch (UTC) in its first 8 bytes; the flag asks for local time.
    /// </summary>
    partial class DateTimeOps
    {
        public static unsafe DateTime SysTimeToSystemDateTime(Eagle.SysTime* sysTime, bool bLocal)
        {
            return ToDateTime_(Module1.gui_SysTimeGetNanoSeconds(sysTime), bLocal);
        }

        public static unsafe DateTime DateTimeToSystemDateTime(Eagle.DateTime* dateTime, bool bLocal)
        {
            return ToDateTime_(*(long*)dateTime, bLocal);
        }

        public static DateTime ToLocalTime(ref DateTime dateTime)
        {
            return EagleClr.DateTimeOps.ToLocalTime(dateTime);
        }

        public static DateTime ToUniversalTime(ref DateTime dateTime)
        {
            return EagleClr.DateTimeOps.ToUniversalTime(dateTime);
        }

        private static DateTime ToDateTime_(long nanoSeconds, bool bLocal)
        {
            DateTime utc = EagleClr.DateTimeOps.NanoSecondsToDateTime(nanoSeconds);
            return bLocal ? EagleClr.DateTimeOps.ToLocalTime(utc) : utc;
        }
    }
}

