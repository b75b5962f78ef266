/*
 * Searches for the events of one access-control identity across a set of devices and a time range,
 * on top of SearchBase with an IIdentitySearchProvider doing the querying and paging. The
 * constructor builds or adopts the provider, then, when a tab panel exists, moves playback to the
 * range and subscribes to playback selection and catalog status changes. The filter properties
 * write straight into the provider, bracketed by IsSearching, and then refresh the checked-result
 * state. Server list changes and catalog status changes recompute whether appearance search is
 * offered and which access-control devices are targeted. Dispose removes the catalog handler
 * before the base cleanup.
 */
using EagleCs;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Commands;
using GuiClr.Search.SearchProviders;
using GuiClr.Search.SearchTemplates;
using GuiClr.Search.Thumbnails;
using GuiClr.Res;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace GuiClr.Search
{
    public class IdentitySearchTask : SearchBase<IIdentitySearchProvider>
    {
        #region Fields

        /// <summary>
        /// Identity whose events are searched; it is handed to a newly built
        /// IdentitySearchProvider.
        /// </summary>
        private readonly AccessControlGid m_identityId;
        /// <summary>
        /// Backs CanStarAllCheckedResults, recomputed in NotifyCheckedResultsChanged.
        /// </summary>
        private bool m_canStarAllCheckedResults;
        /// <summary>
        /// Backs CanStartAppearanceSearch, recomputed in RefreshCanStartAppearanceSearch_.
        /// </summary>
        private bool m_canStartAppearanceSearch;

        #endregion

        #region Constructors

        public IdentitySearchTask(AccessControlGid identityId,
            string identityName,
            ImageSource badgeImage,
            IEnumerable<Gid> targetDevices,
            TimeRange timeRange,
            IIdentitySearchProvider provider = default,
            GuiManager guiManager = default,
            ITabPanel tabPanel = default)
            : base(AppearanceSearchMode.DevicesThrough, targetDevices, guiManager, tabPanel)
        {
            IdentityName = identityName;
            m_identityId = identityId;
            ReferenceImageForInitialSearch = new BadgeProfileResultItem(badgeImage);
            // Enabled receives the value CanSearch has at this moment.
            m_changeDevicesCommand = new GuiClr.Command(OnChangeDevices_)
            {
                Image = ResourceLoader.GetImageSource("SwipeShowDoor"),
                Text = EagleClr.Localization.GetString("ChangeDoorsCommandText"),
                Enabled = CanSearch
            };
            // Must run after m_identityId is assigned, because a new provider is built from it,
            // and before any use of m_searchProvider below.
            m_searchProvider = LoadSearchProvider_(provider, timeRange, targetDevices);
            // Without a tab panel, neither playback nor the catalog subscription is set up, so
            // catalog status changes are not tracked.
            if (TabPanel != default)
            {
                // Playback moves to the start of the range and selects the whole range.
                TabPanel.Playback.SetCurrentTime(timeRange.StartTime, SavedViews.SetTimeType.VideoOffsetTime);
                TabPanel.Playback.SetSelection(timeRange);
                // A quarter of the range in whole minutes, at least 1: a 60-minute range gives 15,
                // a 10-minute range gives 2.5 truncated to 2, and a 2-minute range gives 1.
                var padding = (int)Math.Max(timeRange.Duration.TotalMinutes * 0.25, 1);
                // Widens the view on both sides, so a 10:00–11:00 selection is shown as
                // 9:45–11:15.
                var padded = new TimeRange(timeRange.StartTime.AddMinutes(-padding), timeRange.EndTime.AddMinutes(padding));
                TabPanel.Playback.SetView(padded);
                TabPanel.Playback.SelectionChanged += OnPlaybackSelectionChangedAsync_;
                m_guiManager.SystemCatalog.AccessControlEntityStatusesChanged += SystemCatalog_AccessControlEntityStatusesChanged;
            }
            // Runs last because it may write ShouldShowOnlyAnalyticResults into the provider,
            // which must already exist.
            RefreshCanStartAppearanceSearch_();
        }

        #endregion


        #region Protected Methods

        /// <summary>
        /// The base handling runs first, so the capability check then sees the server list as the
        /// base left it.
        /// </summary>
        protected override void OnServerInfoListChanged_(IEnumerable<IServerInfo> pAddedServers, IEnumerable<ServerGid> pRemovedServers)
        {
            base.OnServerInfoListChanged_(pAddedServers, pRemovedServers);
            RefreshCanStartAppearanceSearch_();
        }

        /// <summary>
        /// Exports only when there is a parent view window, the results are non-null, export is
        /// allowed and at least one item passes CanExport_; when that holds, the whole sequence is
        /// queued, not just the exportable items.
        /// </summary>
        protected override async Task ExportResults_(IEnumerable<IResultItem> results)
        {
            if (
                TabPanel?.ParentViewWindow != default
                && results != default
                && IsExportAllowed
                && results.Any(CanExport_))
            {
                await m_guiManager.ExportManager
                    .ExportQueue
                    .AddSearchResultItemsAsync(results)
                    .ConfigureAwait(false);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// True when at least one server has the AppearanceSearch capability and also grants
        /// DevicesAnalyticFinger; with no servers, it is false.
        /// </summary>
        private void RefreshCanStartAppearanceSearch_()
        {
            CanStartAppearanceSearch =
                m_servers.Any(server =>
                    m_guiManager.HasServerCap(ServerCap.AppearanceSearch, server)
                    && m_guiManager.PermissionsManager.IsAllowed(Privilege.DevicesAnalyticFinger, server.Id)
                );
            // if all servers don't have the capability, then the appearance search control/filter should be invisible/disabled
            if (!CanStartAppearanceSearch)
            { ShouldShowOnlyAnalyticResults = false; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// All returns true for an empty sequence, so with nothing checked the flag is true; it is
        /// false as soon as one checked thumbnail is not an IStarringResultItem.
        /// </summary>
        public override void NotifyCheckedResultsChanged()
        {
            CanStarAllCheckedResults = m_searchProvider.CheckedThumbnails.All(item => item is IStarringResultItem);
            base.NotifyCheckedResultsChanged();
        }

        /// <summary>
        /// With no results, nothing is sent; otherwise all are starred in one call and none are
        /// unstarred.
        /// </summary>
        protected override void StarCheckedResults_(IEnumerable<IStarringResultItem> results)
        {
            if (!results.Any())
            {
                return;
            }
            m_searchProvider.StarredThumbnailsChanged(results, new List<IStarringResultItem>());
        }

        protected override SystemTree.SystemViewType SystemTreeViewType_() => SystemTree.SystemViewType.IdentitySearch;

        /// <summary>
        /// Play and pause changes have no effect on this search.
        /// </summary>
        protected override void OnPlaybackPlayPauseChanged_(bool bIsPaused)
        {
        }

        protected override SystemTree.EntityTypes GetEntityType_() => SystemTree.EntityTypes.AccessControlRoot
                                                         | SystemTree.EntityTypes.AccessControlDevice;

        /// <summary>
        /// Lists every device state, so devices show in the tree whatever their status.
        /// </summary>
        protected override SystemTree.DeviceStates DeviceStatesToShow => SystemTree.DeviceStates.HasEvents
                                                                       | SystemTree.DeviceStates.Online
                                                                       | SystemTree.DeviceStates.Offline
                                                                       | SystemTree.DeviceStates.Disabled
                                                                       | SystemTree.DeviceStates.NotRegistered
                                                                       | SystemTree.DeviceStates.Unconfigured
                                                                       | SystemTree.DeviceStates.ConfigPending
                                                                       | SystemTree.DeviceStates.NotManaged
                                                                       | SystemTree.DeviceStates.Unloaded
                                                                       | SystemTree.DeviceStates.Unknown;

        /// <summary>
        /// Timeline selection edits are not handled here; OnTimeRangeSelectionUpdated_ stores the
        /// range instead.
        /// </summary>
        protected override void UserModifiedTimelineSelection_()
        {
        }

        public override void StarredResultsChanged()
        {
        }

        #endregion

        #region ViewModel Properties

        /// <summary>
        /// Only the HasMultiplePages binding is refreshed.
        /// </summary>
        protected override void UpdateUiElements_() => RaisePropertyChanged_(() => HasMultiplePages);
        /// <summary>
        /// Combines the localized text with the provider's NumResultsCap.
        /// </summary>
        public string ShowingTopResultsMessage => EagleClr.Localization.GetString("ShowingTopResultsMessage")
            % m_searchProvider.NumResultsCap;

        #region ProxyBase

        /// <summary>
        /// After the base completion, Results is raised so bindings re-read the finished result
        /// list.
        /// </summary>
        public override async Task SearchIsComplete()
        {
            await base.SearchIsComplete();
            RaisePropertyChanged_(() => Results);
        }

        #endregion

        #region SearchBase<IIdentitySearchProvider>

        /// <summary>
        /// The proxy is tagged with the identity search tracking category.
        /// </summary>
        protected override ITabPanel LoadCurrentTabPanel_(FrameworkElement ui, SearchBase<IIdentitySearchProvider> searchVmInstance) =>
            new GuiClr.App.TabPanelProxy(ui, this) { Category = DataTrackingCategories.SearchPlayIdentity };

        /// <summary>
        /// With no provider passed in, a new IdentitySearchProvider is built; a passed provider
        /// goes through as, so one that does not implement IIdentitySearchProvider yields null.
        /// </summary>
        protected override IIdentitySearchProvider LoadSearchProvider_(ISearchProvider provider, TimeRange selectedTimeRange, IEnumerable<Gid> targetDevices) =>
            provider == default(ISearchProvider)
            ? new IdentitySearchProvider(m_identityId, selectedTimeRange, targetDevices, this)
            : provider as IIdentitySearchProvider;

        protected override string LoadTabTitle_() => EagleClr.Localization.GetString("SearchPanelIdentityTitle");
        protected override TimeRange LoadTimeRangeSelection_() => TimeRange;
        protected override Task UpdateReferenceImagesAsync_() => Task.CompletedTask; //There are no reference images for identity searches

        /// <summary>
        /// Pairs with LoadTimeRangeSelection_: the selection is stored in TimeRange and read back
        /// from it.
        /// </summary>
        protected override void OnTimeRangeSelectionUpdated_(TimeRange timeRange) => TimeRange = timeRange;

        /// <summary>
        /// Only AccessControlGid entries survive, so other kinds of device id are dropped from the
        /// search.
        /// </summary>
        protected override IEnumerable<Gid> FilterDevicesByType_(IEnumerable<Gid> gids) => gids.OfType<AccessControlGid>();

        /// <summary>
        /// Requires both of these: at least one connected access-control root on the server's
        /// cluster grants AccessControlFilterCredentialView, and the server advertises
        /// FacialRecognition. If no root is connected, the result is false.
        /// </summary>
        protected override bool UserIsAllowedToSearch_(IServerInfo updatedServerInfo)
        {
            var connectedClusters = m_guiManager.SystemCatalog.GetAccessControlRootStatuses(updatedServerInfo.Id.ToClusterGid)
                .ToList()
                .Where(c => c.IsConnected)
                .Select(c => c.Id);

            var AnyClusterIsAllowed = connectedClusters
                .Any(root => m_guiManager.PermissionsManager.IsAllowed(Privilege.AccessControlFilterCredentialView, root));
            
            var serverSupportsFacialRecognition = updatedServerInfo.AccessControlCaps.HasFlag(AccessControlCaps.FacialRecognition);

            return AnyClusterIsAllowed && serverSupportsFacialRecognition;
        }


        protected override Privilege GetDeviceMinimumPrivilege_() => Privilege.AccessControlFilterCredentialView;

        #endregion IdentitySearchTask extended from SearchBase

        #region Pagination

        /// <summary>
        /// True when the provider has a page in either direction, that is, the results span more
        /// than one page.
        /// </summary>
        public bool HasMultiplePages => m_searchProvider.HasPreviousPage || m_searchProvider.HasNextPage;

        /// <summary>
        /// Command for switching to next page of results
        /// </summary>
        public ICommand NextPageCommand => new AwaitableDelegateCommand(() => m_searchProvider.NextPage(),
                                                                 () => m_searchProvider.HasNextPage);

        /// <summary>
        /// Command for switching to previous page of results
        /// </summary>
        public ICommand PreviousPageCommand => new AwaitableDelegateCommand(() => m_searchProvider.PreviousPage(),
                                                                     () => m_searchProvider.HasPreviousPage);

        #endregion

        #region Appearance Search

        /// <summary>
        /// SetValue_ stores the value and raises the change for bindings.
        /// </summary>
        public bool CanStartAppearanceSearch
        {
            get { return m_canStartAppearanceSearch; }
            set { SetValue_(ref m_canStartAppearanceSearch, value, () => CanStartAppearanceSearch); }
        }

        #endregion

        #region Identity Search

        public string IdentityName { get; }

        /// <summary>
        /// Unchanged values are ignored; a new value is written to the provider with IsSearching
        /// raised, then the property and the checked-result state are refreshed.
        /// </summary>
        public DoorEventFilter DoorEventFilter
        {
            get { return m_searchProvider.DoorEventFilter; }
            set
            {
                if (m_searchProvider.DoorEventFilter != value)
                {
                    IsSearching = true;
                    m_searchProvider.DoorEventFilter = value;
                    RaisePropertyChanged_(() => DoorEventFilter);
                    NotifyCheckedResultsChanged();
                    IsSearching = false;
                }
            }
        }

        /// <summary>
        /// Same pattern as DoorEventFilter: it acts only on a real change, writes to the provider,
        /// then refreshes the checked-result state.
        /// </summary>
        public bool ShouldShowOnlyAnalyticResults
        {
            get { return m_searchProvider.ShouldShowOnlyAnalyticResults; }
            set
            {
                if (m_searchProvider.ShouldShowOnlyAnalyticResults != value)
                {
                    IsSearching = true;
                    m_searchProvider.ShouldShowOnlyAnalyticResults = value;
                    RaisePropertyChanged_(() => ShouldShowOnlyAnalyticResults);
                    NotifyCheckedResultsChanged();
                    IsSearching = false;
                }
            }
        }

        /// <summary>
        /// Only NotifyCheckedResultsChanged sets this flag.
        /// </summary>
        public bool CanStarAllCheckedResults
        {
            get => m_canStarAllCheckedResults;
            private set => SetValue_(ref m_canStarAllCheckedResults, value, () => CanStarAllCheckedResults);
        }

        #endregion


        #endregion

        #region Dispose

        public override void Dispose()
        {
            // Removing a handler that was never added is a no-op, so this is fine when no tab
            // panel existed.
            m_guiManager.SystemCatalog.AccessControlEntityStatusesChanged -= SystemCatalog_AccessControlEntityStatusesChanged;
            base.Dispose();
        }

        /// <summary>
        /// Ignores the added and removed lists and rebuilds the device list from the catalog: for
        /// every server, it takes each connected root on its cluster and collects that root's
        /// Device-type entities. If no root is connected anywhere, TargetDevices keeps its old
        /// value.
        /// </summary>
        private void SystemCatalog_AccessControlEntityStatusesChanged(IEnumerable<IAccessControlEntityStatus> pAddedAccessControlEntityStatuses, IEnumerable<AccessControlGid> pRemovedAccessControlEntityStatuses)
        {
            var targetDevices = new List<Gid>();
            // Iterates a copy, so changes to m_servers during OnServerInfoChanged_ do not disturb
            // the loop.
            foreach (var server in m_servers.ToList())
            {
                var clusters = m_guiManager.SystemCatalog.GetAccessControlRootStatuses(server.Id.ToClusterGid)
                    .ToList()
                    .Where(c => c.IsConnected);

                foreach (var cluster in clusters)
                {
                    var accessControlEntityStatuses = m_guiManager.SystemCatalog.GetAccessControlEntityStatuses(cluster.Id)
                        .Where(entity => entity.EntityType.Equals(AccessControlEntityStatusType.Device));

                    // The list accumulates across all servers and clusters, so the assignment
                    // below holds every device found so far, without duplicates.
                    targetDevices.AddRange(accessControlEntityStatuses.Select(item => (Gid)item.Id));
                    TargetDevices = targetDevices.Distinct().ToList();
                    ShouldRefreshDevicesSystemTreeWhenOpening_(true);
                }
                // Runs once per server, even when that server had no connected clusters.
                OnServerInfoChanged_(server);
            }
        }

        #endregion

    }
}
