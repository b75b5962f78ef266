/*
 * Pixel search result with only the base device and time range; it just reports Type Pixel.
 */
using System;

namespace GuiClr.Search
{
    public class SearchResultPixel : SearchResult
    {
        public SearchResultPixel(App.DeviceGid device, DateTime startTime, DateTime endTime)
            : base(device, startTime, endTime)
        {

        }

        public override SearchResultType Type { get { return SearchResultType.Pixel; } }
    }
}
