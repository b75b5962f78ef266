/*
 * Chooses the cluster node class by view type, giving each node its own site-view factory, geo
 * node factory and cluster-changes listener.
 */
using GuiClr.App;


namespace GuiClr.SystemTree.GeoReferencedTree
{
  public class GeoReferencedClusterTreeNodeFactory : IGeoReferencedClusterTreeNodeFactory
  {
    public GeoReferencedClusterTreeNode Create(IViewState viewState, ClusterGid clusterId, IMapActionsObservable mapActionsObservable, ISiteViewM siteViewM)
    {
      GeoSiteViewFactory siteViewFactory;

      if (viewState.ViewType == SystemViewType.GeoReferencedWithMapLocation)
      {
        // The map-location view always builds a fresh site view model and ignores the one passed
        // in; other views reuse the given model when there is one.
        siteViewM = new SiteViewM(clusterId);
        siteViewFactory = new GeoSiteViewFactory(clusterId);
        return new GeoReferencedMapLocationClusterTreeNode(viewState,
          clusterId, siteViewM, mapActionsObservable, new GeoNodeTreeFactory(mapActionsObservable), siteViewFactory,
          new ClusterChangesListener(clusterId));
      }

      siteViewM = siteViewM ?? new SiteViewM(clusterId);
      siteViewFactory = new GeoSiteViewFactory(clusterId);
      return new GeoReferencedClusterTreeNode(viewState,
         clusterId, siteViewM, mapActionsObservable, new GeoNodeTreeFactory(mapActionsObservable), siteViewFactory,
         new ClusterChangesListener(clusterId));
    }
  }
}
