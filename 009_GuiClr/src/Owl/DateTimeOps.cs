/*
 * Converts between native time values and .NET DateTime and TimeSpan, and sets up WinForms date
 * and time pickers with fixed formats. It also joins the date of one DateTime with the time of
 * another. The private constructor keeps the class from being instantiated outside itself.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace Owl
{
    partial class DateTimeOps
    {
        public static unsafe DateTime SysTimeToSystemDateTime(Eagle.SysTime* sysTime)
        {
            return SysTimeToSystemDateTime(sysTime, true);
        }

        public static unsafe DateTime DateTimeToSystemDateTime(Eagle.DateTime* dateTime)
        {
            return DateTimeToSystemDateTime(dateTime, true);
        }

        public static unsafe TimeSpan SysTimeToSystemTimeSpan(Eagle.SysTime* sysTime) 
        {
            TimeSpan sysTimeSpan;
            // A TimeSpan tick is 100 ns, so the nanosecond count is divided by 100 and any
            // remainder is dropped: 1,550 ns gives 15 ticks.
            long ticks = Module1.gui_SysTimeGetNanoSeconds((sysTime)) / 100L;
            sysTimeSpan = new TimeSpan(ticks);	//the time span ticks to 100 nanosecond interval
            return sysTimeSpan;
        }

        public static unsafe Eagle.SysTime* SystemTimeSpanToSysTime(Eagle.SysTime* c, ref TimeSpan timeSpan)
        {
            // The reverse multiplies by 100, so 15 ticks become 1,500 ns.
            long nanoSeconds = timeSpan.Ticks * 100L;
            Module1.gui_SysTimeSetNanoSeconds((c), (nanoSeconds));
            return c;
        }

        public static TimeSpan SecondsToSystemTimeSpan(uint seconds)
        {
            TimeSpan timeSpan = new TimeSpan(0);
            return TimeSpan.FromSeconds(seconds); 
        }

        public static uint SystemTimeSpanToSeconds(ref TimeSpan timeSpan)
        {
            // The cast drops fractional seconds: a span of 90.9 s gives 90.
            return (uint)timeSpan.TotalSeconds;
        }

        public static void InitDate(DateTimePicker picker)
        {
            DateTime currentTime = DateTime.Now;
            InitDate(picker, currentTime);
        }

        public static void InitDate(DateTimePicker picker, DateTime date)
        {
            picker.Value = date;
            picker.Format = DateTimePickerFormat.Custom;
            // Shows the abbreviated weekday name followed by the current culture's short date
            // pattern.
            picker.CustomFormat = "ddd " + CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }

        public static void InitTime(DateTimePicker picker)
        {
            DateTime currentTime = DateTime.Now;
            InitTime(picker, currentTime);
        }

        public static void InitTime(DateTimePicker picker, DateTime time)
        {
            picker.Value = time;
            // Spin buttons replace the dropdown calendar, and the format uses a 12-hour clock with
            // an AM or PM designator.
            picker.ShowUpDown = true;
            picker.Format = DateTimePickerFormat.Custom;
            picker.CustomFormat = "hh:mm:ss tt";
        }

        // merge D.DateOnly and T.TimeOnly
        public static DateTime MergeDateTime(DateTime D, DateTime T)
        {
            DateTime result;

            // When both inputs are UTC, the parts are combined directly and returned as UTC with
            // no conversion.
            if (D.Kind == DateTimeKind.Utc &&
                T.Kind == DateTimeKind.Utc)
            {
                result = new DateTime(D.Year, D.Month, D.Day,
                    T.Hour, T.Minute, T.Second, T.Millisecond,
                    DateTimeKind.Utc);
                return result;
            }
            // convert both date and time to localtime.
            DateTime D0 = DateTimeOps.ToLocalTime(ref D);
            DateTime T0 = DateTimeOps.ToLocalTime(ref T);

            // Otherwise both inputs are first converted to local time, then combined as a local
            // value and converted to universal time, so the merge happens in local wall-clock
            // terms.
            result = new DateTime(D0.Year, D0.Month, D0.Day,
                T0.Hour, T0.Minute, T0.Second, T0.Millisecond,
                DateTimeKind.Local);

            result = DateTimeOps.ToUniversalTime(ref result);
            return result;

        }

        private DateTimeOps()
        {
        }
    }
}
