/*
 * License plate search result holding the read plate string with two separate confidences, one for
 * the search match and one for the read, all set at construction.
 */
using System;

namespace GuiClr.Search
{
    public class SearchResultLpr : SearchResult
    {
        public SearchResultLpr(App.DeviceGid device, DateTime startTime, DateTime endTime,
            string lprString, float searchConfidence, float readConfidence)
            : base(device, startTime, endTime)
        {
            LprString = lprString;
            SearchConfidence = searchConfidence;
            ReadConfidence = readConfidence;            
        }

        public override SearchResultType Type => SearchResultType.Lpr;

        public virtual string LprString { get; }
        public virtual float SearchConfidence { get; }
        public virtual float ReadConfidence { get; }

    }
}
