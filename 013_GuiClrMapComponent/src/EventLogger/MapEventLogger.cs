using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using GuiClr.Commands;
using GuiClr.Controls;
using GuiClr.MapComponent.Interfaces;

namespace GuiClr.MapComponent.EventLogger
{
	/// <summary>
	/// See <seealso cref="MapEventLogger"/>
	/// </summary>
	public class MapEventLogger : ProxyBase, IMapEventLogger
	{

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public MapEventLogger(bool shouldTrackLogs)
		{
			// Bound by the view; changes must happen on the UI thread, hence the dispatcher in
			// AddLog_.
			Logs = new ObservableCollection<MapEventLoggerItem>();
			m_shouldTrackLogs = shouldTrackLogs;
			ClearLogCommand = new DelegateCommand(ClearLogs_);
		}

		#endregion

		#region Public Properties/Methods

		/// <summary>
		/// Command responsible for clearing logs.
		/// </summary>
		public ICommand ClearLogCommand { get; set; }

		/// <summary>
		/// Clears logs from view.
		/// </summary>
		private void ClearLogs_()
		{
			Logs.Clear();
		}

		/// <summary>
		/// Event log containing back and forth message between view and model.
		/// </summary>
		public ObservableCollection<MapEventLoggerItem> Logs { get; }

		/// <summary>
		/// Notify the logger a message has been sent between components.
		/// </summary>
		/// <param name="eventName">What was sent.</param>
		/// <param name="arguments">Arguments that were sent.</param>
		public void SendEvent(string eventName, string arguments)
		{
			var logItem = new MapEventLoggerItem(eventName, arguments);
			AddLog_(logItem);
		}

		/// <summary>
		/// Notify the logger a message has been recognized between components.
		/// </summary>
		/// <param name="eventName">What was recognized.</param>
		/// <param name="arguments">Arguments that were recognized.</param>
		public void ReceiveEvent(string eventName, string arguments)
		{
			var logItem = new MapEventLoggerItem(eventName, arguments);
			AddLog_(logItem);
		}

		/// <summary>
		/// Notify the logger a message has been recognized between components.
		/// </summary>
		/// <param name="eventName">What was recognized.</param>
		/// <param name="arguments">Arguments that were recognized.</param>
		public void ReceiveEvent(string eventName, System.Collections.Generic.List<object> arguments)
		{
			// Only string arguments are joined with spaces; other types are dropped, e.g. ["a", 5,
			// "b"] gives "a b".
			var argsString = arguments == null ? null : string.Join(" ", arguments.OfType<string>());
			var logItem = new MapEventLoggerItem(eventName, argsString);
			AddLog_(logItem);
		}


		#endregion

		#region Private Helpers

		/// <summary>
		/// Add a log entry.
		/// </summary>
		private void AddLog_(MapEventLoggerItem log)
		{
			// When tracking is off, events are discarded rather than buffered, so enabling it
			// later shows no earlier traffic.
			if (m_shouldTrackLogs)
			{
				// Messages can arrive off the UI thread; the add is marshalled so the
				// ObservableCollection is changed on the dispatcher.
				DispatcherService.ExecuteWithDispatcher(() => { Logs.Add(log); });
			}
		}

		#endregion

		#region Private Members

		/// <summary>
		/// Determines whether or not to add log events for bound listeners.
		/// </summary>
		private readonly bool m_shouldTrackLogs;

		#endregion

	}

}
