/*
 * Searches the cameras linked to one door event. Each camera yields a plain door-event result
 * covering ten seconds centred on the event. Cameras the user may run facial search on also get a
 * face appearance search over that same window, and each face found is wrapped as a door-event
 * appearance result. When there are no cameras, a single result with no camera is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EagleCs;
using GuiClr.App;

namespace GuiClr.Search
{
    public class IdentitySearchQuery : IIdentitySearchQuery, IDisposable
    {
        private IDoorEventInfo m_doorEventInfo;

        private readonly List<DeviceGid> m_cameras;
        private readonly IAppearanceSearchClient m_searchClient;
        private IPermissionsManager m_permissionManager;
        /// <summary>
        /// Half-width of the window around the event time: for an event at time t, the window runs
        /// from t minus 5 s to t plus 5 s.
        /// </summary>
        private const double k_searchFacetTimeRangeSeconds = 5;

        public IdentitySearchQuery(IDoorEventInfo doorEventInfo, IEnumerable<DeviceGid> associatedCameras, IPermissionsManager permissionManager) : this(doorEventInfo, associatedCameras, new AppearanceSearchClient(), permissionManager)
        {
        }

        public IdentitySearchQuery(IDoorEventInfo doorEventInfo, IEnumerable<DeviceGid> associatedCameras, IAppearanceSearchClient searchClient, IPermissionsManager permissionManager)
        {
            m_doorEventInfo = doorEventInfo;
            m_cameras = associatedCameras.ToList();

            m_searchClient = searchClient;
            m_permissionManager = permissionManager;
        }

        public async Task<IEnumerable<ISearchResultDoorEvent>> Search(CancellationToken cancellationToken)
        {
            // A query that is cancelled before it starts throws here, before any camera work
            // begins.
            cancellationToken.ThrowIfCancellationRequested();

            var faceSearchTasks = new List<Task<IList<ISearchResultAppearance>>>();

            var searchResults = new List<ISearchResultDoorEvent>();

            foreach (var camera in m_cameras)
            {
                searchResults.Add(CreateSearchResultDoorEvent_(camera));
                if (m_permissionManager.IsAllowed(Privilege.Facial, camera))
                {
                    // Each camera with facial permission gets its own search request on the thread
                    // pool, carrying both gender tags and the caller's cancellation token.
                    faceSearchTasks.Add(Task.Run(() => m_searchClient.SearchFacetsAsync(new List<DeviceGid> { camera }, new TimeRange(m_doorEventInfo.DateTime.AddSeconds(-k_searchFacetTimeRangeSeconds), m_doorEventInfo.DateTime.AddSeconds(k_searchFacetTimeRangeSeconds)),
                    new List<FacetTag> { new FacetTag("GENDER", "MALE"), new FacetTag("GENDER", "FEMALE") }, 10u, AppearanceSearchType.Face, TimeSpan.Zero, cancellationToken)));
                }

            }

            (await Task.WhenAll(faceSearchTasks)).SelectMany(x => x).ToList().ForEach(x => searchResults.Add(new SearchResultDoorEventAppearance(m_doorEventInfo, x)));

            if (!searchResults.Any()) // No cameras, nothing returned, otherwise they'll at least return something on a failed search
            {
                return new List<ISearchResultDoorEvent>() { CreateSearchResultDoorEvent_(null) };
            }

            return searchResults;
        }

        private ISearchResultDoorEvent CreateSearchResultDoorEvent_(DeviceGid camera)
        {
            // A null camera is passed through unchanged; the no-camera fallback result is built
            // this way.
            return new SearchResultDoorEvent(m_doorEventInfo, camera, m_doorEventInfo.DateTime.AddSeconds(-k_searchFacetTimeRangeSeconds), m_doorEventInfo.DateTime.AddSeconds(k_searchFacetTimeRangeSeconds));
        }

        public void Dispose()
        {
            m_searchClient?.Dispose();
            m_doorEventInfo = null;
        }
    }
}
