/*
 * Search result for a generic event that carries only the device, the time range and an event
 * name.
 */
using System;

namespace GuiClr.Search
{
    /// <summary>
    /// Represents a generic event
    /// </summary>
    public class SearchResultArbitraryEvent : SearchResult
    {
        public SearchResultArbitraryEvent(
            App.DeviceGid device,
            DateTime startTime,
            DateTime endTime,
            string arbitraryEventName)
            : base(device, startTime, endTime)
        {
            // The given name backs the overridden EventName; a null name is stored as is.
            EventName = arbitraryEventName;
        }

        public override SearchResultType Type => SearchResultType.ArbitraryEvent;

        public override string EventName { get; }
    }
}
