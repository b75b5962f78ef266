/*
 * Edits a duration both as one TimeSpan Value and as separate Days, Hours, Minutes, Seconds and
 * Milliseconds fields, and keeps the two views in step. A change to Value, to a field, or to
 * Minimum or Maximum goes to UpdateTimeSpan_. UpdateTimeSpan_ clamps the span to the range, stores
 * it in Value, and then rewrites the fields while m_bSyncingFields is set, so field callbacks do
 * not rebuild the span from half-updated parts. Changes to Precision, Minimum or Maximum also run
 * UpdatePrecisionValues_. That method derives VisibleUnits from the range and then resizes the
 * control through UpdateWidth_ when UnitWidth is positive.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Controls
{
	public class TimeSpanPicker : UserControl
	{
		#region Dependency property

		/// <summary>
		/// Bit flags with one bit per unit, so a set of units is stored in one value by OR-ing them
		/// together; None is the empty set and is not counted as a unit.
		/// </summary>
		[Flags]
		public enum TimeSpanUnits
		{
			None = 0,
			Millisecond = 0x1 << 0,
			Second = 0x1 << 1,
			Minute = 0x1 << 2,
			Hour = 0x1 << 3,
			Day = 0x1 << 4,
		}

		#endregion // Dependency property

		#region Dependency property "Value"

		/// <summary>
		/// Two-way by default, so a bound source receives the clamped value. There is no coercion
		/// callback, so an out-of-range assignment is stored first and then corrected by
		/// OnValueChanged_ writing the clamped span back.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(TimeSpan), typeof(TimeSpanPicker), new FrameworkPropertyMetadata(new TimeSpan(0), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged_));

		public TimeSpan Value
		{
			get => (TimeSpan)GetValue(ValueProperty);
			set => SetValue(ValueProperty, value);
		}

		/// <summary>
		/// Runs only when the effective value changes. UpdateTimeSpan_ writes the clamped span
		/// back, which can raise this callback once more; that second write is unchanged, so the
		/// chain stops. Example: setting -3 s with Minimum 0 stores -3 s, then 0, and all fields
		/// become 0.
		/// </summary>
		private static void OnValueChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			var parent = obj as TimeSpanPicker;
			parent?.UpdateTimeSpan_(parent.Value);
		}

		#endregion // Dependency property "Value"

		#region Dependency properties "Maximum" and "Minimum"

		public static readonly DependencyProperty MaximumValueProperty = DependencyProperty.Register("Maximum", typeof(TimeSpan), typeof(TimeSpanPicker), new FrameworkPropertyMetadata(TimeSpan.MaxValue, OnMinMaxValuePropertyChanged_));

		public TimeSpan Maximum
		{
			get => (TimeSpan)GetValue(MaximumValueProperty);
			set => SetValue(MaximumValueProperty, value);
		}

		public static readonly DependencyProperty MinimumValueProperty = DependencyProperty.Register("Minimum", typeof(TimeSpan), typeof(TimeSpanPicker), new FrameworkPropertyMetadata(new TimeSpan(0), OnMinMaxValuePropertyChanged_));

		public TimeSpan Minimum
		{
			get => (TimeSpan)GetValue(MinimumValueProperty);
			set => SetValue(MinimumValueProperty, value);
		}

		/// <summary>
		/// Both bounds first re-clamp the current Value and then recompute the shown units, because
		/// a narrower range can drop whole units. Example: lowering Maximum to 30 s with Value at 2
		/// min sets Value to 30 s. With the default Precision and Minimum, only Second stays
		/// visible.
		/// </summary>
		private static void OnMinMaxValuePropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			var parent = obj as TimeSpanPicker;

			if (parent != null)
			{
				parent.UpdateTimeSpan_(parent.Value);

				parent.UpdatePrecisionValues_(parent.Precision);
			}
		}

		#endregion // Dependency properties "Maximum" and "Minimum"

		#region Dependency properties "MinWidth" and "MaxWidth"

		public static readonly DependencyProperty MinWidthProperty = DependencyProperty.Register("MinWidth", typeof(int), typeof(TimeSpanPicker), new UIPropertyMetadata(10));

		public int MinWidth
		{
			get => (int)GetValue(MinWidthProperty);
			set => SetValue(MinWidthProperty, value);
		}

		public static readonly DependencyProperty MaxWidthProperty = DependencyProperty.Register("MaxWidth", typeof(int), typeof(TimeSpanPicker), new UIPropertyMetadata(1500));

		public int MaxWidth
		{
			get => (int)GetValue(MaxWidthProperty);
			set => SetValue(MaxWidthProperty, value);
		}

		#endregion // Dependency properties "MinWidth" and "MaxWidth"

		#region Dependency property "VisibleUnits"

		public TimeSpanUnits VisibleUnits
		{
			get => (TimeSpanUnits)GetValue(VisibleUnitsProperty);
			set => SetValue(VisibleUnitsProperty, value);
		}

		/// <summary>
		/// Enumerates the enum and counts the set flags other than None; the default
		/// Second|Minute|Hour gives 3.
		/// </summary>
		private int NumberOfVisibleUnits
		{
			get => Enum.GetValues(typeof(TimeSpanUnits))
						.Cast<TimeSpanUnits>()
						.Count(flag => flag != TimeSpanUnits.None && VisibleUnits.HasFlag(flag));
		}

		/// <summary>
		/// Defaults to seconds, minutes and hours. No change callback is registered here, so
		/// assigning VisibleUnits directly does not resize the control.
		/// </summary>
		public static readonly DependencyProperty VisibleUnitsProperty = DependencyProperty.Register("VisibleUnits", typeof(TimeSpanUnits), typeof(TimeSpanPicker), new UIPropertyMetadata(TimeSpanUnits.Second | TimeSpanUnits.Minute | TimeSpanUnits.Hour));

		public double UnitWidth
		{
			get => (double)GetValue(UnitWidthProperty);
			set => SetValue(UnitWidthProperty, value);
		}

		public double FixedSizedColumnWidth
		{
			get => (double)GetValue(FixedSizedColumnWidthProperty);
			set => SetValue(FixedSizedColumnWidthProperty, value);
		}

		/// <summary>
		/// Changing either width input recomputes Width, but only while UnitWidth is positive, so
		/// the default of 0 leaves Width to layout.
		/// </summary>
		public static readonly DependencyProperty UnitWidthProperty = DependencyProperty.Register("UnitWidth", typeof(double), typeof(TimeSpanPicker), new UIPropertyMetadata((double)0, OnWidthPropertiesChanged_));

		public static readonly DependencyProperty FixedSizedColumnWidthProperty = DependencyProperty.Register("FixedSizedColumnWidth", typeof(double), typeof(TimeSpanPicker), new UIPropertyMetadata((double)5, OnWidthPropertiesChanged_));

		public bool ShouldShowUnits
		{
			get => (bool)GetValue(ShouldShowUnitsProperty);
			set => SetValue(ShouldShowUnitsProperty, value);
		}

		public static readonly DependencyProperty ShouldShowUnitsProperty = DependencyProperty.Register("ShouldShowUnits", typeof(bool), typeof(TimeSpanPicker), new UIPropertyMetadata(true));

		public bool ShouldShowButtons
		{
			get => (bool)GetValue(ShouldShowButtonsProperty);
			set => SetValue(ShouldShowButtonsProperty, value);
		}

		public static readonly DependencyProperty ShouldShowButtonsProperty = DependencyProperty.Register("ShouldShowButtons", typeof(bool), typeof(TimeSpanPicker), new UIPropertyMetadata(true));

		#endregion // Dependency property "VisibleUnits"

		#region Dependency properties "Days", "Hours", "Minutes", "Seconds" and "Milliseconds"

		/// <summary>
		/// All five fields are two-way and share OnDurationPropertiesChanged_, which rebuilds the
		/// whole span from all five fields at once.
		/// </summary>
		public static readonly DependencyProperty DaysProperty = DependencyProperty.Register("Days", typeof(int), typeof(TimeSpanPicker), new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnDurationPropertiesChanged_));

		public int Days
		{
			get => (int)GetValue(DaysProperty);
			set => SetValue(DaysProperty, value);
		}

		public static readonly DependencyProperty HoursProperty = DependencyProperty.Register("Hours", typeof(int), typeof(TimeSpanPicker), new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnDurationPropertiesChanged_));

		public int Hours
		{
			get => (int)GetValue(HoursProperty);
			set => SetValue(HoursProperty, value);
		}

		public static readonly DependencyProperty MinutesProperty = DependencyProperty.Register("Minutes", typeof(int), typeof(TimeSpanPicker), new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnDurationPropertiesChanged_));

		public int Minutes
		{
			get => (int)GetValue(MinutesProperty);
			set => SetValue(MinutesProperty, value);
		}

		public static readonly DependencyProperty SecondsProperty = DependencyProperty.Register("Seconds", typeof(int), typeof(TimeSpanPicker), new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnDurationPropertiesChanged_));

		public int Seconds
		{
			get => (int)GetValue(SecondsProperty);
			set => SetValue(SecondsProperty, value);
		}

		public static readonly DependencyProperty MillisecondsProperty = DependencyProperty.Register("Milliseconds", typeof(int), typeof(TimeSpanPicker), new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnDurationPropertiesChanged_));

		public int Milliseconds
		{
			get => (int)GetValue(MillisecondsProperty);
			set => SetValue(MillisecondsProperty, value);
		}

		private static void OnDurationPropertiesChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			var parent = obj as TimeSpanPicker;
			// Parts out of their normal range are normalised by the TimeSpan constructor. Hours 0
			// with Minutes 90 becomes 1:30:00, and the fields are written back as Hours 1, Minutes
			// 30. A total too large for TimeSpan makes the constructor throw.
			if (parent != null && !parent.m_bSyncingFields)
				parent.UpdateTimeSpan_(new TimeSpan(parent.Days, parent.Hours, parent.Minutes, parent.Seconds, parent.Milliseconds));
		}

		#endregion // Dependency properties "Days", "Hours", "Minutes", "Seconds" and "Milliseconds"

		/// <summary>
		/// Shared by UnitWidth and FixedSizedColumnWidth; it recomputes Width from the current
		/// count of visible units.
		/// </summary>
		private static void OnWidthPropertiesChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			var parent = obj as TimeSpanPicker;
			parent?.UpdateWidth_();
		}

		#region Dependency property "Precision"

		/// <summary>
		/// Dependency property for precision of the time specified by this control.
		/// </summary>
		public TimeSpanUnits Precision
		{
			get => (TimeSpanUnits)GetValue(PrecisionProperty);
			set => SetValue(PrecisionProperty, value);
		}

		/// <summary>
		/// 설정하면 Maximum, Minimum 에 맞게 Precision 에서 유효하지 않은 단위들을 제거한 값이 VisibleUnits 로 설정된다.
		/// </summary>
		public static readonly DependencyProperty PrecisionProperty = DependencyProperty.Register("Precision", typeof(TimeSpanUnits), typeof(TimeSpanPicker), new FrameworkPropertyMetadata(TimeSpanUnits.Second | TimeSpanUnits.Minute | TimeSpanUnits.Hour | TimeSpanUnits.Day, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnPrecisionPropertyChanged_));

		/// <summary>
		/// Recomputes only the displayed units; Value and the five fields are left unchanged by a
		/// Precision change.
		/// </summary>
		private static void OnPrecisionPropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			var parent = obj as TimeSpanPicker;

			if (parent != null)
				parent.UpdatePrecisionValues_(parent.Precision);
		}

		#endregion // Dependency property "Precision"

		/// <summary>
		/// Points the default style key at this type, so the theme style for TimeSpanPicker
		/// supplies its template rather than the base class style.
		/// </summary>
		static TimeSpanPicker()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(TimeSpanPicker), new FrameworkPropertyMetadata(typeof(TimeSpanPicker)));
		}

		/// <summary>
		/// Example: 3 visible units, UnitWidth 40 and FixedSizedColumnWidth 5 give 3*40 + 2*5 =
		/// 130, with one fixed gap between each pair of units. With one or zero visible units, the
		/// width is just UnitWidth.
		/// </summary>
		private void UpdateWidth_()
		{
			if (UnitWidth > 0)
			{
				if (NumberOfVisibleUnits > 1)
					SetValue(WidthProperty, NumberOfVisibleUnits * UnitWidth + (NumberOfVisibleUnits - 1) * FixedSizedColumnWidth);
				else
					SetValue(WidthProperty, UnitWidth);
			}
		}

		/// <summary>
		/// True only while UpdateTimeSpan_ writes the five fields; OnDurationPropertiesChanged_
		/// checks it.
		/// </summary>
		private bool m_bSyncingFields;

		/// <summary>
		/// Minimum is tested first, so if Minimum exceeds Maximum the result is Minimum. Value is
		/// written before the fields. Field writes made here do not re-enter
		/// OnDurationPropertiesChanged_.
		/// </summary>
		private void UpdateTimeSpan_(TimeSpan newTimeSpan)
		{
			if (newTimeSpan < Minimum)
				newTimeSpan = Minimum;
			else if (newTimeSpan > Maximum)
				newTimeSpan = Maximum;

			// This write can raise OnValueChanged_, which calls this method again with the already
			// clamped span. The nested call writes the fields, and this outer call then writes the
			// same numbers again.
			SetValue(ValueProperty, newTimeSpan);

			// Without the flag, writing Days would trigger a rebuild from the new Days and the old
			// Hours and Minutes. That rebuild would overwrite Value with a mixed span before the
			// remaining fields were written.
			m_bSyncingFields = true;
			try
			{
				// These are the normalised parts: Hours 0–23, Minutes and Seconds 0–59,
				// Milliseconds 0–999, and the rest in Days. For example, 26 h gives Days 1 and
				// Hours 2.
				SetValue(DaysProperty, newTimeSpan.Days);
				SetValue(HoursProperty, newTimeSpan.Hours);
				SetValue(MinutesProperty, newTimeSpan.Minutes);
				SetValue(SecondsProperty, newTimeSpan.Seconds);
				SetValue(MillisecondsProperty, newTimeSpan.Milliseconds);
			}
			finally
			{
				// Cleared in finally, so a throwing SetValue cannot leave later field edits
				// ignored.
				m_bSyncingFields = false;
			}
		}

		/// <summary>
		/// A unit is kept only if Precision includes it and Maximum reaches at least one of that
		/// unit. Except for Day, Minimum must also be below one of the next larger unit. Example:
		/// Minimum 0, Maximum 2 h and the default Precision keep Hour, Minute and Second, and drop
		/// Day because Maximum is 0.083 days. With Minimum 2 days, only Day survives.
		/// </summary>
		private void UpdatePrecisionValues_(TimeSpanUnits precision)
        {
			TimeSpanUnits validPrecision = TimeSpanUnits.None;

			// Day
			if (Maximum.TotalDays >= (double)1
				&& precision.HasFlag(TimeSpanUnits.Day))
			{
				validPrecision |= TimeSpanUnits.Day;
			}

			// Hour
			if (Maximum.TotalHours >= (double)1)
			{
				if (Minimum.TotalDays < (double)1
					&& precision.HasFlag(TimeSpanUnits.Hour))
				{
					validPrecision |= TimeSpanUnits.Hour;
				}
			}

			// Minute
			if (Maximum.TotalMinutes >= (double)1)
			{
				if (Minimum.TotalHours < (double)1
					&& precision.HasFlag(TimeSpanUnits.Minute))
				{
					validPrecision |= TimeSpanUnits.Minute;
				}
			}

			// Second
			if (Maximum.TotalSeconds >= (double)1)
			{
				if (Minimum.TotalMinutes < (double)1
					&& precision.HasFlag(TimeSpanUnits.Second))
				{
					validPrecision |= TimeSpanUnits.Second;
				}
			}

			// Millisecond
			if (Maximum.TotalMilliseconds >= (double)1)
			{
				if (Minimum.TotalSeconds < (double)1
					&& precision.HasFlag(TimeSpanUnits.Millisecond))
				{
					validPrecision |= TimeSpanUnits.Millisecond;
				}
			}

			// Falls back to Second when no unit qualifies, for example when Precision is None or
			// Maximum is under 1 ms, so at least one unit is always shown.
			if (validPrecision == TimeSpanUnits.None)
				validPrecision = TimeSpanUnits.Second;

			VisibleUnits = validPrecision;
			// Called explicitly because VisibleUnits has no change callback that would resize the
			// control.
			UpdateWidth_();
        }
    }
}
