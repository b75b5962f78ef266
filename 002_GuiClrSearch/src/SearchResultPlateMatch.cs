using System;

namespace GuiClr.Search
{
    /// <summary>
    /// A search result for a plate match device in the plate event.
    /// </summary>
    public class SearchResultPlateMatch : SearchResult
    {
        // Detected license plate.
        private string m_detectedPlate;
        // Matched license plate.
        private string m_candidatePlate;
        // Confidence that this search result is a result.
        private float m_confidence;
        // Watchlist match.
        private App.LprWatchListGid m_watchlistGid;
        private string m_watchlistName;

        /// <summary>
        /// Create a search result with the given information.
        /// </summary>
        /// <param name="pDevice">Device that reported the license plate match event.</param>
        /// <param name="startTime">Start time of the event.</param>
        /// <param name="endTime">End time of the event.</param>
        /// <param name="detectedPlate">Detected license plate/.</param>
        /// <param name="candidatePlate">Plate in the watchlist that was matched.</param>
        /// <param name="confidence">Confidence that this search result is a result.</param>
        /// <param name="watchlistGid">Watch list that was matched.</param>
        /// <param name="watchlistName">Name of the watch list that was matched.</param>
        public SearchResultPlateMatch(App.DeviceGid pDevice, DateTime startTime, DateTime endTime, string detectedPlate, string candidatePlate, float confidence, App.LprWatchListGid watchlistGid, string watchlistName)
            : base(pDevice, startTime, endTime)
        {
            // None of these fields enter equality, so different matches at the same device and
            // times compare equal.
            m_detectedPlate = detectedPlate;
            m_candidatePlate = candidatePlate;
            m_confidence = confidence;
            m_watchlistGid = watchlistGid;
            m_watchlistName = watchlistName;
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
        /// Always null for plate-match results.
        /// </summary>
        public App.DeviceGid DigitalInputDevice => null;

        /// <summary>
        /// This type separates plate matches from plain plate reads over the same range.
        /// </summary>
        public override SearchResultType Type => SearchResultType.licensePlateMatch;

        public string DetectedPlate => m_detectedPlate;

        public string CandidatePlate => m_candidatePlate;

        public float Confidence => m_confidence;

        public App.LprWatchListGid WatchlistGid => m_watchlistGid;

        public string WatchlistName => m_watchlistName;
    }
}
