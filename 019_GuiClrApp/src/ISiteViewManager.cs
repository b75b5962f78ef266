
/*
 * An observable source of site views that returns the logical site view for a cluster.
 */
namespace GuiClr.App
{
  public interface ISiteViewManager: global::ISiteViewObservable
  {
    SiteView GetLogicalSiteView(ClusterGid clusterGid);

  }
}
