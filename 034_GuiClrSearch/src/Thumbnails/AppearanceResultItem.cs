/*
 * Presents an appearance search result as a starrable thumbnail, reading confidence, description
 * and face data straight from SearchResult. The constructor subscribes to server-info changes for
 * the device's server, and Dispose removes that subscription, so Dispose is needed to detach the
 * item from the catalog's event. Server state is read fresh on every IsServerOffline get, and
 * hovering is suppressed while that server is unreachable. Two items are equal when their
 * underlying search results are equal.
 */
using System;
using GuiClr.App;

namespace GuiClr.Search.Thumbnails
{
    public partial class AppearanceResultItem : StarringResultItem, IAppearanceResultItem
    {
        /// <summary>
        /// Follows the server of the result's device, so IsServerOffline is refreshed for bindings.
        /// </summary>
        public AppearanceResultItem(ISearchFacade searchFacade, SearchResultAppearance searchResult,
            ISearchImageRequestor imageRequestor, System.Windows.Media.ImageSource cachedImage = null)
            : base(searchResult, searchFacade, imageRequestor, new DialogService(), cachedImage)
        {
            if (m_guiManager != null && DeviceId != (Gid) null)
            {
                m_guiManager.SystemCatalog.ServerInfoChanged[DeviceId.ToServerGid] += OnServerInfoChanged_;
            }
        }

        public float Confidence => SearchResult.Confidence;

        public string Description => SearchResult.Description;

        public bool ContainsFace => SearchResult.ContainsFace;

        public IRoiGeometry FaceRoi => SearchResult.ObjectFaceRoi;

        public DateTime FaceTimeStamp => SearchResult.ObjectFaceTime;

        public bool IsServerOffline
        {
            get
            {
                // The server is looked up through the singleton on each get rather than cached; if
                // GuiManager.Instance is null this yields null and the item counts as online.
                var server = GuiManager.Instance?.SystemCatalog.GetServer(DeviceId?.ToServerGid);
                if (server == null)
                {
                    // We can't find the server info yet
                    return false;
                }

                // Offline means not authenticated or not connected, so a connected but
                // unauthenticated server still counts as offline.
                return !server.IsAuthenticated || !server.IsConnected;
            }
        }

        protected override void HoverBegin_()
        {
            // Skipping the base call keeps IsMouseOver false, so the timeline marker is not
            // highlighted for an unreachable server.
            if (IsServerOffline)
            {
                return;
            }
            base.HoverBegin_();
        }

        public override void Dispose()
        {
            if (m_guiManager != null && DeviceId != (Gid) null)
            {
                // Uses the same server gid key as the constructor so the same handler is removed
                // from the same event.
                m_guiManager.SystemCatalog.ServerInfoChanged[DeviceId?.ToServerGid] -= OnServerInfoChanged_;
            }

            base.Dispose();
        }

        public bool SameSearchResultAppearance(ISearchResultAppearance resultAppearance)
        {
            return SearchResult.Equals(resultAppearance);
        }

        protected bool Equals(AppearanceResultItem other)
        {
            return SearchResult.Equals(other.SearchResult);
        }

        /// <summary>
        /// Only another AppearanceResultItem can be equal, and the test goes to the search result's
        /// own Equals, matching GetHashCode below.
        /// </summary>
        public override bool Equals(object obj)
        {
            AppearanceResultItem appearanceResultItem = obj as AppearanceResultItem;
            if (appearanceResultItem == null)
            {
                return false;
            }

            return SameSearchResultAppearance(appearanceResultItem.SearchResult);
        }

        public override int GetHashCode()
        {
            return SearchResult.GetHashCode();
        }

        public static bool operator ==(AppearanceResultItem left, AppearanceResultItem right)
        {
            // object.Equals checks reference identity and null operands before calling the
            // overridden Equals, so comparing with null does not throw.
            return Equals(left, right);
        }

        public static bool operator !=(AppearanceResultItem left, AppearanceResultItem right)
        {
            return !Equals(left, right);
        }

        private void OnServerInfoChanged_(IServerInfo updatedServerInfo)
        {
            // The updated info is ignored; bindings re-read IsServerOffline, which queries the
            // catalog again.
            RaisePropertyChanged_(new[] {nameof(IsServerOffline)});
        }

        /// <summary>
        /// Captured when the item is built, so Dispose unsubscribes from the same catalog the
        /// constructor subscribed to.
        /// </summary>
        private readonly GuiManager m_guiManager = GuiManager.Instance;
    }
}
