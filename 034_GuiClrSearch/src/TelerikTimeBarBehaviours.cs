/*
 * Attached boolean property that rebuilds a RadTimeBar's intervals and minimum zoom whenever the
 * value changes. True gives coarse minute steps with a twelve-hour minimum zoom, and false gives
 * fine minute steps with a ninety-minute minimum zoom.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.TimeBar;

namespace GuiClr.Search
{
	public class TelerikTimeBarBehaviours
	{
		public static bool GetChangeIntervalForLongRangeTimeBar( DependencyObject obj )
		{
			return (bool)obj.GetValue( ChangeIntervalForLongRangeTimeBarProperty );
		}

		public static void SetChangeIntervalForLongRangeTimeBar( DependencyObject obj, bool value )
		{
			obj.SetValue( ChangeIntervalForLongRangeTimeBarProperty, value );
		}

		public static readonly DependencyProperty ChangeIntervalForLongRangeTimeBarProperty = DependencyProperty.RegisterAttached(
			"ChangeIntervalForLongRangeTimeBar",
			typeof(bool),
			typeof(TelerikTimeBarBehaviours),
			new PropertyMetadata(ChangeIntervalForLongRangeTimeBarChanged_) );

		/// <summary>
		/// WPF calls this only when the value changes; with the default of false, setting false on
		/// a new time bar leaves its intervals untouched.
		/// </summary>
		private static void ChangeIntervalForLongRangeTimeBarChanged_( DependencyObject obj, DependencyPropertyChangedEventArgs e )
		{
			var timeBar = obj as RadTimeBar;

			if( timeBar == null )
			{
				return;
			}
			if( !( e.NewValue is bool ) )
			{
				return;
			}

			var bChanged = (bool)e.NewValue;

			// TryFindResource returns null when the key is not found, in which case the hour
			// interval gets no formatter.
			var hourFormatter = timeBar.TryFindResource( "HourFormatterProvider" ) as IIntervalFormatterProvider;

			// Clearing first means repeated toggles replace the intervals instead of stacking
			// them; the day and hour levels are the same in both modes.
			timeBar.Intervals.Clear();
			timeBar.Intervals.Add( new DayInterval() );
			timeBar.Intervals.Add( new HourInterval
			{
				IntervalSpans = new IntervalSpanCollection( new List<int>() { 1, 6 } ),
				FormatterProvider = hourFormatter,
			} );
			// True: 30-minute spans and at least 12 hours visible; false: 5-minute spans and at
			// least 1.5 hours.
			if( bChanged )
			{
				timeBar.Intervals.Add( new MinuteInterval
				{
					IntervalSpans = new IntervalSpanCollection( new List<int>() { 30, 30 } ),
				} );

				timeBar.MinZoomRange = TimeSpan.FromHours( 12 );
			}
			else
			{
				timeBar.Intervals.Add( new MinuteInterval
				{
					IntervalSpans = new IntervalSpanCollection( new List<int>() { 5, 5 } ),
				} );

				timeBar.MinZoomRange = TimeSpan.FromHours( 1.5 );
			}
		}
	}
}
