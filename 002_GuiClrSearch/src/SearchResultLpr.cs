using System;

namespace GuiClr.Search
{
    /// <summary>
    /// A search result for a LPR event.
    /// </summary>
    public class SearchResultLpr : SearchResult
    {
        private string m_pLprString;
        private float m_lprConfidence;

        /// <summary>
        /// Create a search result with the given information.
        /// </summary>
        /// <param name="pDevice">Device that identified the license plate.</param>
        /// <param name="startTime">Start time of the event.</param>
        /// <param name="endTime">End time of the event.</param>
        /// <param name="lprString">License plate number recognized by LPR device.</param>
        /// <param name="lprConfidence">Confidence as reported by LPR device.</param>
        public SearchResultLpr(App.DeviceGid pDevice, DateTime startTime, DateTime endTime, string lprString, float lprConfidence)
            : base(pDevice, startTime, endTime)
        {
            // Plate text and confidence are stored as given and take no part in equality or
            // ordering.
            m_pLprString = lprString;
            m_lprConfidence = lprConfidence;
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
        /// Two reads of different plates at the same device and times still compare equal.
        /// </summary>
        public override SearchResultType Type => SearchResultType.lpr;

        /// <summary>
        /// Return the license plate number found.
        /// </summary>
        public string LprString => m_pLprString;

        /// <summary>
        /// Return the confidence reported by the LPR device.
        /// </summary>
        public float Confidence => m_lprConfidence;
    }
}
