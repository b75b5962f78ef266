/*
 * Builds a geo-referenced cluster node from view state, a cluster id and map actions; the site
 * view argument may be left out and then defaults to null.
 */
using GuiClr.App;
namespace GuiClr.SystemTree.GeoReferencedTree
{
    public interface IGeoReferencedClusterTreeNodeFactory
    {
        GeoReferencedClusterTreeNode Create(IViewState viewState, ClusterGid clusterId, IMapActionsObservable mapActionsObservable, ISiteViewM siteViewM = null);
    }
}
