using System;

namespace GuiClr.Search
{
    /// <summary>
    /// A search result for a detection box.
    /// </summary>
    public class SearchResultDetectionBox : SearchResult
    {
        // Id of the detection box.
        private uint m_objId;
        // Type of the detection box. PERSON or VEHICLE.
        private App.DetectionClass m_objType;
        // Confidence that this search result should be a result.
        private float m_confidence;

        /// <summary>
        /// Creeate a search result for detection box with the given information.
        /// </summary>
        /// <param name="pDevice">Device that the detection box was found on.</param>
        /// <param name="startTime">Start time of the detection box.</param>
        /// <param name="endTime">End time of the detection box.</param>
        /// <param name="objId">Id of the detection box.</param>
        /// <param name="objType">Type of the detection box.</param>
        /// <param name="confidence">After computation, has confidence that this search result should be a result.</param>
        public SearchResultDetectionBox(App.DeviceGid pDevice, DateTime startTime, DateTime endTime, uint objId, App.DetectionClass objType, float confidence)
            : base(pDevice, startTime, endTime)
        {
            // Id, class and confidence take no part in base equality or ordering, so two boxes
            // with the same device and times compare equal.
            m_objId = objId;
            m_objType = objType;
            m_confidence = confidence;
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
        /// Only this type, not the id or confidence, breaks ties with other detection results at
        /// equal times.
        /// </summary>
        public override SearchResultType Type => SearchResultType.detectionBox;
        /// <summary>
        /// Return Id of the detection box.
        /// </summary>
        public uint ObjId => m_objId;

        /// <summary>
        /// Return type of the detection box.
        /// </summary>
        public App.DetectionClass ObjType => m_objType;

        /// <summary>
        /// Return the confidence that this search result should be a result.
        /// </summary>
        public float Confidence => m_confidence;
    }
}
