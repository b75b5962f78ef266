/*
 * Tampering search result that reports Type Tamper and otherwise holds just the base device and
 * time range.
 */
using System;

namespace GuiClr.Search
{
    public class SearchResultTampering : SearchResult
    {
        public SearchResultTampering(App.DeviceGid device, DateTime startTime, DateTime endTime)
            : base(device, startTime, endTime)
        {

        }

        public override SearchResultType Type { get { return SearchResultType.Tamper; } }
    }
}
