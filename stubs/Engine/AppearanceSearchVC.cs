// Stand-in for the native client engine's appearance search view control (the engine is a host
// program that is not rebuilt here; see README). The engine asked the sites' analytics servers for
// the facets they can search, for appearance signatures and for the matching appearances; with no
// analytics server here, the facet list is empty, no appearance information is found and a search
// answers with no results. Each request still gets its answer, and each search its query id.
using System;
using System.Collections.Generic;
using GuiClr.App;

namespace GuiClr.Search
{
    public class AppearanceSearchVC : IAppearanceSearchVC, IDisposable
    {
        private int m_refCount;

        public AppearanceSearchVC(IGuiManagerBase guiManagerBase, ISearchResultFactory searchResultFactory)
        {
        }

        public int IncreaseRefCount()
        {
            return ++m_refCount;
        }

        public void DecreaseRefCount()
        {
            if (--m_refCount <= 0)
                Dispose();
        }

        public void FacetCapabilitiesRequest(ClusterGid clusterGid, FacetCapabilitiesHandler handler)
        {
            handler?.Invoke(new List<FacetTag>());
        }

        public QueryGid StartFacetSearchRequest(List<DeviceGid> targetDevices, DateTime startTime, DateTime endTime, List<FacetTag> facetTags,
                                                uint numResultsCap, AppearanceSearchType searchType, TimeSpan bucketTimeSpan,
                                                AppearanceResultsHandler handler)
        {
            return RunQuery_(handler);
        }

        public QueryGid StartAppearanceSearchRequest(IList<IAppearanceInfo> appearanceSignatures, List<DeviceGid> targetDevices, DateTime startTime,
                                                     DateTime endTime, float minConfidence, uint numResultsCap, AppearanceSearchType searchType,
                                                     TimeSpan bucketTimeSpan, bool bIsFromImage, string reasonForSearch, byte[] image,
                                                     AppearanceResultsHandler handler)
        {
            return RunQuery_(handler);
        }

        public void StartAppearanceInfoRequest(AppearanceId appearanceId, AppearanceInfoHandler handler)
        {
            handler?.Invoke(null);
        }

        /// <summary>
        /// A query that has answered is over, so cancelling it changes nothing.
        /// </summary>
        public void Cancel(QueryGid queryId)
        {
        }

        public void Dispose()
        {
        }

        private QueryGid RunQuery_(AppearanceResultsHandler handler)
        {
            var queryId = (QueryGid)(Gid)new GidProtoConvert { Id = Guid.NewGuid().ToByteArray(), Type = GidType.Query };
            handler?.Invoke(new List<ISearchResultAppearance>());
            return queryId;
        }
    }
}
