/*
 * Search result for one detection box: the base device and time range plus an object id, an object
 * type string and a confidence, all fixed at construction and exposed read-only.
 */
using System;

namespace GuiClr.Search
{
    public class SearchResultDetectionBox : SearchResult
    {
        #region Constructors

        public SearchResultDetectionBox(App.DeviceGid device, DateTime startTime, DateTime endTime, uint objId, string objTypeString, float confidence)
            : base(device, startTime, endTime)
        {
            ObjId = objId;
            ObjTypeString = objTypeString;
            Confidence = confidence;
        }

        #endregion

        #region SearchResult Members

        /// <summary>
        /// Type is the fixed DetectionBox value for every instance.
        /// </summary>
        public override SearchResultType Type { get { return SearchResultType.DetectionBox; } }

        #endregion

        #region IDetectionBoxSearchResult Members

        public virtual uint ObjId { get; }
        public virtual string ObjTypeString { get; }
        public virtual float Confidence { get; }       

        #endregion

    }
}
