using System;
using System.Collections.Generic;

namespace GuiClr.Search
{
    /// <summary>
    /// A search result for a detection box summary.
    /// </summary>
    public class SearchResultDetectionBoxSummary : SearchResult
    {
        // Minimum confidence for person or vehicle detection on the range.
        private float m_minConfidence;
        // Unique detection box IDs during the range.
        private HashSet<uint> m_objectIds;

        /// <summary>
        /// Create a search result for a detection box summary with the given information.
        /// </summary>
        /// <param name="pDevice">Device that the detection box summary occured on.</param>
        /// <param name="startTime">Start time of the detection box summary.</param>
        /// <param name="endTime">End time of the detection box summary.</param>
        /// <param name="minConfidence">Minimum confidence of any detection box in the range.</param>
        /// <param name="objectIds">Detection object IDs in the range.</param>
        public SearchResultDetectionBoxSummary(App.DeviceGid pDevice, DateTime startTime, DateTime endTime, float minConfidence, HashSet<uint> objectIds)
            : base(pDevice, startTime, endTime)
        {
            m_minConfidence = minConfidence;
            // The set is held by reference, so changes the caller makes later show through
            // ObjectIds.
            m_objectIds = objectIds;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    // The try block is empty, so disposal only forwards to the base class.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Confidence and ids do not affect equality; summaries over the same range compare equal.
        /// </summary>
        public override SearchResultType Type => SearchResultType.detectionBoxSummary;
        /// <summary>
        /// Return the minimum detection confidence found during the summary period.
        /// </summary>
        public float MinConfidence => m_minConfidence;

        /// <summary>
        /// Return the detection object ids found during the summary period.
        /// </summary>
        public HashSet<uint> ObjectIds => m_objectIds;
    }
}
