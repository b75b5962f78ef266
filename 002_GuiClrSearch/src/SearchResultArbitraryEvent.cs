using System;

namespace GuiClr.Search
{
    /// <summary>
    /// A search result for an arbitrary event.
    /// </summary>
    public class SearchResultArbitraryEvent : SearchResult
    {
        private string m_arbitraryEventName;

        /// <summary>
        /// Create a search result for the given time frame with the given event name.
        /// </summary>
        /// <param name="pDevice">Device that the arbitrary event happened on.</param>
        /// <param name="startTime">Start time of the arbitrary event.</param>
        /// <param name="endTime">End time of the arbitrary event</param>
        /// <param name="arbitraryEventName">Name of the arbitrary event that triggered the search result.</param>
        public SearchResultArbitraryEvent(App.DeviceGid pDevice, DateTime startTime, DateTime endTime, string arbitraryEventName)
            : base(pDevice, startTime, endTime)
        {
            // Stored as given; null is not checked.
            m_arbitraryEventName = arbitraryEventName;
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
        /// This type keeps arbitrary events apart from analytic events whose name, device and times
        /// are the same.
        /// </summary>
        public override SearchResultType Type => SearchResultType.arbitraryEvent;

        /// <summary>
        /// Return name of the event that was recorded.
        /// </summary>
        public override string EventName => m_arbitraryEventName;
    }
}
