/*
 * Motion search result that adds nothing to the base device and time range except its Type.
 */
using System;

namespace GuiClr.Search
{
    public class SearchResultMotion : SearchResult
    {
        public SearchResultMotion(App.DeviceGid device, DateTime startTime, DateTime endTime)
            : base(device, startTime, endTime)
        {

        }

        public override SearchResultType Type { get { return SearchResultType.Motion; } }
    }
}
