/*
 * Wraps a callback-based appearance search view control in methods that return tasks. Each request
 * creates a TaskCompletionSource, hands the control a handler that completes it, and awaits the
 * task. A reference search first fetches every reference's appearance info in parallel. It then
 * splits the target devices by cluster, runs one search per cluster concurrently and flattens all
 * results into one list. A token is checked before a request starts; after that it is tied to a
 * cancel call on the control through the returned query id. The parameterless constructor builds
 * and reference-counts its own control, and Dispose releases it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using GuiClr.Utils;
using GuiClr.App;
using GuiClr.SystemTree;

using EagleCs;


namespace GuiClr.Search
{
    public class AppearanceSearchClient : IAppearanceSearchClient, IDisposable
    {
        /// <summary>
        /// Uses the supplied control as given and takes no reference on it.
        /// </summary>
        public AppearanceSearchClient(IAppearanceSearchVC appearanceSearchVC)
        {
            m_appearanceSearchVC = appearanceSearchVC;
        }

        public AppearanceSearchClient()
        {
            var appearanceSearchVC = new AppearanceSearchVC(GuiManager.Instance, new SearchResultFactory(GuiManager.Instance));
            // Takes a reference on the new control, balanced by the decrease in Dispose.
            appearanceSearchVC.IncreaseRefCount();

            m_appearanceSearchVC = appearanceSearchVC;
        }

        public void Dispose()
        {
            // Only an AppearanceSearchVC is released here; any other IAppearanceSearchVC
            // implementation is left untouched.
            var appearanceSearchVC = m_appearanceSearchVC as AppearanceSearchVC;
            if (appearanceSearchVC != null)
            {
                // The reference is dropped before Dispose is called on the control.
                appearanceSearchVC.DecreaseRefCount();
                appearanceSearchVC.Dispose();
            }
        }

        /// <summary>
        /// Completes when the control calls the handler with the facets the cluster supports; with
        /// no cancellation token, the task waits until that callback runs.
        /// </summary>
        public async Task<IList<FacetTag>> GetFacetCapabilities(ClusterGid clusterGid)
        {
            var tcs = new TaskCompletionSource<IList<FacetTag>>();

            // TrySetResult makes a second callback a no-op instead of throwing, as SetResult
            // would.
            FacetCapabilitiesHandler facetTagsHandler = (List<FacetTag> supportedFacets) =>
                tcs.TrySetResult(supportedFacets);

            m_appearanceSearchVC.FacetCapabilitiesRequest(clusterGid, facetTagsHandler);

            return await tcs.Task;
        }

        /// <summary>
        /// Facet-only search that sends every target device in a single request, with no
        /// per-cluster split as in SearchAsync.
        /// </summary>
        public async Task<IList<ISearchResultAppearance>> SearchFacetsAsync(List<DeviceGid> targetDevices, TimeRange timerange,
                                                                            List<FacetTag> facetTags, uint numResultsCap,
                                                                            AppearanceSearchType searchType, TimeSpan bucketTimeSpan,
                                                                            CancellationToken cancellationToken)
        {
            var tcs = new TaskCompletionSource<IList<ISearchResultAppearance>>();

            // An already-cancelled token gives a cancelled task without contacting the control, so
            // the await throws TaskCanceledException.
            if (cancellationToken.IsCancellationRequested)
            {
                tcs.TrySetCanceled(cancellationToken);
            }
            else
            {
                AppearanceResultsHandler resultsHandler = (List<ISearchResultAppearance> searchResults) =>
                    tcs.TrySetResult(searchResults);

                // The query id returned here is what the control needs to cancel this particular
                // request later.
                var queryId = m_appearanceSearchVC.StartFacetSearchRequest(targetDevices, timerange.StartTime, timerange.EndTime,
                                                                           facetTags, numResultsCap, searchType, bucketTimeSpan, resultsHandler);

                // Cancelling after the start only asks the control to cancel the query; the task
                // itself is completed only by the results handler.
                cancellationToken.Register(() =>
                    m_appearanceSearchVC.Cancel(queryId));
            }

            return await tcs.Task;
        }

        /// <summary>
        /// Searches with a list of stored appearances plus an optional appearance taken from an
        /// image.
        /// </summary>
        public async Task<IList<ISearchResultAppearance>> SearchAsync(List<AppearanceSearchMatchInfo> references,
                                                                      IAppearanceInfo appearanceInfoFromImage,
                                                                      List<DeviceGid> targetDevices, TimeRange timerange, float minConfidence,
                                                                      uint numResultsCap, AppearanceSearchType searchType,
                                                                      TimeSpan bucketTimeSpan,
                                                                      CancellationToken cancellationToken)
        {
            // Resolves all references concurrently; if any info request is cancelled before it
            // starts, this await throws and no search is sent.
            var queryObjectInfos = (await RequestAppearanceInfos_(references, cancellationToken)).ToList();

            if (appearanceInfoFromImage != null)
            {
                queryObjectInfos.Add(appearanceInfoFromImage);
            }

            // All is true for an empty sequence. So with no references and no image, or when no
            // query appearance is processed, no search is sent. One placeholder result is returned
            // instead, covering the whole time range on the first target device, or the default
            // device when the list is empty.
            if (queryObjectInfos.All(info => info.GetVrlProcessed() == false))
            {
                return new List<ISearchResultAppearance>
                {
                    new SearchResultAppearance(targetDevices.FirstOrDefault(), timerange.StartTime, timerange.EndTime)
                };
            }

            // Sends the search as not from an image, with an empty reason and no image bytes.
            return await RequestAppearanceSearchResults_(queryObjectInfos, targetDevices, timerange, minConfidence, numResultsCap, searchType,
                                                         bucketTimeSpan, false, string.Empty, null, cancellationToken);
        }

        /// <summary>
        /// Single-appearance search that forwards the reason and image bytes and flags the request
        /// as coming from an image.
        /// </summary>
        public async Task<IList<ISearchResultAppearance>> SearchAsync(IAppearanceInfo reference, List<DeviceGid> targetDevices,
                                                                      TimeRange timerange, float minConfidence, uint numResultsCap,
                                                                      AppearanceSearchType searchType, TimeSpan bucketTimeSpan,
                                                                      string reasonForSearch, byte[] image,
                                                                      CancellationToken cancellationToken)
        {
            // Same placeholder rule as the list overload: an unprocessed reference yields one
            // result spanning the full range on the first target device.
            if (!reference.GetVrlProcessed())
            {
                return new List<ISearchResultAppearance>
                {
                    new SearchResultAppearance(targetDevices.FirstOrDefault(), timerange.StartTime, timerange.EndTime)
                };
            }

            return await RequestAppearanceSearchResults_(new List<IAppearanceInfo> {reference}, targetDevices, timerange,
                                                         minConfidence, numResultsCap, searchType, bucketTimeSpan,
                                                         true, reasonForSearch, image, cancellationToken);
        }

        private async Task<IAppearanceInfo[]> RequestAppearanceInfos_(List<AppearanceSearchMatchInfo> references,
                                                                      CancellationToken cancellationToken)
        {
            // Starts one info request per reference at once; WhenAll returns the results in the
            // same order as the references.
            return await Task.WhenAll(references.Select(r => RequestAppearanceInfo_(r, cancellationToken)));
        }

        private async Task<IAppearanceInfo> RequestAppearanceInfo_(AppearanceSearchMatchInfo reference,
                                                                   CancellationToken cancellationToken)
        {
            var tcs = new TaskCompletionSource<IAppearanceInfo>();

            if (cancellationToken.IsCancellationRequested)
            {
                tcs.TrySetCanceled(cancellationToken);
            }
            else
            {
                AppearanceInfoHandler appearanceInfoHandler = (IAppearanceInfo appearanceInfo) =>
                    tcs.TrySetResult(appearanceInfo);

                // The appearance id is built from the reference's device, timestamp, object id and
                // generator id. No cancellation is registered here, so once started the request
                // ends only when the handler fires.
                m_appearanceSearchVC.StartAppearanceInfoRequest(new AppearanceId(reference.SourceDevice, reference.TimeStamp,
                                                                                 reference.ObjectId, reference.GeneratorId),
                                                                appearanceInfoHandler);
            }

            return await tcs.Task;
        }

        private async Task<IList<ISearchResultAppearance>> RequestAppearanceSearchResults_(IList<IAppearanceInfo> appearanceSignatures,
                                                                                           List<DeviceGid> targetDevices, TimeRange timerange,
                                                                                           float minConfidence, uint numResultsCap,
                                                                                           AppearanceSearchType searchType, TimeSpan bucketTimeSpan,
                                                                                           bool bIsFromImage, string reasonForSearch, byte[] image,
                                                                                           CancellationToken cancellationToken)
        {
            // Groups devices by cluster, keeping each cluster where it first appears, and sends
            // one request per group with all signatures and the same cap. Example: A1 and A2 on
            // cluster A and B1 on cluster B give two requests, [A1, A2] and [B1]. The merged list
            // can then hold up to twice numResultsCap.
            return
                (await Task.WhenAll(targetDevices.ToLookup(d => d.ToClusterGid)
                                                 .Select(clusterGroup =>
                                                             RequestAppearanceSearchResultsByCluster_(appearanceSignatures,
                                                                                                      clusterGroup.ToList(), timerange,
                                                                                                      minConfidence, numResultsCap,
                                                                                                      searchType, bucketTimeSpan,
                                                                                                      bIsFromImage, reasonForSearch, image,
                                                                                                      cancellationToken)))).SelectMany(r => r)
                .ToList();
        }

        /// <summary>
        /// One search request for devices that share a cluster, using the same start, cancel and
        /// completion pattern as SearchFacetsAsync.
        /// </summary>
        private async Task<IList<ISearchResultAppearance>>
            RequestAppearanceSearchResultsByCluster_(IList<IAppearanceInfo> appearanceSignatures, List<DeviceGid> targetDevices,
                                                     TimeRange timerange, float minConfidence, uint numResultsCap,
                                                     AppearanceSearchType searchType, TimeSpan bucketTimeSpan, bool bIsFromImage,
                                                     string reasonForSearch, byte[] image, CancellationToken cancellationToken)
        {
            var tcs = new TaskCompletionSource<IList<ISearchResultAppearance>>();

            if (cancellationToken.IsCancellationRequested)
            {
                tcs.TrySetCanceled(cancellationToken);
            }
            else
            {
                AppearanceResultsHandler resultsDelegate = (List<ISearchResultAppearance> searchResults) =>
                    tcs.TrySetResult(searchResults);

                var queryId = m_appearanceSearchVC.StartAppearanceSearchRequest(appearanceSignatures, targetDevices, timerange.StartTime,
                                                                                timerange.EndTime, minConfidence, numResultsCap,
                                                                                searchType, bucketTimeSpan, bIsFromImage, reasonForSearch,
                                                                                image, resultsDelegate);

                cancellationToken.Register(() =>
                    m_appearanceSearchVC.Cancel(queryId));
            }

            return await tcs.Task;
        }

        /// <summary>
        /// The one control every request goes through; it is set once, in a constructor.
        /// </summary>
        private readonly IAppearanceSearchVC m_appearanceSearchVC;
    }
}
