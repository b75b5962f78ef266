/*
 * Selectable region whose time range is seeded from the last tab panel's default playback
 * selection and then capped at twelve hours. Both steps run once, in the constructor; later
 * assignments are not capped.
 */
using System.Collections.Generic;
using System.Linq;
using EagleCs;
using GuiClr.App;

namespace GuiClr.Search
{
	using TimeRange = EagleCs.TimeRange;

	public class TimeRangeRegion : ProxyBase, IFacetRegion
	{
		private bool m_isSelected;
		private TimeRange m_timeRange;

		/// <summary>
		/// Reads the tab panels of the active window, so GuiManager must already have one.
		/// </summary>
		public TimeRangeRegion()
			: this( GuiManager.Instance.ActiveWindow.TabPanels )
		{
		}

		public TimeRangeRegion( IEnumerable<ITabPanel> panels )
		{
			// The order matters: the cap is applied to the default the first line produced.
			TimeRange = GetDefaultTimeRange_( panels );
			TimeRange = ApplyTimeRangeDefaultLimit_( TimeRange );
		}

		public EagleCs.TimeRange TimeRange
		{
			get => m_timeRange;
			set
			{
				m_timeRange = value;

				// The setter raises PropertyChanged on every assignment, including when the value
				// is the same.
				RaisePropertyChanged_( () => TimeRange );
			}
		}

		public bool IsSelected
		{
			get => m_isSelected;
			set => SetValue_( ref m_isSelected, value, () => IsSelected );
		}

		private TimeRange GetDefaultTimeRange_( IEnumerable<ITabPanel> tabPanels )
		{
			if( tabPanels == null || !tabPanels.Any() )
			{
				return new TimeRange();
			}

			var tabPanel = tabPanels.Last();

			// A panel with no playback falls back to an empty range, the same as having no panels.
			return tabPanel.Playback?.DefaultSelection ?? new TimeRange();
		}

		private TimeRange ApplyTimeRangeDefaultLimit_( TimeRange timeRange )
		{
			// Start 08:00, end 23:00: 20:00 is not later than 23:00, so the end becomes 20:00.
			// With end 18:00, 20:00 is later, so the range is returned unchanged.
			if( timeRange.StartTime.AddHours( 12 ) > timeRange.EndTime )
			{
				return timeRange;
			}

			timeRange.EndTime = timeRange.StartTime.AddHours( 12 );

			return timeRange;
		}
	}
}
