/*
 * Tracks one cluster for display: its name, its servers, and the connection type and network flags
 * derived from them. The constructor seeds the server map by treating every current server as
 * added, then subscribes to the cluster-keyed catalog and settings events; each tracked server
 * gets its own ServerInfoChanged subscription, added or dropped as servers join or leave.
 * UpdateServerStates_ folds the server map into the auto-discovered and external flags, fills in
 * the connection type while it is still Unknown, and builds the address text. Dispose undoes every
 * subscription. ConnectionTypeStringTuple pairs a connection type with its display label for a
 * picker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using EagleClr;
using GuiClr.App;

namespace GuiClr.ViewWindow
{
    public class NetworkedSiteProxy : ProxyBase, IDisposable
    {
        public NetworkedSiteProxy(ClusterGid clusterGid)
        {
            m_gid = clusterGid;
            // Must be set before the seeding call below, because UpdateServerStates_ reads
            // m_clusterInfo.Id when resolving the connection type.
            m_clusterInfo = GuiManager.Instance.SystemCatalog.GetCluster(clusterGid);

            // Seeds the server map before subscribing, with an empty removal list, so the initial
            // servers take the same path as later additions.
            OnServerInfoListChanged_(GuiManager.Instance.SystemCatalog.GetServers(m_clusterInfo.Id), Enumerable.Empty<ServerGid>());

            GuiManager.Instance.ClientSettingsManager.NetworkConnectionTypeChanged[m_gid] += OnClusterConnectionTypeChanged_;
            GuiManager.Instance.SystemCatalog.ClusteredServerInfoListChanged[m_gid] += OnServerInfoListChanged_;
            GuiManager.Instance.SystemCatalog.ClusterInfoChanged[m_gid] += OnClusterInfoChanged_;
        }

        public void Dispose()
        {
            // Drops the per-server handlers for every server still tracked, since each key in
            // m_servers holds one subscription.
            foreach (ServerGid gid in m_servers.Keys)
            {
                GuiManager.Instance.SystemCatalog.ServerInfoChanged[gid] -= OnServerInfoChanged_;
            }
            GuiManager.Instance.ClientSettingsManager.NetworkConnectionTypeChanged[m_gid] -= OnClusterConnectionTypeChanged_;
            GuiManager.Instance.SystemCatalog.ClusteredServerInfoListChanged[m_gid] -= OnServerInfoListChanged_;
            GuiManager.Instance.SystemCatalog.ClusterInfoChanged[m_gid] -= OnClusterInfoChanged_;
        }

        public NetworkConnectionType ConnectionType
        {
            get
            {
                return m_connectionType;
            }
            set
            {
                SetValue_(ref m_connectionType, value, () => ConnectionType);
            }
        }

        /// <summary>
        /// Both fall back when no cluster info is known: Name to an empty string and Id to null.
        /// </summary>
        public string Name                     { get { return m_clusterInfo == null ? "" : m_clusterInfo.Name; } }
        public ClusterGid Id                   { get { return m_clusterInfo == null ? null : m_clusterInfo.Id; } }
        public string SiteAddresses            { get { return m_ipAddresses; } }


        public bool IsAutomaticlyDiscovered
        {
            get
            {
                return m_bIsAutoDiscovered;
            }
            private set
            {
                SetValue_(ref m_bIsAutoDiscovered, value, () => IsAutomaticlyDiscovered);
            }
        }

        public bool IsExternal
        {
            get
            {
                return m_bIsExternal;
            }
            private set
            {
                SetValue_(ref m_bIsExternal, value, () => IsExternal);
            }
        }

        public string ConnectionTypeString
        {
            get
            {
                // Unknown and any other value not matched here map to the unknown label.
                if (ConnectionType == NetworkConnectionType.LocalNetwork)
                {
                    return (string)Localization.GetString("ClusterNetworkSettingsLANLabel");
                }
                else if (ConnectionType == NetworkConnectionType.InternetConnection)
                {
                    return (string)Localization.GetString("ClusterNetworkSettingsWANLabel");
                }
                else
                {
                    return (string)Localization.GetString("ClusterNetworkSettingsUnknownLabel");
                }
            }
        }

        #region Callbacks

        private void OnClusterConnectionTypeChanged_(NetworkConnectionType connectionType)
        {
            // Writes the field directly and raises notifications by hand, including
            // ConnectionTypeString, whose text is derived from the type.
            m_connectionType = connectionType;
            RaisePropertyChanged_(nameof(ConnectionType));
            RaisePropertyChanged_(nameof(ConnectionTypeString));
            RaisePropertyChanged_("ShowLanWarning");
        }

        private void OnClusterInfoChanged_(ClusterInfo info)
        {
            m_clusterInfo = info;
            RaisePropertyChanged_(nameof(Name));
        }

        private void OnServerInfoListChanged_(IEnumerable<IServerInfo> addedServers, IEnumerable<ServerGid> removedServers)
        {
            // Removals run before additions, so a gid in both lists ends up tracked.
            // Dictionary.Add throws on a gid already present, while Remove of an absent gid does
            // nothing.
            foreach (ServerGid gid in removedServers)
            {
                m_servers.Remove(gid);
                GuiManager.Instance.SystemCatalog.ServerInfoChanged[gid] -= OnServerInfoChanged_;
            }

            foreach (IServerInfo info in addedServers)
            {
                m_servers.Add(info.Id, info);
                GuiManager.Instance.SystemCatalog.ServerInfoChanged[info.Id] += OnServerInfoChanged_;
            }

            UpdateServerStates_();
        }

        private void OnServerInfoChanged_(IServerInfo server)
        {
            var bChanged = false;
            IServerInfo oldServer = null;
            // Servers not already tracked are ignored. A tracked entry is always replaced, but a
            // recompute happens only when one of the two flags differs, so a change to endpoints
            // alone does not rebuild SiteAddresses.
            if (m_servers.TryGetValue(server.Id, out oldServer))
            {
                if (oldServer.IsAutoDiscovered != server.IsAutoDiscovered || oldServer.IsExternal != server.IsExternal)
                {
                    bChanged = true;
                }
                m_servers[server.Id] = server;
            }

            if (bChanged)
            {
                UpdateServerStates_();
            }

        }

        #endregion

        private void UpdateServerStates_()
        {
            // With no servers the flags and addresses keep their previous values, and IsExternal
            // stays at its initial true.
            if (!m_servers.Any())
                return;
            // These go through the property setters, so PropertyChanged is raised for
            // IsAutomaticlyDiscovered or IsExternal when they change.
            IsAutomaticlyDiscovered = m_servers.Values.Any(s => s.IsAutoDiscovered);
            IsExternal = m_servers.Values.Any(s => s.IsExternal);

            // Resolved only while still Unknown, using the external flag just computed; after
            // that, only the settings event changes it.
            if (m_connectionType == NetworkConnectionType.Unknown)
                ConnectionType = GuiManager.Instance.ClientSettingsManager.GetConnectionType(m_clusterInfo.Id, m_bIsExternal);

            // Auto-discovered sites skip this, so SiteAddresses keeps whatever text it last held.
            if (!IsAutomaticlyDiscovered) //Show IP addresses
            {
                var sb = "";
                foreach (var server in m_servers.Values)
                {
                    foreach (var endpoint in server.SecureEndpoints)
                    {
                        // Each secure endpoint of each server gets its own line; two servers with
                        // two endpoints each give four lines, each ending in a newline.
                        sb += endpoint + Environment.NewLine;
                    }
                }
                m_ipAddresses = sb;
                RaisePropertyChanged_(nameof(SiteAddresses));
            }
        }

        private NetworkConnectionType m_connectionType = NetworkConnectionType.Unknown;
        private ClusterInfo m_clusterInfo = null;
        private ClusterGid m_gid;
        /// <summary>
        /// Mirrors the cluster's current servers, keyed by server gid.
        /// </summary>
        private Dictionary<ServerGid, IServerInfo> m_servers = new Dictionary<ServerGid, IServerInfo>();
        private bool m_bIsAutoDiscovered;
        private bool m_bEnforceEncryption;
        private bool m_bIsExternal = true; //Assume an external network until the server information is known.
        private string m_ipAddresses = "";
    }

    /// <summary>
    /// NameForDisplay maps LocalNetwork to the LAN label and every other type to the WAN label, so
    /// unlike ConnectionTypeString it has no unknown text.
    /// </summary>
    public class ConnectionTypeStringTuple
    {
        public ConnectionTypeStringTuple(NetworkConnectionType type)
        {
            m_type = type;
        }

        public NetworkConnectionType ConnectionType
        {
            get
            {
                return m_type;
            }
        }

        public string NameForDisplay
        {
            get
            {
                if (m_type == NetworkConnectionType.LocalNetwork)
                {
                    return (string)Localization.GetString("ClusterNetworkSettingsLANLabel");
                }
                else
                {
                    return (string)Localization.GetString("ClusterNetworkSettingsWANLabel");
                }
            }
        }

        private NetworkConnectionType m_type = NetworkConnectionType.LocalNetwork;
    }
}
