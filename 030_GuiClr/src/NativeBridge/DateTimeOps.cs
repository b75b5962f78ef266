/*
 * Converts between the native SysTime value and .NET DateTime and TimeSpan, and sets up WinForms
 * DateTimePicker controls with fixed date or time formats. The conversions read and write the
 * SysTime nanosecond count through Module1 and scale it by 100, because one .NET tick is 100
 * nanoseconds.
 */
using System;
using System.Windows.Forms;
using Eagle;
using DateTime = System.DateTime;

namespace NativeBridge;

internal partial class DateTimeOps
{
    public static unsafe DateTime SysTimeToSystemDateTime(SysTime* sysTime)
    {
        // When no flag is given, the result is in local time.
        return SysTimeToSystemDateTime(sysTime, true);
    }

    /// <summary>
    /// A SysTime (nanoseconds since the epoch, UTC) as a DateTime, in the user's local time when
    /// bLocalTime is set.
    /// </summary>
    public static unsafe DateTime SysTimeToSystemDateTime(SysTime* sysTime, bool bLocalTime)
    {
        DateTime utc = EagleClr.DateTimeOps.NanoSecondsToDateTime(Module1.grn(sysTime));
        return bLocalTime ? EagleClr.DateTimeOps.ToLocalTime(utc) : utc;
    }

    public unsafe static TimeSpan SysTimeToSystemTimeSpan(SysTime* sysTime)
    {
        // Integer division truncates toward zero. For example, 250 ns gives 2 ticks and the
        // remaining 50 ns are dropped.
        long ticks = Module1.grn(sysTime) / 100;
        return new TimeSpan(ticks);
    }

    public unsafe static SysTime* SystemTimeSpanToSysTime(SysTime* result, ref TimeSpan timeSpan)
    {
        // For example, 3 ticks become 300 ns before they are written into result, which is also
        // returned.
        long value = timeSpan.Ticks * 100;
        Module1.grl(result, value);
        return result;
    }

    public static void InitDate(DateTimePicker picker)
    {
        DateTime value = DateTime.Now;
        picker.Value = value;
        // Format must be Custom for CustomFormat to take effect. ddd shows the abbreviated day
        // name, followed by year, month and day.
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
        DateTime value = DateTime.Now;
        picker.Value = value;
        // ShowUpDown replaces the drop-down calendar with spin buttons. hh with tt gives a 12-hour
        // clock with an AM/PM designator.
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

    private DateTimeOps()
    {
    }
}
