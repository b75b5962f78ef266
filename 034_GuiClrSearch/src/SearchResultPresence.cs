/*
 * Presence search result that adds no data to the base device and time range beyond its Type.
 */
using System;

namespace GuiClr.Search
{
    public class SearchResultPresence : SearchResult
    {
        public SearchResultPresence(App.DeviceGid device, DateTime startTime, DateTime endTime)
            : base(device, startTime, endTime)
        {

        }

        public override SearchResultType Type { get { return SearchResultType.Presence; } }
    }
}
