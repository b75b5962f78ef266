using System;
using System.Collections.Generic;
using GuiClr.App;

namespace GuiClr.Search
{
    /// <summary>
    /// Answer to an appearance or facet search: the results found.
    /// </summary>
    public delegate void AppearanceResultsHandler(List<ISearchResultAppearance> searchResults);

    /// <summary>
    /// The appearance search view control as AppearanceSearchClient uses it: each request answers
    /// through the handler it is given, and a search can be cancelled by the query id it returns.
    /// </summary>
    public interface IAppearanceSearchVC
    {
        void FacetCapabilitiesRequest(ClusterGid clusterGid, FacetCapabilitiesHandler handler);

        QueryGid StartFacetSearchRequest(List<DeviceGid> targetDevices, DateTime startTime, DateTime endTime, List<FacetTag> facetTags,
                                         uint numResultsCap, AppearanceSearchType searchType, TimeSpan bucketTimeSpan,
                                         AppearanceResultsHandler handler);

        QueryGid StartAppearanceSearchRequest(IList<IAppearanceInfo> appearanceSignatures, List<DeviceGid> targetDevices, DateTime startTime,
                                              DateTime endTime, float minConfidence, uint numResultsCap, AppearanceSearchType searchType,
                                              TimeSpan bucketTimeSpan, bool bIsFromImage, string reasonForSearch, byte[] image,
                                              AppearanceResultsHandler handler);

        void StartAppearanceInfoRequest(AppearanceId appearanceId, AppearanceInfoHandler handler);

        void Cancel(QueryGid queryId);
    }
}
