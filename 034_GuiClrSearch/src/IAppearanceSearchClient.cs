/*
 * Declares the contract of the task-based appearance search client, along with a key naming an
 * object seen by a device at a given moment. A client resolves such keys to appearance info before
 * it searches with them.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using EagleCs;

using GuiClr.App;

namespace GuiClr.Search
{
    public class AppearanceSearchMatchInfo
    {
        /// <summary>
        /// Default generator id used when a caller gives none.
        /// </summary>
        public const uint k_cameraGeneratorId = 0u;

        public DeviceGid SourceDevice { get; set; }
        public DateTime TimeStamp { get; set; }
        public uint ObjectId { get; set; }
        public uint GeneratorId { get; set; }

        public AppearanceSearchMatchInfo(DeviceGid sourceDevice, DateTime timeStamp, uint objectId, uint generatorId = k_cameraGeneratorId)
        {
            SourceDevice = sourceDevice;
            TimeStamp = timeStamp;
            ObjectId = objectId;
            GeneratorId = generatorId;
        }

        /// <summary>
        /// Equality compares timestamp, object id and source device (as Gid) only; GeneratorId is
        /// ignored, so keys that differ only in generator count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var sameType = obj as AppearanceSearchMatchInfo;
            if (sameType == null)
            {
                return false;
            }

            return this.TimeStamp == sameType.TimeStamp &&
                   this.ObjectId == sameType.ObjectId &&
                   ((Gid)this.SourceDevice) == ((Gid)sameType.SourceDevice);
        }
    }

    /// <summary>
    /// Task-based appearance and facet search, grouped by cluster; dispose it to release its
    /// view control.
    /// </summary>
    public interface IAppearanceSearchClient : IDisposable
    {
        /// <summary>
        /// Returns the facet tags the given cluster supports.
        /// </summary>
        Task<IList<FacetTag>> GetFacetCapabilities(ClusterGid clusterGid);

        Task<IList<ISearchResultAppearance>> SearchFacetsAsync(List<DeviceGid> targetDevices, TimeRange timerange,
                                                               List<FacetTag> facetTags, uint numResultsCap,
                                                               AppearanceSearchType searchType, TimeSpan bucketTimeSpan,
                                                               CancellationToken cancellationToken);

        /// <summary>
        /// Combined search over stored references and an optional appearance from an image; the
        /// token cancels pending requests.
        /// </summary>
        Task<IList<ISearchResultAppearance>> SearchAsync(List<AppearanceSearchMatchInfo> references, IAppearanceInfo appearanceInfoFromImage,
                                                         List<DeviceGid> targetDevices, TimeRange timerange, float minConfidence,
                                                         uint numResultsCap, AppearanceSearchType searchType, TimeSpan bucketTimeSpan,
                                                         CancellationToken cancellationToken);

        /// <summary>
        /// Single-appearance search that also carries a reason for the search and the image bytes.
        /// </summary>
        Task<IList<ISearchResultAppearance>> SearchAsync(IAppearanceInfo reference, List<DeviceGid> targetDevices, TimeRange timerange,
                                                         float minConfidence, uint numResultsCap, AppearanceSearchType searchType,
                                                         TimeSpan bucketTimeSpan, string reasonForSearch, byte[] image,
                                                         CancellationToken cancellationToken);
    }
}
