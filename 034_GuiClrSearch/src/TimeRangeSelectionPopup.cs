/*
 * View model for a popup that holds a selected time range. Update raises TimeRangeUpdated with
 * that range and then closes the popup; Close only closes it.
 */
using System.Windows.Input;
using EagleCs;
using GuiClr.Controls;

namespace GuiClr.Search
{
	using TimeRange = EagleCs.TimeRange;

	public class TimeRangeSelectionPopup : ProxyBase
	{
		private TimeRange m_timeRange;

		public event TimeRangeHandler TimeRangeUpdated;

		public TimeRange TimeRangeSelection
		{
			get => m_timeRange;
			set => SetValue_( ref m_timeRange, value, () => TimeRangeSelection );
		}

		/// <summary>
		/// Each read builds a new Command, so bindings receive a fresh instance every time they
		/// query it.
		/// </summary>
		public ICommand CloseCommand => new Command( null, OnClose_ );

		private void OnClose_( object obj )
		{
			// The command parameter must be the CalloutPopup itself; any other value leaves the
			// popup open.
			var popup = obj as CalloutPopup;

			if( popup != null )
			{
				popup.IsOpen = false;
			}
		}

		public ICommand UpdateCommand => new Command( null, OnUpdate_ );

		private void OnUpdate_( object obj )
		{
			m_timeRange = TimeRangeSelection;

			// The handler runs before the popup closes, and with no subscribers nothing is raised.
			if( TimeRangeUpdated != null )
			{
				TimeRangeUpdated( m_timeRange );
			}

			OnClose_( obj );
		}
	}
}
