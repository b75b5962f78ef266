using System;

namespace GuiClr.Search
{
    /// <summary>
    /// A search result for an analytic event.
    /// </summary>
    public class SearchResultAnalyticEvent : SearchResult
    {
        private string m_eventName;

        /// <summary>
        /// Create a search result for the given time frame with the given event name.
        /// </summary>
        /// <param name="pDevice">Device that the event happened on.</param>
        /// <param name="startTime">Start time of the event.</param>
        /// <param name="endTime">End time of the event.</param>
        /// <param name="eventName">Name of the event that triggered the search result.</param>
        public SearchResultAnalyticEvent(App.DeviceGid pDevice, DateTime startTime, DateTime endTime, string eventName)
            : base(pDevice, startTime, endTime)
        {
            // Stored as given; null is not checked.
            m_eventName = eventName;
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
        /// Setting this is what separates these results from other types that share the same device
        /// and times in equality and ordering.
        /// </summary>
        public override SearchResultType Type => SearchResultType.analyticEvent;

        /// <summary>
        /// Return name of the event that was recorded.
        /// </summary>
        public override string EventName => m_eventName;
    }
}
