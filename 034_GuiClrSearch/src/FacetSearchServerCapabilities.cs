/*
 * Fetches the facet tags a cluster supports through an injected capabilities query, which this
 * object keeps and disposes in Dispose.
 */
using GuiClr.App;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GuiClr.Search
{
	public class FacetSearchServerCapabilities : IDisposable
	{
		private IFacetTagDictionary m_supportedfacetTags;
		private readonly IFacetsCapabilitiesQuery m_capabilitiesQuerySession;

		public FacetSearchServerCapabilities() : this( new FacetCapabilitiesQuery() ) { }
		public FacetSearchServerCapabilities( IFacetsCapabilitiesQuery capabilities )
		{
			m_capabilitiesQuerySession = capabilities;
		}

		public async Task<IFacetTagDictionary> GetSupportedFacetTags( ClusterGid clusterGid )
		{
			// Each call replaces the stored dictionary, so a null cluster yields an empty
			// dictionary rather than the tags of an earlier cluster.
			m_supportedfacetTags = new FacetTagDictionary();

			if ( clusterGid != null )
			{
				// query for tags, and add them to the dictionary
				IList<FacetTag> tags = await m_capabilitiesQuerySession.GetCapabilitiesForCluster( clusterGid );

				m_supportedfacetTags.AddRange( tags );
			}

			return m_supportedfacetTags;
		}

		public void Dispose()
		{
			if ( m_capabilitiesQuerySession != null )
				m_capabilitiesQuerySession.Dispose();
		}
	}
}
