/*
 * Models search results. The abstract base stores device and time span, derives duration and
 * server, and returns neutral defaults for type, event name and description. Alarm, analytic and
 * anomaly results override the type and add their own read-only data. ISearchResult is the common
 * shape that search code reads.
 */
using System;
using System.Collections.Generic;

using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Utils;

using EagleCs;

using Telerik.Windows.Controls.Chart;

namespace GuiClr.Search
{
	// This is the base class from which all search results are derived
	// Any functionality common to all search results should be added here
	// e.g. start and end times, device id, duration etc.
    public abstract class SearchResult : ProxyBase, ISearchResult
	{
		/// <summary>
		/// Duration is end minus start, raised to at least one second. Example: a 0.4 s span, or an
		/// end before the start, becomes 1 s, while a 90 s span stays 90 s. EndTime is not
		/// adjusted, so Duration can exceed EndTime minus StartTime.
		/// </summary>
		public SearchResult( DeviceGid device, DateTime startTime, DateTime endTime)
		{
            DeviceId = device;
            StartTime = startTime;
            EndTime = endTime;
            Duration = endTime.Subtract(startTime);
            
            // make sure that the result has at least a duration of one second, otherwise the row in the timeline does not show up
            Duration = NumericOps.Max(Duration, new TimeSpan(0,0,1));
        }

        private SearchResult(SearchResult other)
        {
        }
    
		// This property is defined in base class and must be implemented here to keep search code agnostic to the type of result we are holding
        public virtual SearchResultType Type
		{
			get { return SearchResultType.Empty; }
		}

        public virtual DeviceGid DeviceId { get; }

        /// <summary>
        /// By default the server is derived from the device; a result built without a device
        /// overrides this.
        /// </summary>
        public virtual ServerGid ServerId => DeviceId.ToServerGid;

        public virtual DateTime StartTime { get; }

        public virtual DateTime EndTime { get; }

        public virtual TimeSpan Duration { get; }


		public virtual string EventName
		{
			get { return string.Empty; }
		}

		public virtual string Description
		{
			get { return string.Empty; }

		}
	}
    
	public class SearchResultAlarm : SearchResult, ISearchResultAlarm
	{
        /// <summary>
        /// An alarm is a single instant, so start and end are both the alarm time and the base rule
        /// gives a one-second duration. No device is passed, so the server id is supplied directly
        /// and overrides the device-based one.
        /// </summary>
        public SearchResultAlarm(AlarmGid            alarmId,
                                 AlarmGid            rootAlarmId,
                                 ServerGid           serverGid,
                                 string              alarmName, 
                                 string              message, 
                                 string              note,
                                 string              userName,
                                 IEvent              triggerEvent, 
                                 DateTime            time)
			: base(null, time, time)
		{
			AlarmId = alarmId;
            RootAlarmId = rootAlarmId;
			AlarmName = alarmName;
			ServerId = serverGid;
			EventMessage = message;
            Note = note;
            UserName = userName;
            // Wraps the triggering event in its own search-result object.
            SearchResultTriggerResult = new SearchResultTriggerEvent(triggerEvent);
		}
		
		public override SearchResultType Type
		{
			get { return SearchResultType.Alarm; }
		}

		public override ServerGid ServerId { get; }

		public virtual AlarmGid AlarmId { get; }

		public virtual AlarmGid RootAlarmId { get; }

        public virtual string AlarmName { get; }

		public virtual string EventMessage { get; }

        public virtual string Note { get; }

		public virtual string UserName { get; }

		public virtual ISearchResultTriggerEvent SearchResultTriggerResult { get; }
		
	}

    public class SearchResultAnalyticEvent : SearchResult, ISearchResultAnalyticEvent
    {
        public SearchResultAnalyticEvent(DeviceGid device, DateTime startTime, DateTime endTime, 
                                         string eventName, AnalyticsActivityType activityType, 
                                         List<uint> classifiedObjectIds, string classifiedObjectSubclasses,
                                         string area, float? distance_m, float? temperature_c) 
            : base(device, startTime, endTime)
        {
            EventName = eventName;
            ActivityType = activityType;
            ClassifiedObjectIds = classifiedObjectIds;
            ClassifiedObjectSubclasses = classifiedObjectSubclasses;
            Area = area;
            // Nullable readings become unit values only when present, so a missing distance or
            // temperature stays null; for example 12.5 becomes a Length of 12.5 meters.
            Distance = distance_m == null ? null : Length.FromMeters((double)distance_m);
            Temperature = temperature_c == null ? null : Temperature.FromCelsius((double)temperature_c);
        }

        public override SearchResultType Type
        {
            get { return SearchResultType.Analytic; }
        }

        public override string EventName { get; }

        public virtual string Area { get; }

        public virtual AnalyticsActivityType ActivityType { get; }

        public virtual List<uint> ClassifiedObjectIds { get; }

        public virtual string ClassifiedObjectSubclasses { get; }

        public virtual Length Distance { get; }

        public virtual Temperature Temperature { get; }
    }

	/// <summary>
	/// Adds no data to the base; only the reported type differs.
	/// </summary>
	public class SearchResultAnomalyEvent : SearchResult
	{
        public SearchResultAnomalyEvent(DeviceGid device, DateTime startTime, DateTime endTime)
			: base(device, startTime, endTime)
		{
		}

		public override SearchResultType Type
		{
			get { return SearchResultType.Anomaly; }
		}
	}

	/// <summary>
	/// What every search result holds: its kind, device, server and time span.
	/// </summary>
	public interface ISearchResult
	{
		/// <summary>
		/// Lets search code branch on the kind of result without casting.
		/// </summary>
		SearchResultType Type { get; }
		DeviceGid DeviceId { get; }
		ServerGid ServerId { get; }
		DateTime StartTime { get; }
		DateTime EndTime { get; }
		TimeSpan Duration { get; }
		string EventName { get; }
		string Description { get; }
	}
}
