/*
 * Backs a site networking settings view: it keeps one NetworkedSiteProxy per known cluster in a
 * map sorted by site name, and tracks which site is selected. The constructor seeds the map from
 * the catalog's current clusters, then follows ClusterInfoListChanged to add or dispose proxies.
 * Commands open the find-server dialog, save shared peer info after a yes/no prompt, and forget
 * the selected manual cluster, logging out of it on success. Selection changes drive
 * HasSelectedSite and ShowLanWarning. Dispose unsubscribes from the catalog and disposes every
 * proxy, which drops their own subscriptions.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Containers;
using GuiClr.Controls;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.ViewWindow
{
    public class SiteNetworkingSetupPanel : ProxyBase, IDisposable
    {
        public SiteNetworkingSetupPanel()
        {
            // Sites sort by display name; a site with no cluster info has an empty name, so it
            // sorts ahead of named ones.
            m_sites.Comparison = (NetworkedSiteProxy c1, NetworkedSiteProxy c2) => {
                return c1.Name.CompareTo(c2.Name);
            };

            m_openFindServerFormCommand = new Command(OpenFindServerForm);

            m_onSaveSharedPeerInfoCommand = new Command(OnSaveSharedPeerInfo);

            m_removeSelectedClusterCommand = new Command(RemoveSelectedCluster);

            // Seeds with all current clusters as added before subscribing to later changes.
            OnClusterListChanged_(GuiManager.Instance.SystemCatalog.Clusters, Enumerable.Empty<ClusterGid>());
            GuiManager.Instance.SystemCatalog.ClusterInfoListChanged += OnClusterListChanged_;
        }

        public void Dispose()
        {
            GuiManager.Instance.SystemCatalog.ClusterInfoListChanged -= OnClusterListChanged_;

            foreach (var site in m_sites)
            {
                site.Dispose();
            }
        }

        public void OpenFindServerForm()
        { 
            DialogManager.ShowModal(new FindServerForm());
        }

        public void OnSaveSharedPeerInfo()
        {
            // Saving starts only after the user answers yes; the result arrives through the
            // callback, and only a failure is shown.
            if (DialogManager.ShowModalMessageBox((string)Localization.GetString("ClientShareNodesDataQuestion"), null, DialogManager.Buttons.YesNo, DialogManager.Icon.Question, true))
            {
                GuiManager.Instance.ClusterManager.SaveSharedPeerInfo(error =>
                {
                    OnSaveSharedPeerInfoResult_(error);
                });
            }
        }

        public void RemoveSelectedCluster()
        {
            // Returns with nothing done when no site is selected or the selected site has no
            // cluster id.
            if (m_selectedObject == null || (Gid)m_selectedObject.Id == null)
                return;

            // The cluster id is captured here, so the logout uses the site that was selected
            // when the forget was requested.
            var clusterId = m_selectedObject.Id;
            GuiManager.Instance.ClusterManager.ForgetManualCluster(clusterId, error =>
            {
                // The result is reported first; the logout then runs only on success.
                OnForgetClusterResult_(error);
                if (error == Error.Success)
                {
                    GuiManager.Instance.LoginManager.Logout(clusterId);
                }
            });
        }

        public bool HasSelectedSite
        {
            get
            {
                return m_selectedObject != null;
            }
        }

        public bool IsClusterSelected     { get; private set; }
        public bool IsServerSelected      { get; private set; }

        private bool IsSelectedSiteNonSecure()
        {
            if(m_selectedObject == null)
                return false;
            return m_selectedObject.ConnectionType == NetworkConnectionType.LocalNetwork;
        }

        public bool ShowLanWarning
        {
            get
            {
                // Computed on every read: true only when the encrypt-all-sites setting is on and
                // the selected site uses LocalNetwork. The private setter stores nothing.
                return GuiManager.Instance.ClientSettingsManager.EncryptAllSitesVideo && IsSelectedSiteNonSecure();
            }
            private set
            {
            }
        }

        public NetworkedSiteProxy SelectedSite
        {
            get
            {
                return m_selectedObject;
            }
            set
            {
                // There is no equality check, so assigning the same site still raises all three
                // notifications.
                m_selectedObject = value;
                RaisePropertyChanged_(nameof(SelectedSite));
                RaisePropertyChanged_(nameof(HasSelectedSite));
                RaisePropertyChanged_(nameof(ShowLanWarning));
            }
        }

        public ObservableMap<ClusterGid, NetworkedSiteProxy> Sites
        {
            get
            {
                return m_sites;
            }
        }

        public IEnumerable<ConnectionTypeStringTuple> ConnectionTypes
        {
            get
            {
                return m_connectionTypes;
            }
        }

        public Command OpenFindServerFormCommand
        {
            get
            {
                return m_openFindServerFormCommand;
            }
        }

        public Command SaveSharedPeerInfoCommand
        {
            get
            {
                return m_onSaveSharedPeerInfoCommand;
            }
        }

        public Command RemoveSelectedClusterCommand
        {
            get
            {
                return m_removeSelectedClusterCommand;
            }
        }

        private void OnSaveSharedPeerInfoResult_(Error error)
        {
            if (error != Error.Success)
            {
                // On failure a general error box is shown; success shows nothing.
                DialogManager.ShowModalMessageBox(Localization.GetString("ServerForgetGeneralError"), (string)Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Important);
            }
        }

        private void OnForgetClusterResult_(Error error)
        {
            if (error != Error.Success)
            {
                // Same general error box as above; on success the local peer info is saved, with
                // null checks on the manager chain.
                DialogManager.ShowModalMessageBox(Localization.GetString("ServerForgetGeneralError"), (string)Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Important);
            }
            else
            {
                // We should have forgotten the last login with the cluster, but save off our peer info just in case
                GuiManager.Instance?.ClusterManager?.SaveLocalPeerInfo();
            }
        }

        private void OnClusterListChanged_(IEnumerable<ClusterInfo> addedClusters, IEnumerable<ClusterGid> removedClusters)
        {
            foreach (ClusterGid gid in removedClusters)
            {
                // Each removed proxy is disposed before leaving the map, so its catalog and
                // per-server subscriptions are dropped.
                m_sites[gid].Dispose();
                m_sites.Remove(gid);
            }

            foreach (ClusterInfo cluster in addedClusters)
            {
                // Each added cluster gets a new proxy, which subscribes itself in its constructor.
                m_sites.Add(cluster.Id, new NetworkedSiteProxy(cluster.Id));
            }
        }

        ObservableMap<ClusterGid, NetworkedSiteProxy> m_sites = new ObservableMap<ClusterGid, NetworkedSiteProxy>();
        NetworkedSiteProxy m_selectedObject = null;
        /// <summary>
        /// Offers only LAN and Internet as choices; Unknown is not selectable.
        /// </summary>
        readonly List<ConnectionTypeStringTuple> m_connectionTypes = new List<ConnectionTypeStringTuple>() { new ConnectionTypeStringTuple(NetworkConnectionType.LocalNetwork), new ConnectionTypeStringTuple(NetworkConnectionType.InternetConnection) };
        private Command m_openFindServerFormCommand;
        private Command m_onSaveSharedPeerInfoCommand;
        private Command m_removeSelectedClusterCommand;
    }
}
