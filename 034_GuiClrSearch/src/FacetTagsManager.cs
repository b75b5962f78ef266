/*
 * Caches the facet tags reported by each cluster that supports video appearance search, and keeps
 * the cache current from system catalog events. A lazily created single instance subscribes to
 * authenticated-cluster changes at construction. A cluster is cached on first request or when it
 * becomes authenticated. From then on, its cluster-info, server-list and server-info events
 * trigger a refresh, which drops the entry and queries again. m_servers records which servers have
 * a ServerInfoChanged handler attached, so Dispose can detach them.
 */
namespace GuiClr.Search
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using GuiClr;
    using App;

    public class FacetTagsManager : IFacetTagsManager
    {
        public static FacetTagsManager Instance
        {
            get
            {
                // The instance is created on first access, and the constructor's event
                // subscription stays in place until Dispose.
                return m_instance ?? (m_instance = new FacetTagsManager());
            }
        }

        private FacetTagsManager()
        {
            m_guiManager = GuiManager.Instance;
            m_supportedfacetTagsStore = new Dictionary<ClusterGid, IFacetTagDictionary>();
            m_servers = new HashSet<ServerGid>();
            m_guiManager.SystemCatalog.AuthenticatedClustersChanged += OnAuthenticatedClusterInfoListChanged_;
        }

        /// <summary>
        /// Returns null for a null cluster, and an empty dictionary when the cluster does not
        /// support the search or reports no tags. Otherwise it returns the cached entry, which the
        /// add step has just ensured exists. A supplied query is used only when the cluster is not
        /// cached yet.
        /// </summary>
        public async Task<IFacetTagDictionary> GetSupportedFacetTags(ClusterGid clusterGid, IFacetsCapabilitiesQuery facetsCapabilitiesQuery = null)
        {
            if (clusterGid == null) return null;
            IFacetTagDictionary supportedFacetTags = new FacetTagDictionary();
            if (await AddSupportedFacetTagsToStore_(clusterGid, facetsCapabilitiesQuery))
            {
                SubscribeToClusterAndServerEvents_(clusterGid);
                m_supportedfacetTagsStore.TryGetValue(clusterGid, out supportedFacetTags);
            }

            return supportedFacetTags;
        }

        public void Dispose()
        {
            if (m_guiManager != null)
            {
                m_guiManager.SystemCatalog.AuthenticatedClustersChanged -= OnAuthenticatedClusterInfoListChanged_;

                // Handlers are detached only for clusters still cached and servers still recorded;
                // both collections are then cleared.
                foreach (ClusterGid clusterGid in m_supportedfacetTagsStore.Keys)
                {
                    m_guiManager.SystemCatalog.ClusteredServerInfoListChanged[clusterGid] -= OnClusteredServerInfoListChanged_;
                    m_guiManager.SystemCatalog.ClusterInfoChanged[clusterGid] -= OnClusterInfoChanged_;
                }

                foreach (ServerGid serverGid in m_servers)
                {
                    m_guiManager.SystemCatalog.ServerInfoChanged[serverGid] -= OnServerInfoChanged_;
                }
            }

            m_servers.Clear();
            m_supportedfacetTagsStore.Clear();
        }

        #region Private Methods
        /// <summary>
        /// Added clusters are queried one after another. Removed clusters are unsubscribed only
        /// when they had a cache entry, since subscription happens only after a successful add.
        /// </summary>
        private async void OnAuthenticatedClusterInfoListChanged_(IEnumerable<ClusterInfo> addedClusters,
            IEnumerable<ClusterGid> removedClusters)
        {
            foreach (ClusterInfo cluster in addedClusters)
            {
                if (await AddSupportedFacetTagsToStore_(cluster.Id))
                {
                    SubscribeToClusterAndServerEvents_(cluster.Id);
                }
            }

            foreach (ClusterGid removedClusterGid in removedClusters)
            {
                if (RemoveSupportedFacetTagsFromStore_(removedClusterGid))
                {
                    UnsubscribeFromClusterEvents_(removedClusterGid);
                }
            }
        }

        /// <summary>
        /// Keeps server subscriptions in step with a cluster's membership: removed servers are
        /// detached and forgotten before added ones are attached and recorded.
        /// </summary>
        private void OnClusteredServerInfoListChanged_(IEnumerable<IServerInfo> addedServers, IEnumerable<ServerGid> removedServers)
        {
            foreach (ServerGid remove in removedServers)
            {
                m_guiManager.SystemCatalog.ServerInfoChanged[remove] -= OnServerInfoChanged_;
                m_servers.Remove(remove);
            }

            foreach (IServerInfo add in addedServers)
            {
                m_guiManager.SystemCatalog.ServerInfoChanged[add.Id] += OnServerInfoChanged_;
                m_servers.Add(add.Id);
            }
        }

        private async void OnClusterInfoChanged_(ClusterInfo clusterInfo)
        {
            if (clusterInfo == null
                || clusterInfo.Id == null)
            {
                return;
            }

            await RefreshSupportedFacetTags_(clusterInfo.Id);
        }

        private async void OnServerInfoChanged_(IServerInfo serverInfo)
        {
            if (serverInfo == null)
            {
                return;
            }

            // A server change is treated as a change of its whole cluster, so the cluster's tags
            // are queried again.
            await RefreshSupportedFacetTags_(serverInfo.Id.ToClusterGid);
        }

        private async Task RefreshSupportedFacetTags_(ClusterGid clusterGid, IFacetsCapabilitiesQuery facetsCapabilities = null)
        {
            if (clusterGid == null) return;
            
            // Removal must come first. The add step returns early for a cluster that is already
            // cached, so without removal the refresh would keep the old tags.
            if (RemoveSupportedFacetTagsFromStore_(clusterGid))
            {
                UnsubscribeFromClusterEvents_(clusterGid);
            }

            if (await AddSupportedFacetTagsToStore_(clusterGid)) // refresh supported facet tags
            {
                SubscribeToClusterAndServerEvents_(clusterGid);
            }
        }

        private async Task<bool> AddSupportedFacetTagsToStore_(ClusterGid clusterGid, IFacetsCapabilitiesQuery facetsCapabilities = null)
        {
            if (clusterGid == null) return false;

            if (!ClusterOps.CheckClusterSupportsSearchDataFlag(clusterGid,
                AppearanceDataTypeFlags.VideoAppearance,
                m_guiManager)) return false;

            IFacetTagDictionary supportedFacetTags;
            // A cached cluster is reported as supported without querying again.
            if (m_supportedfacetTagsStore.TryGetValue(clusterGid, out supportedFacetTags))
            {
                return true;
            }

            // The capabilities object is built around the caller's query when one is given.
            // Otherwise the parameterless constructor is used, and the finally block disposes the
            // object even if the query throws.
            FacetSearchServerCapabilities facetSearchServerCapabilities = (facetsCapabilities != null)
                ? new FacetSearchServerCapabilities(facetsCapabilities)
                : new FacetSearchServerCapabilities();

            try
            {
                supportedFacetTags = await facetSearchServerCapabilities.GetSupportedFacetTags(clusterGid);
            }
            finally
            {
                // A query passed by the caller stays owned by the caller.
                if (facetsCapabilities == null)
                {
                    facetSearchServerCapabilities.Dispose();
                }
            }

            // A cluster that reports no tags is not cached, so a later request or event queries it
            // again.
            if (supportedFacetTags.IsEmpty()) return false;

            m_supportedfacetTagsStore[clusterGid] = supportedFacetTags;
            return true;
        }

        private bool RemoveSupportedFacetTagsFromStore_(ClusterGid clusterGid)
        {
            // Returns true only when an entry existed and was removed; callers use this to decide
            // whether there are subscriptions to undo.
            return clusterGid != null && m_supportedfacetTagsStore.Remove(clusterGid);
        }

        private void SubscribeToClusterAndServerEvents_(ClusterGid clusterGid)
        {
            if (clusterGid == null) return;

            // Detaching first keeps each handler attached at most once for this cluster when
            // subscribe is called repeatedly, for example on each GetSupportedFacetTags call.
            UnsubscribeFromClusterEvents_(clusterGid);
            m_guiManager.SystemCatalog.ClusteredServerInfoListChanged[clusterGid] += OnClusteredServerInfoListChanged_;
            m_guiManager.SystemCatalog.ClusterInfoChanged[clusterGid] += OnClusterInfoChanged_;

            foreach (var serverInfo in m_guiManager.SystemCatalog.GetServers(clusterGid))
            {
                if (serverInfo.Id != null)
                {
                    m_guiManager.SystemCatalog.ServerInfoChanged[serverInfo.Id] += OnServerInfoChanged_;
                    m_servers.Add(serverInfo.Id);
                }
            }
        }

        private void UnsubscribeFromClusterEvents_(ClusterGid clusterGid)
        {
            if (clusterGid == null) return;

            m_guiManager.SystemCatalog.ClusteredServerInfoListChanged[clusterGid] -= OnClusteredServerInfoListChanged_;
            m_guiManager.SystemCatalog.ClusterInfoChanged[clusterGid] -= OnClusterInfoChanged_;

            // Servers are taken from the catalog's current list for the cluster, so only servers
            // still listed there are detached and removed from m_servers.
            foreach (var serverInfo in m_guiManager.SystemCatalog.GetServers(clusterGid))
            {
                if (serverInfo.Id != null)
                {
                    m_guiManager.SystemCatalog.ServerInfoChanged[serverInfo.Id] -= OnServerInfoChanged_;
                    m_servers.Remove(serverInfo.Id);
                }
            }
        }
        #endregion

        #region Private Members
        private static FacetTagsManager m_instance;
        private readonly Dictionary<ClusterGid, IFacetTagDictionary> m_supportedfacetTagsStore;
        private readonly HashSet<ServerGid> m_servers;
        private readonly GuiManager m_guiManager;
        #endregion
    }
}
