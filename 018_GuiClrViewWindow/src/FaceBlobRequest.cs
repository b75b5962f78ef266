/*
 * Tracks one add-face request whose face data entries complete one by one. It counts outstanding
 * completions and fires the supplied HandleFaceBlobRequestComplete callback once, either when the
 * count reaches zero or when the request has been pending longer than the timeout. CompletionCb is
 * called once per finished entry, CompleteIfExpired is polled from outside, and IsComplete reports
 * whether the callback has fired. A private lock object guards the countdown and the completed
 * flag inside CompletionCb and Complete_.
 */
using EagleClr;

using GuiClr.App;
using GuiClr.Rpc;
using GuiClr.Rpc.ProtoBufHelpers;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Receives everything the request was constructed with, so the handler can carry on with the
    /// add once the face data is handled.
    /// </summary>
    public delegate void HandleFaceBlobRequestComplete( ClusterGid clusterGid, IFaceAdditionResultCollector resultCollector, ProtoBufAddFaceWatchListItemReq req, IdentityWatchList watchList, BulkAddFaceWatchListItemResponseCompletionHandler cb );

    public class FaceBlobRequest
    {
        /// <summary>
        /// Age in milliseconds after which CompleteIfExpired forces completion.
        /// </summary>
        private const int k_timeout_ms = 10000;
        /// <summary>
        /// Starts at the number of face data entries and drops by one per CompletionCb call.
        /// </summary>
        private int m_pendingCount;
        private bool m_bCompleted;
        /// <summary>
        /// UpTime reading taken at construction, which CompleteIfExpired compares against.
        /// </summary>
        private readonly ulong m_timestamp_ms;
        private readonly ProtoBufAddFaceWatchListItemReq m_req;
        private readonly HandleFaceBlobRequestComplete m_cb;
        private readonly BulkAddFaceWatchListItemResponseCompletionHandler m_completionCb;
        private readonly object RequestLock = new object();
        private readonly ClusterGid m_clusterGid;
        private readonly IFaceAdditionResultCollector m_resultCollector;
        private readonly IdentityWatchList m_watchList;

        public FaceBlobRequest( ClusterGid clusterGid, IFaceAdditionResultCollector resultCollector, ProtoBufAddFaceWatchListItemReq req, IdentityWatchList watchList, HandleFaceBlobRequestComplete cb, BulkAddFaceWatchListItemResponseCompletionHandler completionCb )
        {
            m_clusterGid = clusterGid;
            m_resultCollector = resultCollector;
            m_req = req;
            m_watchList = watchList;
            // With no face data the count starts at zero, so CompletionCb returns at once and only
            // CompleteIfExpired can finish the request.
            m_pendingCount = req.FaceData.Count;
            m_bCompleted = false;
            m_timestamp_ms = UpTime.MilliSec;
            m_cb = cb;
            m_completionCb = completionCb;
        }

        public bool IsComplete()
        {
            return m_bCompleted;
        }

        public void CompletionCb()
        {
            lock( RequestLock )
            {
                // Calls that arrive after the count hits zero are ignored, so the count never goes
                // below zero.
                if( 0 == m_pendingCount )
                {
                    return;
                }

                --m_pendingCount;

                if( 0 == m_pendingCount )
                {
                    Complete_();
                }
            }
        }

        /// <summary>
        /// Example: a request created at 5000 ms and checked at 15001 ms gives 15001 - 10000 =
        /// 5001, which exceeds 5000, so the request completes.
        /// </summary>
        public bool CompleteIfExpired()
        {
            // If this request has been pending for k_timeout_ms milliseconds, then cancel all outstanding requests and complete the initial request.
            if( UpTime.MilliSec - k_timeout_ms > m_timestamp_ms )
            {
                // Zeroing the count turns any later CompletionCb calls into no-ops.
                m_pendingCount = 0;
                Complete_();

                // This returns true on every call past the deadline, even after the callback has
                // fired; Complete_ keeps it from firing a second time.
                return true;
            }

            return false;
        }

        public void Complete_()
        {
            lock( RequestLock )
            {
                // The flag lets the callback fire at most once, whether completion comes from the
                // last CompletionCb or from expiry.
                if( !m_bCompleted )
                {
                    // The callback runs while the request lock is held.
                    m_cb.Invoke( m_clusterGid, m_resultCollector, m_req, m_watchList, m_completionCb );
                }

                m_bCompleted = true;
            }
        }
    }
}
