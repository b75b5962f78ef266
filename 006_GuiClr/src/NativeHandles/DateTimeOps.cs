/*
 * Converts between the native SysTime value and .NET DateTime/TimeSpan, and sets up DateTimePicker
 * controls with fixed custom date and time formats.
 */
using System;
using System.Windows.Forms;

namespace NativeHandles
{
	internal partial class DateTimeOps
	{
		public static unsafe System.DateTime SysTimeToSystemDateTime(Eagle.SysTime* sysTime)
		{
			return SysTimeToSystemDateTime(sysTime, true);
		}
		public static unsafe System.TimeSpan SysTimeToSystemTimeSpan(Eagle.SysTime* sysTime)
		{
			// The raw value is divided by 100 to get 100-nanosecond ticks, so it counts
			// nanoseconds; integer division drops the remainder, e.g. 1,599 gives 15 ticks.
			long ticks = Module1.aktx(sysTime) / 100L;
			return new System.TimeSpan(ticks);
		}
		public static unsafe Eagle.SysTime* SystemTimeSpanToSysTime(Eagle.SysTime* result
			, ref System.TimeSpan timeSpan)
		{
			// Multiplying by 100 reverses that; for spans beyond about 292 years the product
			// overflows long.
			long systemTime = timeSpan.Ticks * 100L;
			Module1.aktv(result, systemTime);
			return result;
		}
		public static void InitDate(DateTimePicker picker)
		{
			System.DateTime now = System.DateTime.Now;
			picker.Value = now;
			picker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			picker.CustomFormat = "ddd yyyy-MM-dd";
		}
		public static void InitDate(DateTimePicker picker, System.DateTime date)
		{
			picker.Value = date;
			picker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			picker.CustomFormat = "ddd yyyy-MM-dd";
		}
		public static void InitTime(DateTimePicker picker)
		{
			System.DateTime now = System.DateTime.Now;
			picker.Value = now;
			picker.ShowUpDown = true;
			picker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			// hh and tt give a 12-hour clock with an AM/PM designator; ShowUpDown replaces the
			// drop-down calendar with spin buttons.
			picker.CustomFormat = "hh:mm:ss tt";
		}
		public static void InitTime(DateTimePicker picker, System.DateTime time)
		{
			picker.Value = time;
			picker.ShowUpDown = true;
			picker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			picker.CustomFormat = "hh:mm:ss tt";
		}
		private DateTimeOps()
		{
		}
	}
}
