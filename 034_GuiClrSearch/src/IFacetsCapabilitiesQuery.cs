/*
 * Disposable query that lists the facet tags a given cluster supports.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GuiClr.App;

namespace GuiClr.Search
{
    public interface IFacetsCapabilitiesQuery : IDisposable
    {
        Task<IList<FacetTag>> GetCapabilitiesForCluster(ClusterGid clusterGid);
    }
}
