/*
 * Converts between the native eight-byte time value and .NET DateTime or TimeSpan. It also sets up
 * DateTimePicker controls with fixed date or time formats.
 */
using System;
using System.Windows.Forms;

namespace ViewerUi
{
	internal partial class DateTimeOps
	{
		private DateTimeOps()
		{
		}

		public unsafe static DateTime SysTimeToSystemDateTime(Eagle.SysTime* sysTime)
		{
			return DateTimeOps.SysTimeToSystemDateTime(sysTime, true);
		}

		public unsafe static TimeSpan SysTimeToSystemTimeSpan(Eagle.SysTime* sysTime)
		{
			// TimeSpan ticks are 100 ns long, so dividing cvd's value by 100 treats it as
			// nanoseconds. For example, 1,500,000,000 becomes 15,000,000 ticks, which is 1.5 s;
			// any remainder below 100 is dropped.
			return new TimeSpan(Module1.cvd(sysTime) / 100L);
		}

		/// <summary>
		/// Reverses the conversion above: the ticks are multiplied by 100 and passed to cvb, and
		/// the holder that was passed in is filled and returned.
		/// </summary>
		public unsafe static Eagle.SysTime* SystemTimeSpanToSysTime(Eagle.SysTime* sysTimeHolder, ref TimeSpan timeSpan)
		{
			Module1.cvb(sysTimeHolder, timeSpan.Ticks * 100L);
			return sysTimeHolder;
		}

		public static void InitDate(DateTimePicker picker)
		{
			picker.Value = DateTime.Now;
			// The custom format shows the abbreviated day name, then year-month-day.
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
			// Spin buttons replace the calendar drop-down, and "hh" with "tt" gives a 12-hour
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
	}
}
