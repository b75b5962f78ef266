/*
 * Presence-dwell search result with only the base device and time range; it differs from the
 * others only by its Type.
 */
using System;

namespace GuiClr.Search
{
    public class SearchResultPresenceDwell : SearchResult
    {
        public SearchResultPresenceDwell(App.DeviceGid device, DateTime startTime, DateTime endTime)
            : base(device, startTime, endTime)
        {

        }

        public override SearchResultType Type { get { return SearchResultType.PresenceDwell; } }
    }
}
