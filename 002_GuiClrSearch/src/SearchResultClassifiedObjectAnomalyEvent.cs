/*
 * Search result for an anomaly event tied to classified objects on a device, carrying an event
 * name given at construction that EventName returns unchanged; disposal runs an empty local step,
 * then defers to the base.
 */
using System;
using GuiClr;

namespace GuiClr.Search
{
    public class SearchResultClassifiedObjectAnomalyEvent : SearchResult
    {
        string m_eventName;

        public SearchResultClassifiedObjectAnomalyEvent(App.DeviceGid pDevice, DateTime startTime, DateTime endTime, string eventName)
            : base(pDevice, startTime, endTime)
        {
            m_eventName = eventName;
        }
        
        public override SearchResultType Type { get { return SearchResultType.classifiedObjectAnomalyEvent; } }
        
        public override string EventName { get { return m_eventName; } }

        #region IDispose
        protected override void Dispose(bool disposing)
        {
            // With disposing false only base cleanup runs and the local Dispose_ is skipped.
            if (!disposing)
            {
                base.Dispose(false);
                return;
            }

            try
            {
                Dispose_();
            }
            finally
            {
                // dispose base items
                base.Dispose(true);
            }
        }

        void Dispose_()
        {
        }
        #endregion IDispose
    }
}
