/*
 * Asynchronously builds the site view for one site view Gid, with cluster utilities passed in.
 */
using GuiClr.App;
using System.Threading.Tasks;

namespace GuiClr.SystemTree.GeoReferencedTree
{
    public interface IGeoSiteViewFactory
    {
        Task<SiteView> CreateSiteViewForCluster(SiteViewGid siteViewGid, IClusterUtils clusterUtils);
    }
}
