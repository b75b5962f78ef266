// Stand-in for the native client engine's appearance search view control (the engine is a host
// program that is not rebuilt here; see README). The engine asked the sites' analytics servers for
// the facets they can search, for appearance signatures and for the matching appearances. Here the
// appearances are the site file's events of kind "Appearance" (stubs/Server/site.json; "facets" maps
// each facet to its tag): the facets offered are theirs, a facet search keeps those on the chosen
// cameras in the range with one of the chosen tags of each facet asked, an appearance's signature is
// its facets, and a similar-appearance search scores each by the share of a signature's facets it has.
// Each request gets its answer, and each search its query id.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using GuiClr.App;
using Newtonsoft.Json.Linq;

namespace GuiClr.Search
{
    public class AppearanceSearchVC : IAppearanceSearchVC, IDisposable
    {
        private int m_refCount;

        private readonly ISearchResultFactory m_searchResultFactory;

        public AppearanceSearchVC(IGuiManagerBase guiManagerBase, ISearchResultFactory searchResultFactory)
        {
            m_searchResultFactory = searchResultFactory;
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
            JObject site = ClusterManager.LoadSite_();
            handler?.Invoke(((Guid)site["cluster"]["id"] == Guid.Parse(clusterGid.GidAsString) ? Appearances_(site) : Enumerable.Empty<JToken>())
                .SelectMany(a => ((JObject)a["facets"]).Properties().Select(f => new FacetTag(f.Name, (string)f.Value))).Distinct().ToList());
        }

        public QueryGid StartFacetSearchRequest(List<DeviceGid> targetDevices, DateTime startTime, DateTime endTime, List<FacetTag> facetTags,
                                                uint numResultsCap, AppearanceSearchType searchType, TimeSpan bucketTimeSpan,
                                                AppearanceResultsHandler handler)
        {
            return RunQuery_(handler, targetDevices, startTime, endTime, numResultsCap,
                facets => facetTags.GroupBy(t => t.Facet).All(g => g.Any(t => (string)facets[t.Facet] == t.Tag)) ? 1f : 0f);
        }

        public QueryGid StartAppearanceSearchRequest(IList<IAppearanceInfo> appearanceSignatures, List<DeviceGid> targetDevices, DateTime startTime,
                                                     DateTime endTime, float minConfidence, uint numResultsCap, AppearanceSearchType searchType,
                                                     TimeSpan bucketTimeSpan, bool bIsFromImage, string reasonForSearch, byte[] image,
                                                     AppearanceResultsHandler handler)
        {
            List<JObject> signatures = appearanceSignatures.OfType<AppearanceInfo>().Where(i => i.GetVrlProcessed() && i.Serialized[0] == '{')
                .Select(i => JObject.Parse(Encoding.UTF8.GetString(i.Serialized))).ToList();
            return RunQuery_(handler, targetDevices, startTime, endTime, numResultsCap,
                facets => signatures.Select(s => (float)s.Properties().Count(f => (string)facets[f.Name] == (string)f.Value) / Math.Max(1, s.Count)).DefaultIfEmpty().Max(),
                minConfidence);
        }

        /// <summary>
        /// The signature of the appearance (its camera's event, by its place in the site file) is its facets; none for another.
        /// </summary>
        public void StartAppearanceInfoRequest(AppearanceId appearanceId, AppearanceInfoHandler handler)
        {
            JToken appearance = Appearances_(ClusterManager.LoadSite_())
                .FirstOrDefault(a => ((JArray)a.Parent).IndexOf(a) == appearanceId.ObjectId && (Guid)a["camera"] == Guid.Parse(appearanceId.Device.GidAsString));
            handler?.Invoke(appearance == null ? null : AppearanceInfo.Create(new MemoryStream(Encoding.UTF8.GetBytes(appearance["facets"].ToString()))));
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

        /// <summary>
        /// Answers with the appearances on the devices in the range scored above zero (and at least
        /// minConfidence) by the facets, best first, at most cap of them.
        /// </summary>
        private QueryGid RunQuery_(AppearanceResultsHandler handler, List<DeviceGid> devices, DateTime startTime, DateTime endTime, uint cap,
                                   Func<JObject, float> score, float minConfidence = 0f)
        {
            var queryId = (QueryGid)(Gid)new GidProtoConvert { Id = Guid.NewGuid().ToByteArray(), Type = GidType.Query };
            handler?.Invoke((from e in SearchVC.SiteEvents_(devices, startTime, endTime)
                             let device = e.Key
                             let a = e.Value
                             where (string)a["kind"] == "Appearance"
                             let start = (DateTime)a["start"]
                             let end = (DateTime)a["end"]
                             let confidence = score((JObject)a["facets"])
                             where confidence > 0 && confidence >= minConfidence
                             orderby confidence descending
                             select m_searchResultFactory.CreateSearchResultAppearance(device, start, end, (uint)((JArray)a.Parent).IndexOf(a), confidence, false, 0,
                                 new List<AppearanceSearchSnapshotInfo> { new AppearanceSearchSnapshotInfo(AppearanceSearchImageType.Appearance, null, start,
                                     string.Join(", ", ((JObject)a["facets"]).Properties().Select(f => f.Value))) }, false))
                .Take((int)cap).ToList());
            return queryId;
        }

        private static IEnumerable<JToken> Appearances_(JObject site)
        {
            return site["events"].Where(e => (string)e["kind"] == "Appearance");
        }
    }
}
