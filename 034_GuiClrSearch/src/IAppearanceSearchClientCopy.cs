/*
 * Contract for the client that runs appearance searches and returns lists of
 * ISearchResultAppearance. GetFacetCapabilities lists the facet tags a cluster supports, which
 * SearchFacetsAsync can then search by, while the SearchAsync overloads search by reference. Each
 * search is bounded by devices, time range, result cap, search type and bucket span, and takes a
 * cancellation token.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EagleCs;
using GuiClr.App;

namespace GuiClr.Search
{
    public interface IAppearanceSearchClient : IDisposable
    {
        Task<IList<FacetTag>> GetFacetCapabilities(ClusterGid clusterGid);
        Task<IList<ISearchResultAppearance>> SearchFacetsAsync(List<DeviceGid> targetDevices, TimeRange timerange,
                                                          List<FacetTag> facetTags,
                                                          uint numResultsCap, AppearanceSearchType searchType,
                                                          TimeSpan bucketTimeSpan, CancellationToken cancellationToken);

        Task<IList<ISearchResultAppearance>> SearchAsync(
            List<AppearanceSearchMatchInfo> references, IAppearanceInfo appearanceInfoFromImage,
            List<DeviceGid> targetDevices, TimeRange timerange, float minConfidence, uint numResultsCap, AppearanceSearchType searchType,
            TimeSpan bucketTimeSpan, CancellationToken cancellationToken);

        /// <summary>
        /// Single-reference form: unlike the overload above, it also carries a reason for the
        /// search and raw image bytes.
        /// </summary>
        Task<IList<ISearchResultAppearance>> SearchAsync(
            IAppearanceInfo reference,
            List<DeviceGid> targetDevices, TimeRange timerange, float minConfidence, uint numResultsCap, AppearanceSearchType searchType,
            TimeSpan bucketTimeSpan, string reasonForSearch,
            byte[] image,
            CancellationToken cancellationToken);

    }
}
