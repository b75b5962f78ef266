/*
 * Tree node for one cluster, filled with server nodes and access-control root nodes. If the
 * cluster's primary site view is not yet available, the node waits for that view's change event
 * and then builds its children on the UI dispatcher. Otherwise it builds them at once. It also
 * follows the catalog's per-cluster server and access-control lists, adding and removing children
 * once a site view exists. Dispose drops all these subscriptions and releases the site view model.
 */
using System;
using System.Collections.Generic;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.WpfBase;

namespace GuiClr.SystemTree
{
    public class PhysicalClusterTreeNode : ClusterTreeNode
    {
        ClusterGid m_clusterGid;
        SiteViewGid m_siteViewGid;
        /// <summary>
        /// Owned by this node; it is disposed and set to null in Dispose.
        /// </summary>
        SiteViewM m_siteViewM;

        public PhysicalClusterTreeNode(IViewState viewState, ClusterGid clusterId)
            :base(viewState, clusterId, new NodeTreeFactory())
        {
            m_clusterGid = Gid as ClusterGid;
            m_siteViewM = new SiteViewM(m_clusterGid);
            m_siteViewGid = SiteViewGid.CreatePrimary(m_clusterGid);

            // Building children is put off until the primary site view arrives. The handler
            // unsubscribes itself after the first non-null view.
            if (m_siteViewM != null && !HasAvailableSiteView_())
            {
                m_siteViewM.SiteViewChanged[m_siteViewGid] += OnSiteViewChanged_;
            }
            else
            {
                CreateChildren_();
            }

            // In single-device check mode the cluster node itself gets no checkbox.
            if (m_viewState.SingleObjectCheckMode == SingleObjectCheckModes.SingleDevice)
                ShowCheckbox = false;

            // These subscriptions are made even without a site view; the handlers ignore events
            // until one is available.
            GuiManager.Instance.SystemCatalog.ClusteredServerInfoListChanged[m_clusterGid] += OnClusteredServerInfoListChanged_;
            GuiManager.Instance.SystemCatalog.ClusteredAccessControlRootStatusListChanged[m_clusterGid] += OnClusteredAccessControlRootStatusListChanged_;
        }

        public override void Dispose()
        {
            // The field is null after a first Dispose, so a repeated call skips this block.
            if (m_siteViewM != null)
            {
                m_siteViewM.SiteViewChanged[m_siteViewGid] -= OnSiteViewChanged_;
                m_siteViewM.Dispose();
                m_siteViewM = null;
            }

            if (m_clusterGid != null)
            {
                GuiManager.Instance.SystemCatalog.ClusteredServerInfoListChanged[m_clusterGid] -= OnClusteredServerInfoListChanged_;
                GuiManager.Instance.SystemCatalog.ClusteredAccessControlRootStatusListChanged[m_clusterGid] -= OnClusteredAccessControlRootStatusListChanged_;
            }

            base.Dispose();
        }

        private void OnSiteViewChanged_(SiteView newSiteView)
        {
            if (newSiteView == null) return;

            // The handler rebuilds the same primary id to unsubscribe, so this path builds the
            // children only once.
            SiteViewGid siteViewGid = SiteViewGid.CreatePrimary(Gid as ClusterGid);
            m_siteViewM.SiteViewChanged[siteViewGid] -= OnSiteViewChanged_;
            // Creation is queued on the UI thread's dispatcher rather than run inside the change
            // callback.
            System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)CreateChildren_);
        }

        private void CreateChildren_()
        {
            // When ServerToShow is null every server is added; otherwise only the matching server
            // is added. The same rule applies to AccessControlRootToShow below.
            foreach (IServerInfo server in GuiManager.Instance.SystemCatalog.GetServers(m_clusterInfo.Id))
            {
                if (m_viewState.ServerToShow == null || m_viewState.ServerToShow == server.Id)
                    AddNode_(new ServerTreeNode(m_viewState, server.Id, NodeFactory));
            }

            foreach (IAccessControlRootStatus accessControlStatus in GuiManager.Instance.SystemCatalog.GetAccessControlRootStatuses(m_clusterInfo.Id))
            {
                // A status that is not the concrete AccessControlRootStatus would throw
                // InvalidCastException here.
                AccessControlRootStatus acrStatus = (AccessControlRootStatus)accessControlStatus;
                if (m_viewState.AccessControlRootToShow == null || m_viewState.AccessControlRootToShow == acrStatus.Id)
                {
                    AddNode_(new AccessControlRootTreeNode(m_viewState, acrStatus.Id, NodeFactory, true));
                }
            }
        }

        private void OnClusteredServerInfoListChanged_(IEnumerable<IServerInfo> addedServers, IEnumerable<ServerGid> removedServers)
        {
            // Changes that arrive before the site view exists are dropped. Nothing is lost,
            // because CreateChildren_ later reads the full current lists from the catalog.
            if (!HasAvailableSiteView_()) return;

            // Removals are handled before additions, so an id reported in both lists ends with a
            // node present.
            foreach (ServerGid removedServerGid in removedServers)
            {
                RemoveNode_(removedServerGid);
            }

            foreach (IServerInfo addedServerInfo in addedServers)
            {
                if (m_viewState.ServerToShow == null || m_viewState.ServerToShow == addedServerInfo.Id)
                    AddNode_(new ServerTreeNode(m_viewState, addedServerInfo.Id, NodeFactory));
            }
        }

        private void OnClusteredAccessControlRootStatusListChanged_(IEnumerable<IAccessControlRootStatus> addedAccessControlRootStatuses, IEnumerable<AccessControlGid> removedAccessControlRootStatus)
        {
            // This applies the same site-view gate and remove-then-add order as the server
            // handler.
            if (!HasAvailableSiteView_()) return;

            foreach (AccessControlGid removedGid in removedAccessControlRootStatus)
            {
                RemoveNode_(removedGid);
            }

            foreach (IAccessControlRootStatus accessControlStatus in addedAccessControlRootStatuses)
            {
                AccessControlRootStatus acrStatus = (AccessControlRootStatus)accessControlStatus;
                if (m_viewState.AccessControlRootToShow == null || m_viewState.AccessControlRootToShow == acrStatus.Id)
                {
                    AddNode_(new AccessControlRootTreeNode(m_viewState, acrStatus.Id, NodeFactory, true));
                }
            }
        }

        private Boolean HasAvailableSiteView_()
        {
            SiteView siteView;
            // The site view counts as available when the model returns a non-null view for the
            // primary site view id.
            if (m_siteViewM != null && (siteView = m_siteViewM.GetSiteView(m_siteViewGid)) != null)
            {
                return true;
            }

            return false;
        }       
    }
}
