/*
 * Search result for an object-description hit: the base device and time range plus an event name,
 * a trigger time and an object id.
 */
using System;

using GuiClr.App;

namespace GuiClr.Search
{
    public class SearchResultObjectDescription : SearchResult
    {
        #region Constructors

		/// <summary>
		/// Argument order is device, eventName, startTime, triggerTime, endTime, so the trigger
		/// time sits between the two range ends.
		/// </summary>
		public SearchResultObjectDescription(
			DeviceGid device,
			String eventName,
            DateTime startTime,
            DateTime triggerTime,
            DateTime endTime,
            UInt32 objectId
        )
            : base(device, startTime, endTime)
        {
            EventName = eventName;
			TriggerTime = triggerTime;
			ObjectId = objectId;
        }

        #endregion

        #region SearchResult Members

        public override SearchResultType Type { get { return SearchResultType.ObjectDescription; } }
        public override string EventName { get; }

        public virtual DateTime TriggerTime { get; }
        public virtual UInt32 ObjectId { get; }

		#endregion

    }
}
