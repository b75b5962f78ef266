/*
 * Represents an anomaly event found on one device over a start-to-end time span. Beyond the
 * SearchResult base it only fixes its result type, and its disposal has no resources of its own
 * before deferring to the base.
 */
using System;
using GuiClr;

namespace GuiClr.Search
{
    public class SearchResultAnomalyEvent : SearchResult
    {
        public SearchResultAnomalyEvent(App.DeviceGid pDevice, DateTime startTime, DateTime endTime)
            : base(pDevice, startTime, endTime)
        {
            
        }
        
        public override SearchResultType Type { get { return SearchResultType.anomalyEvent; } }

        #region IDispose
        protected override void Dispose(bool disposing)
        {
            if (!disposing)
            {
                base.Dispose(false);
                return;
            }

            // The finally block makes sure base disposal still runs even if Dispose_ throws.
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
