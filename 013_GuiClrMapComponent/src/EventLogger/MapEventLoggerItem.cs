using System;
using GuiClr.App;

namespace GuiClr.MapComponent.EventLogger
{
	/// <summary>
	/// See <seealso cref="MapEventLoggerItem"/>
	/// </summary>
	public class MapEventLoggerItem : ProxyBase
	{

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public MapEventLoggerItem(string eventName, string data)
		{
			Event = eventName;
			Data = data;
			// 12-hour clock without AM/PM, so 01:05:00 and 13:05:00 both show as "01:05:00".
			Time = DateTime.Now.ToString("hh:mm:ss");
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// What was communicated.
		/// </summary>
		public string Event { get; }

		/// <summary>
		/// Argument information associated with the object form.
		///		e.g. if Map sends "/requestChangeZoom" 12, Event would be "/requestChangeZoom" and Data would be 12
		/// </summary>
		public string Data { get; }

		/// <summary>
		/// Time the log was added.
		/// </summary>
		public string Time { get; }

		#endregion
	}

}
