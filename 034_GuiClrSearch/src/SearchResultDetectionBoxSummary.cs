/*
 * Search result that summarizes detection boxes over a device and time range, holding a minimum
 * confidence and a set of object ids.
 */
using System;
using System.Collections.Generic;

namespace GuiClr.Search
{
    public class SearchResultDetectionBoxSummary : SearchResult
    {
        #region Constructors

        public SearchResultDetectionBoxSummary(App.DeviceGid device, DateTime startTime, DateTime endTime,
            float minConfidence, HashSet<UInt32> objectIds)
            : base(device, startTime, endTime)
        {
            MinConfidence = minConfidence;
            // The set is stored by reference, not copied, so later changes the caller makes to it
            // show through ObjectIds.
            ObjectIds = objectIds;
        }

        #endregion

        #region SearchResult Members

        public override SearchResultType Type { get { return SearchResultType.DetectionBoxSummary; } }

        #endregion

        #region IDetectionBoxSummarySearchResult Members

        public virtual float MinConfidence { get; }
        public virtual HashSet<UInt32> ObjectIds { get; }

        #endregion

    }
}
