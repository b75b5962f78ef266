/*
 * Search result for a classified-object anomaly event; beyond the base device and time range it
 * only adds an EventName override, filled from the constructor.
 */
using System;

namespace GuiClr.Search
{
    public class SearchResultClassifiedObjectAnomalyEvent : SearchResult
    {
        public SearchResultClassifiedObjectAnomalyEvent(
            App.DeviceGid device,
            DateTime startTime,
            DateTime endTime,
            string eventName)
            : base(device, startTime, endTime)
        {
            EventName = eventName;
        }

        public override SearchResultType Type => SearchResultType.ClassifiedObjectAnomalyEvent;

        public override string EventName { get; }

    }
}
