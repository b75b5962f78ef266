namespace GuiClr.SystemTree.GeoReferencedTree
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using GuiClr.App;

    /// <summary>
    /// Defines the <see cref="ClusterChangesListener" />.
    /// </summary>
    public class ClusterChangesListener : IClusterChangesListener, IDisposable
    {
        /// <summary>
        /// Defines the m_siteRoot.
        /// </summary>
        private IMapRootSiteHandler m_siteRoot;

        /// <summary>
        /// Defines the m_wasSiteLoggedOut.
        /// </summary>
        private bool m_wasSiteLoggedOut;

        /// <summary>
        /// Defines the m_clusterInfo.
        /// </summary>
        private ClusterInfo m_clusterInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClusterChangesListener"/> class.
        /// </summary>
        /// <param name="clusterGid">The clusterGid<see cref="ClusterGid"/>.</param>
        public ClusterChangesListener(ClusterGid clusterGid)
        {
            m_clusterInfo = GuiManager.Instance.SystemCatalog.GetCluster(clusterGid);
            GuiManager.Instance.LoginManager.ClusterIsLoggingOut += ClusterIsLoggingOut_;
            GuiManager.Instance.SystemCatalog.ClusterInfoChanged[m_clusterInfo.Id] += this.AuthenticatedClustersChanged_;
            GuiManager.Instance.SystemCatalog.EntitiesChanged += this.EntitiesChanged;
        }

        /// <summary>
        /// The AuthenticatedClustersChanged_.
        /// </summary>
        /// <param name="updatedCluster">The updatedCluster<see cref="ClusterInfo"/>.</param>
        private async void AuthenticatedClustersChanged_(ClusterInfo updatedCluster)
        {
            // Captured before m_clusterInfo is replaced, so the transition can be detected.
            var wasItPreviouslyAuthenticatedAndConnected = m_clusterInfo.IsAuthenticated && m_clusterInfo.IsAvailable;
            var isItCurrentlyAuthenticatedAndConnected = updatedCluster.IsAuthenticated && updatedCluster.IsAvailable;
            m_clusterInfo = updatedCluster;
            if (!wasItPreviouslyAuthenticatedAndConnected && isItCurrentlyAuthenticatedAndConnected)
            {
                m_wasSiteLoggedOut = false;
            }

            // Refreshes only on a change to authenticated and available, not on every update.
            if (!wasItPreviouslyAuthenticatedAndConnected && isItCurrentlyAuthenticatedAndConnected && m_siteRoot != null)
            {
                // Only refresh SiteView when it gets connected again.
                // This will restore all changes we didn't get an update for, while disconnected.
                await m_siteRoot.RefreshSiteViewAsync();
            }
        }

        /// <summary>
        /// The Dispose.
        /// </summary>
        public void Dispose()
        {
            m_siteRoot = null;
            GuiManager.Instance.LoginManager.ClusterIsLoggingOut -= ClusterIsLoggingOut_;
            GuiManager.Instance.SystemCatalog.EntitiesChanged -= this.EntitiesChanged;
            GuiManager.Instance.SystemCatalog.ClusterInfoChanged[m_clusterInfo.Id] -=
                this.AuthenticatedClustersChanged_;
        }

        /// <summary>
        /// The AttachSiteRoot.
        /// </summary>
        /// <param name="siteRoot">The siteRoot<see cref="IMapRootSiteHandler"/>.</param>
        public void AttachSiteRoot(IMapRootSiteHandler siteRoot)
        {
            m_siteRoot = siteRoot;
        }

        /// <summary>
        /// The ClusterIsLoggingOut_.
        /// </summary>
        /// <param name="id">The id<see cref="ClusterGid"/>.</param>
        private void ClusterIsLoggingOut_(ClusterGid id)
        {
            // Overwritten by every logout event, so logging out another cluster clears the flag
            // for this one.
            m_wasSiteLoggedOut = id == m_clusterInfo.Id;
        }

        /// <summary>
        /// The EntitiesChanged.
        /// </summary>
        /// <param name="pAddedEntities">The pAddedEntities<see cref="IEnumerable{IEntityInfo}"/>.</param>
        /// <param name="pRemovedEntities">The pRemovedEntities<see cref="IEnumerable{DeviceGid}"/>.</param>
        private async void EntitiesChanged(IEnumerable<IEntityInfo> pAddedEntities, IEnumerable<DeviceGid> pRemovedEntities)
        {
            // Changes arriving while not authenticated are skipped; the reconnect refresh picks
            // them up.
            if (!m_clusterInfo.IsAuthenticated)
            {
                // Don't do anything if the cluster is not authenticated.
                return;
            }

            // Only entities of this cluster count, checked through the cluster part of their ids.
            var addedEntities = pAddedEntities
                .Where(entity => ((Gid)entity.Id).ToClusterGid == m_clusterInfo.Id);
            var removedEntities = pRemovedEntities
                .Where(device => ((Gid)device).ToClusterGid == m_clusterInfo.Id);
            // No refresh without an attached root or after this cluster began logging out.
            if (m_siteRoot != null && !m_wasSiteLoggedOut)
            {
                if (addedEntities.Any() || removedEntities.Any())
                {
                    await m_siteRoot.RefreshSiteViewAsync();
                }
            }
        }
    }
}
