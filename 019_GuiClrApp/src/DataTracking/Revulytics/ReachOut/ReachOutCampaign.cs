using GuiClr.App.Enums;

namespace GuiClr.App.DataTracking.Revulytics.ReachOut
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Concrete objects to handle event driven communication
    /// with GuiClrReachOut and data tracker modules.
    /// </summary>
    public class ReachOutCampaign: IReachOutCampaign
    {
        private IDataTrackingFacade m_dataTrackerFacade;
        private readonly IList<IReachOutObserver> m_observers;
        /// <summary>
        /// Holds the current message until the reach out is closed or all clusters disconnect.
        /// While it is non-empty, the facade is not queried again.
        /// </summary>
        private string m_cachedReachOutMessage;

        /// <summary>
        /// Constructor
        /// </summary>
        public ReachOutCampaign(IDataTrackingFacade dataTrackerFacade)
        {
            m_observers = new List<IReachOutObserver>();
            m_dataTrackerFacade = dataTrackerFacade;
            // This subscription keeps the campaign referenced by the catalog until Dispose removes
            // it.
            GuiManager.Instance.SystemCatalog.AuthenticatedClustersChanged += AuthenticatedClustersChanged_;
        }

        /// <summary>
        /// Gets the reach out message when there is a new one available and notifies observers.
        /// </summary>
        /// <param name="message">Message to be displayed by GuiClrReachOut.</param>
        /// <returns>True if there is a new message that should be displayed.</returns>
        public bool TryGetReachOutMessage(out string message)
        {
            // A cached message counts as new. The same message is returned with true on every call
            // until CloseReachOut clears it.
            var result = true;
            if (string.IsNullOrEmpty(m_cachedReachOutMessage))
            {
                // Whatever the facade writes to the out parameter is cached, even when it reports
                // no message.
                result = m_dataTrackerFacade.TryGetReachOutMessage(out m_cachedReachOutMessage);
            }

            message = m_cachedReachOutMessage;
            return result;
        }

        /// <summary>
        /// Registers new reach out observer.
        /// </summary>
        /// <param name="reachOutObserver">ReachOutObserver that has to implement "reach-out" observer interface.</param>
        public void Attach(IReachOutObserver reachOutObserver)
        {
            m_observers.Add(reachOutObserver);
        }

        /// <summary>
        /// Detaches reach out observer.
        /// </summary>
        /// <param name="reachOutObserver">ReachOutObserver that has to implement "reach-out" observer interface.</param>
        public void Detach(IReachOutObserver reachOutObserver)
        {
            m_observers.Remove(reachOutObserver);
        }

        /// <summary>
        /// Sends notification to all observers.
        /// </summary>
        public void CloseReachOut()
        {
            // Iterates over a copy, so an observer may detach itself inside NotifyClosed without
            // breaking the loop. Null entries are skipped.
            m_observers.ToList().ForEach((item) =>
            {
                item?.NotifyClosed();
            });

            // Cleared after notifying, so the next TryGetReachOutMessage asks the facade again.
            m_cachedReachOutMessage = null;
        }

        /// <summary>
        /// Disposes all the resources that are being held by the campaign object.
        /// </summary>
        public void Dispose()
        {
            m_observers.Clear();
            // The catalog may already be gone during shutdown.
            if (GuiManager.Instance.SystemCatalog != null)
            {
                GuiManager.Instance.SystemCatalog.AuthenticatedClustersChanged -= AuthenticatedClustersChanged_;
            }

            // After this, TryGetReachOutMessage must not reach the facade.
            m_dataTrackerFacade = null;
        }

        /// <summary>
        /// Handler for when authenticated clusters changed.
        /// </summary>
        private void AuthenticatedClustersChanged_(
            IEnumerable<ClusterInfo> pAddedClusters,
            IEnumerable<ClusterGid> pRemovedClusters)
        {
            // The event arguments are ignored; only the current set of authenticated clusters
            // matters. A null catalog gives null, which is not false, so the cache is kept.
            if (GuiManager.Instance.SystemCatalog?.GetAuthenticatedClusters(true).Any() == false)
            {
                // Reset message when all clusters are disconnected
                m_cachedReachOutMessage = null;
            }
        }
    }
}
