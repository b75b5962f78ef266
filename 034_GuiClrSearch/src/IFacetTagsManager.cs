/*
 * Fetches the facet tags a cluster supports; the capabilities query argument is optional.
 */
using GuiClr.App;
using System.Threading.Tasks;

namespace GuiClr.Search
{
    public interface IFacetTagsManager
    {
        Task<IFacetTagDictionary> GetSupportedFacetTags(ClusterGid clusterGid, IFacetsCapabilitiesQuery facetsCapabilitiesQuery = null);
    }
}
