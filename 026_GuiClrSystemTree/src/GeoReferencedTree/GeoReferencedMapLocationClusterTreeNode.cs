/*
 * Geo-referenced cluster node that gets its site view from the site view factory for the node's
 * own site view gid, both on first load and on explicit refresh, and registers no site-view change
 * listener.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Containers;
using System;
using System.Threading.Tasks;
using static GuiClr.App.DeviceOps;

namespace GuiClr.SystemTree.GeoReferencedTree
{
    public class GeoReferencedMapLocationClusterTreeNode : GeoReferencedClusterTreeNode
    {
        public GeoReferencedMapLocationClusterTreeNode(
            IViewState viewState,
            ClusterGid clusterId,
            ISiteViewM siteViewM,
            IMapActionsObservable mapActionsObservable,
            IGeoNodeTreeFactory nodeFactory,
            IGeoSiteViewFactory siteViewFactory,
            IClusterChangesListener clusterChangesListener)
            : base(viewState, clusterId, siteViewM, mapActionsObservable, nodeFactory, siteViewFactory, clusterChangesListener)
        {
        }

        public override async Task<bool> RefreshSiteViewAsync()
        {
            SiteView siteView = await m_siteViewFactory.CreateSiteViewForCluster(m_siteViewGid, m_clusterUtils).ConfigureAwait(false);

            // A null site view from the factory ends the refresh with false, and RefreshSiteView_
            // is not called, so the current tree is left as it is.
            if (siteView is null)
            {
                return false;
            }

            return await RefreshSiteView_(shouldUpdateSpinner: true, siteView).ConfigureAwait(false);
        }

        protected override void AddSiteViewChangeListener_()
        {
            // Registers no listener; the tree is updated by calling RefreshSiteViewAsync.
            return;
        }

        protected override async Task<SiteView> LoadSiteView_(SiteViewGid siteViewGid)
        {
            return await m_siteViewFactory.CreateSiteViewForCluster(siteViewGid, m_clusterUtils).ConfigureAwait(false);
        }
    }
}
