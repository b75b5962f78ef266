/*
 * Answers facet capability queries for a cluster by delegating to an appearance search client that
 * it creates and owns, and disposes that client when it is disposed.
 */
namespace GuiClr.Search
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    
    using GuiClr;
    using App;

    public class FacetCapabilitiesQuery : IFacetsCapabilitiesQuery, IDisposable
    {
        public FacetCapabilitiesQuery()
        {
            m_searchClient = new AppearanceSearchClient();
        }

        public async Task<IList<FacetTag>> GetCapabilitiesForCluster(ClusterGid clusterGid)
        {
            // Any exception from the client call propagates to the awaiting caller.
            var facetCapabilityList = await m_searchClient.GetFacetCapabilities(clusterGid);
            return facetCapabilityList;
        }

        public void Dispose()
        {
            if (m_searchClient != null)
            {
                m_searchClient.Dispose();
            }
        }

        #region Private Members
        private readonly IAppearanceSearchClient m_searchClient;
        #endregion
    }
}
