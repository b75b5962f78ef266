/*
 * Converts between Eagle.SysTime values and .NET DateTime or TimeSpan, and sets up DateTimePicker
 * controls for date or time entry. The value read from or written to a SysTime is 100 times the
 * TimeSpan tick count.
 */
using System;
using System.Windows.Forms;

namespace Owl
{
    internal partial class DateTimeOps
    {
        public static unsafe DateTime SysTimeToSystemDateTime(Eagle.SysTime* sysTime)
        {
            return SysTimeToSystemDateTime(sysTime, true);
        }

        public static unsafe TimeSpan SysTimeToSystemTimeSpan(Eagle.SysTime* sysTime)
        {
            // Integer division truncates toward zero: 1,234 units become 12 ticks, dropping 34.
            long ticks = Module1.fjd(sysTime) / 100L;
            return new TimeSpan(ticks);
        }

        public static unsafe Eagle.SysTime* SystemTimeSpanToSysTime(Eagle.SysTime* result, ref TimeSpan timeSpan)
        {
            // One second (10,000,000 ticks) is written as 1,000,000,000. The product fits a long
            // only for spans up to about 292 years.
            long nanoseconds = timeSpan.Ticks * 100L;
            Module1.fjb(result, nanoseconds);
            return result;
        }

        public static void InitDate(DateTimePicker picker)
        {
            picker.Value = DateTime.Now;
            // Format must be Custom or CustomFormat is ignored; the pattern puts the abbreviated
            // weekday before a year-month-day date.
            picker.Format = DateTimePickerFormat.Custom;
            picker.CustomFormat = "ddd yyyy-MM-dd";
        }

        public static void InitDate(DateTimePicker picker, DateTime date)
        {
            picker.Value = date;
            picker.Format = DateTimePickerFormat.Custom;
            picker.CustomFormat = "ddd yyyy-MM-dd";
        }

        public static void InitTime(DateTimePicker picker)
        {
            picker.Value = DateTime.Now;
            // ShowUpDown replaces the drop-down calendar with spin buttons; hh together with tt
            // gives a 12-hour clock with an AM/PM marker.
            picker.ShowUpDown = true;
            picker.Format = DateTimePickerFormat.Custom;
            picker.CustomFormat = "hh:mm:ss tt";
        }

        public static void InitTime(DateTimePicker picker, DateTime time)
        {
            picker.Value = time;
            picker.ShowUpDown = true;
            picker.Format = DateTimePickerFormat.Custom;
            picker.CustomFormat = "hh:mm:ss tt";
        }

        /// <summary>
        /// The private constructor leaves the static methods as the only way to use the class.
        /// </summary>
        private DateTimeOps()
        {
        }
    }
}
