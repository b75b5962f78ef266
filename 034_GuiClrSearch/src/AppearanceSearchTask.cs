/*
 * View model for an appearance search tab. It derives the first search window from the source
 * time, creates the search provider and an overview that holds the searched period, and wires up
 * the export, bookmark, grouping and change-devices commands. Starred results drive several paths:
 * which servers are watched for online state, what is queued as clips when the user presses play,
 * and which item supplies the reference image. The timeline selection and the overview period are
 * kept in step by UserModifiedTimelineSelection_, OnTimeRangeSelectionUpdated_ and
 * NotifyPeriodChanged, with a flag that stops one from re-entering the other. Clip, cluster and
 * server subscriptions are undone in Dispose, using the server and cluster lists kept by
 * StarredResultsChanged and OnDevicesUpdated_.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using EagleClr;
using Localization = EagleClr.Localization;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Enums;
using GuiClr.Commands;
using GuiClr.Configs;
using GuiClr.SavedViews;
using GuiClr.Search.SearchProviders;
using GuiClr.Search.SearchTemplates;
using GuiClr.Search.Thumbnails;
using GuiClr.SystemTree;
using GuiClr.WpfBase.Enums;

namespace GuiClr.Search {

  /// <summary>
  /// Specializes SearchBase for appearance searches, and also serves as the notifier handed to the
  /// provider it creates in LoadSearchProvider_.
  /// </summary>
  public class AppearanceSearchTask : SearchBase<IAppearanceSearchProvider>, IAppearanceSearchNotifier, IAppearanceSearchTask {
    #region Input Data Members (Immutable)
    /// <summary>
    /// Servers that currently host at least one starred result and whose ServerInfoChanged event
    /// this task is subscribed to. StarredResultsChanged maintains the list and Dispose
    /// unsubscribes each entry.
    /// </summary>
    private readonly List<ServerGid> m_starredServers = new List<ServerGid>();
    /// <summary>
    /// Clusters, other than the source device's cluster, whose ClusteredServerInfoListChanged event
    /// OnDevicesUpdated_ has subscribed to. The Contains check there keeps each cluster in the list
    /// only once.
    /// </summary>
    private readonly IList<ClusterGid> m_listeningClusters = new List<ClusterGid>();
    /// <summary>
    /// Assigned only by the cross-search constructor, after the chained constructor has finished,
    /// so it is still null while that constructor runs.
    /// </summary>
    private readonly IFacetSearchOptions m_facetSearchOptions;
    #endregion

    #region Output Data Members
    private IAppearanceSearchOverview m_appearanceSearchOverview;
    private readonly AwaitableDelegateCommand m_exportStarredCommand;
    private readonly DelegateCommand m_bookmarkStarredCommand;
    /// <summary>
    /// Cached result of NotifyCheckedResultsChanged. StarCheckedResults_ reads it to decide between
    /// starring and unstarring.
    /// </summary>
    private bool m_allSelectedResultsAreStarred;
    private readonly DelegateCommand m_groupByDeviceCommand;
    private readonly DelegateCommand m_groupByRelevanceCommand;
    private IBaseResultItem m_referenceFaceImage;
    private bool m_isSelectionOutsidePeriodRange;
    /// <summary>
    /// Set while OnTimeRangeSelectionUpdated_ pushes a popup edit into the overview, so that
    /// UserModifiedTimelineSelection_ ignores the timeline change this may cause.
    /// </summary>
    private bool m_isUserModifyingTimeRangeViaPopup;
    /// <summary>
    /// Speed forced onto tab playback before a queued clip run starts.
    /// </summary>
    private const double k_defaultPlaybackSpeed = 1.0;
    #endregion

    #region Input Data Members (Mutable)
    /// <summary>
    /// Region of interest of the source object. It is used for the reference image when there are
    /// no starred results.
    /// </summary>
    protected readonly IRoiGeometry m_inputRoi;
    private readonly DateTime m_objectTime;
    /// <summary>
    /// Written by the constructor and by SearchAsync(Gid, ...). It is read by LoadSearchProvider_
    /// and UpdateReferenceImagesAsync_.
    /// </summary>
    protected DateTime m_sourceTime; // The source time is the mutable object time for search
    private uint m_sourceId;
    /// <summary>
    /// Age threshold in hours. Past this age the "old" wording of the missing-signature message is
    /// shown.
    /// </summary>
    private const int k_timeOldMessageHours = 24;
    /// <summary>
    /// These three limits are read from configuration once per instance, when the field
    /// initializers run before the constructor body. Later configuration changes do not affect an
    /// existing task.
    /// </summary>
    private readonly int k_timeBeforeMinutes = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.DefaultSearchPreviousTimeMins);
    private readonly int k_timeAfterMinutes = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.DefaultSearchSubsequentTimeMins);
    private readonly int k_maxTimeWindowRangeMinutes = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.SearchMaxTimeRange);
    #endregion

    #region Constructor
    /// <summary>
    /// The source device, box id and source time are stored before LoadSearchProvider_ runs because
    /// that method reads all three. The event subscriptions come after the provider and the
    /// overview fields they depend on are assigned.
    /// </summary>
    public AppearanceSearchTask(
      AppearanceSearchMode mode,
      DeviceGid sourceDevice,
      IEnumerable<Gid> targetDevices,
      SearchTimeRangeType rangeType,
      DateTime sourceTime,
      uint sourceId,
      DateTime objectTime,
      IRoiGeometry roi,
      TimeRange selectedTimeRange = default,
      GuiManager guiManager = null,
      IAppearanceSearchOverview appearanceSearchOverview = null,
      ISearchProvider searchProvider = null,
      ITabPanel tabPanel = null)
      : base(mode, targetDevices, guiManager, tabPanel) {
      SourceDevice = sourceDevice;
      SourceDetectionBoxId = sourceId;
      m_inputRoi = roi;
      m_objectTime = objectTime;
      m_sourceTime = sourceTime;

      // sourceTime is passed as the object time, so the window is anchored on the source time, not
      // on objectTime.
      var timeRange = CalculateTimeRange_(sourceTime, selectedTimeRange, rangeType);

      // Initialize SearchProvider
      m_searchProvider = LoadSearchProvider_(searchProvider, timeRange, targetDevices);
      m_searchProvider.SourceIsNotVrlProcessedUpdated += UpdateNoResultsMessage_; // Do this after creating Search Provider

      // Export takes the starred (reference) results. It is enabled only while search is possible,
      // this is not a facet search, and at least one starred result's server is online.
      m_exportStarredCommand = new AwaitableDelegateCommand(() => {
        return ExportResults_(m_searchProvider.ReferenceResults);
      }, AreStarredResultsActionable_);
      m_bookmarkStarredCommand = new DelegateCommand(() => {
        BookmarkResults_(m_searchProvider.ReferenceResults);
      }, () => {
        // Bookmarking also needs a GuiManager with the BOOKMARKS capability on top of the export
        // conditions.
        return m_guiManager != null && m_guiManager.HasCap(AppCaps_t.BOOKMARKS) && AreStarredResultsActionable_();
      });

      m_groupByDeviceCommand = new DelegateCommand(() => {
        ChangeGrouping_(SearchGroupingType.ByDevice);
      }, () => {
        // The two grouping commands start with relevance selected. ChangeGrouping_ keeps exactly
        // one of them marked Selected afterwards.
        return CanSearch;
      }){Text = Localization.GetString("SearchResultsSortByDevice"), Selected = false};

      m_groupByRelevanceCommand = new DelegateCommand(() => {
        ChangeGrouping_(SearchGroupingType.ByRelevance);
      }, () => {
        return CanSearch;
      }){Text = Localization.GetString("SearchResultsSortByRelevance"), Selected = true};

      // Update commands based on the system
      m_changeDevicesCommand = MakeChangeDevicesCommand_();
      // The change-devices command switches between site and camera wording and captures CanSearch
      // when built, so it is rebuilt whenever the authenticated clusters change. Dispose detaches
      // this handler.
      m_guiManager.SystemCatalog.AuthenticatedClustersChanged += UpdateChangeDevicesCommand_;

      // Playback
      m_clipsPlaybackManager.ClipChanged += OnClipsPlaybackManagerClipChanged_;
      // Both handlers are detached in Dispose.
      m_clipsPlaybackManager.IsPlayingChanged += OnIsPlayingChanged_;

      // Initialize overview
      AppearanceSearchOverview = appearanceSearchOverview ?? new AppearanceSearchOverview(m_searchProvider.GetCurrentSearchParameters(), selectedTimeRange, rangeType, null, this);

      // Without a tab panel no playback position, selection, view or selection handler is set up.
      if (TabPanel != null) {
        // Set the video playback position to the object time.
        TabPanel.Playback.SetCurrentTime(m_sourceTime, SetTimeType.JOG_TO_SPECIFIC_TIME, false);

        TabPanel.Playback.SetSelection(timeRange);

        // The visible timeline pads the selection by a quarter of its length on each side,
        // truncated to whole minutes with a minimum of 1. A 60 minute window gives 15 minutes of
        // padding, so 10:00–11:00 is shown as 09:45–11:15. A 2 minute window gives max(0.5, 1) = 1
        // minute.
        var maxTimeBuffer =
          (int)(Math.Max((timeRange.EndTime - timeRange.StartTime).Duration().TotalMinutes * .25, 1));
        TabPanel.Playback.SetView(new TimeRange(
          timeRange.StartTime.AddMinutes(-maxTimeBuffer), timeRange.EndTime.AddMinutes(maxTimeBuffer)));
        // The handler is attached only after the initial selection and view have been set.
        TabPanel.Playback.SelectionChanged += OnPlaybackSelectionChangedAsync_;
      }
    }

    /// <summary>
    /// Derives the search window around the object time. For Advanced (the given window), a range that contains the
    /// object time is re-anchored to start at it, and any range is capped at the configured
    /// maximum: a 90 minute range with a 60 minute cap containing the object time at 10:15 becomes
    /// 10:15 to 11:15. Before and After ignore the given range and use the configured before and
    /// after minutes. Any other range type returns an unchanged copy of the given range.
    /// </summary>
    private TimeRange CalculateTimeRange_(DateTime objectTime, TimeRange timeRange, SearchTimeRangeType rangeType) {
      // The copy is what is returned for range types other than Advanced, Before and After.
      var resultantTimeRange = new TimeRange(timeRange);

      switch (rangeType) {
        case SearchTimeRangeType.Advanced:
          if (timeRange.ContainsTime(objectTime)) {
            // object should be first position of range
            if (timeRange.Duration.TotalMinutes > k_maxTimeWindowRangeMinutes) {
              resultantTimeRange = new TimeRange(objectTime, objectTime.AddMinutes(k_maxTimeWindowRangeMinutes));
            } else {
              resultantTimeRange = new TimeRange(objectTime, objectTime.AddMinutes(timeRange.Duration.TotalMinutes));
            }
          } else {
            // A range that does not contain the object time keeps its start and is only capped.
            // With a 60 minute cap, 08:00–09:30 becomes 08:00–09:00, and 08:00–08:20 is kept as
            // 08:00–08:20.
            if (timeRange.Duration.TotalMinutes > k_maxTimeWindowRangeMinutes) {
              resultantTimeRange = new TimeRange(timeRange.StartTime,
                timeRange.StartTime.AddMinutes(k_maxTimeWindowRangeMinutes));
            } else {
              resultantTimeRange = new TimeRange(timeRange.StartTime,
                timeRange.StartTime.AddMinutes(timeRange.Duration.TotalMinutes));
            }
          }

          break;
        case SearchTimeRangeType.Before:
          // Relative to object timestamp, so the timestamp of the object should be at the end of the time range
          resultantTimeRange = new TimeRange(objectTime.AddMinutes(-k_timeBeforeMinutes), objectTime);
          break;
        case SearchTimeRangeType.After:
          // Relative to object timestamp, so the timestamp of the object should be at the start of the time range
          resultantTimeRange = new TimeRange(objectTime, objectTime.AddMinutes(k_timeAfterMinutes));
          break;
      }

      return resultantTimeRange;
    }
    #endregion

    #region constructor from cross-search
    /// <summary>
    /// Cross-search entry with no source object: DateTime.Now stands in for source and object time,
    /// detection box id is 0 and the ROI is empty, so the Advanced calculation just caps the given
    /// range from its start unless Now falls inside it.
    /// </summary>
    public AppearanceSearchTask(AppearanceSearchMode mode, IList<Gid> targetDevices, DeviceGid sourceDevice,
      TimeRange timeRange, IFacetSearchOptions facetSearchOptions, GuiManager guiManager = null, IAppearanceSearchOverview appearanceSearchOverview = null, ISearchProvider searchProvider = null,
      ITabPanel tabPanel = null)
      : this(mode, sourceDevice, targetDevices, SearchTimeRangeType.Advanced, DateTime.Now, 0,
        DateTime.Now, new RectilinearRoiGeometry(Rect.Empty), timeRange, guiManager, appearanceSearchOverview, searchProvider, tabPanel) {
      // The facet options reach the provider here through AttachSearchProvider, because the
      // provider was created while m_facetSearchOptions was still unset.
      m_facetSearchOptions = facetSearchOptions;
      facetSearchOptions.AttachSearchProvider(m_searchProvider);
    }
    #endregion

    #region IAppearanceSearchTask Members
    public DateTime ObjectTime => m_objectTime;

    public uint SourceDetectionBoxId {
      get { return m_sourceId; }
      set {
        SetValue_(ref m_sourceId, value, () => SourceDetectionBoxId);
      }
    }

    /// <summary>
    /// True only when a provider exists, it has no search sources, facet options are present, and
    /// the selected search type is not FaceMatch. In other words, a search driven by attributes
    /// rather than by a source object or a face.
    /// </summary>
    public bool IsFacetSearch => m_searchProvider != null && !m_searchProvider.SearchSources.Any() && m_searchProvider.FacetSearchOptions != null && m_searchProvider.FacetSearchOptions.SelectedSearchType.SearchMode != AppearanceSearchMode.FaceMatch;

    public bool IsSelectionOutsidePeriodRange {
      get {
        return m_isSelectionOutsidePeriodRange;
      }
      set {
        SetValue_(ref m_isSelectionOutsidePeriodRange, value, () => IsSelectionOutsidePeriodRange);
      }
    }

    public bool IsFacetSearchAvailable => m_searchProvider.IsFacetSearchAvailable;

    public IFacetSearchOptions FacetOptions => m_searchProvider.FacetSearchOptions;

    /// <summary>
    /// The flag lives in the provider. Changing it changes which results are visible, so the list,
    /// the empty-state, searching and checked-count properties are all re-announced.
    /// </summary>
    public bool ShouldShowOnlyStarredResults {
      get { return m_searchProvider.ShouldShowOnlyStarredResults; }
      set {
        m_searchProvider.ShouldShowOnlyStarredResults = value;
        RaisePropertyChanged_(() => Results);
        RaisePropertyChanged_(() => HasResults);
        RaisePropertyChanged_(() => IsSearching);
        RaisePropertyChanged_(() => NumCheckedResults);
      }
    }

    public string NoResultsMessage {
      get {
        // Facet searches always use the generic facet message.
        if (IsFacetSearch) {
          return Localization.GetString("FacetSearchNoResultsMessage");
        }

        string resultsGroup =
          (Mode == AppearanceSearchMode.VehicleSearch)
            ? Localization.GetString("FacetSearchVehicleSearch")
            : Localization.GetString("FacetSearchPersonSearch");
        // When the source has no signature, the message names the vehicle or person group. It
        // switches to the "old" wording when the first search source is at least 24 hours older
        // than the current time. For example, a source stamped 30 hours ago gets the old wording
        // and one stamped 2 hours ago does not.
        if (m_searchProvider.SourceIsNotVrlProcessed) {
          return DateTime.Now.Subtract(m_searchProvider.SearchSources.First().TimeStamp).TotalHours >=
                 k_timeOldMessageHours
            ? Localization.GetString("AppearanceSearchNoRefSignatureOldMessage") % resultsGroup.ToLower()
            : Localization.GetString("AppearanceSearchNoRefSignatureMessage") % resultsGroup.ToLower();
        }

        return Localization.GetString("AppearanceSearchNoResultsMessage");
      }
    }

    public bool AllSelectedResultsAreStarred {
      get { return m_allSelectedResultsAreStarred; }
      private set {
        SetValue_(ref m_allSelectedResultsAreStarred, value, () => AllSelectedResultsAreStarred);
      }
    }

    public IAppearanceSearchOverview AppearanceSearchOverview {
      get { return m_appearanceSearchOverview; }
      private set {
        SetValue_(ref m_appearanceSearchOverview, value, () => AppearanceSearchOverview);
      }
    }

    public string ResultsHeader {
      get {
        string resultsHeader = Localization.GetString("SearchNumResultsHeader");

        // Cluster names are appended only for multi-site setups, and then only when at least one
        // target cluster can be resolved. The result looks like "header (Site A, Site B)".
        if (IsMultiSite_()) {
          var clusterNames = GetClusterNames_();
          if (clusterNames.Any()) {
            resultsHeader += " (" + string.Join(", ", clusterNames) + ")";
          }
        }

        return resultsHeader;
      }
    }
    #endregion

    #region ACTION items
    #region Commands
    public ICommand GroupByDeviceCommand => m_groupByDeviceCommand;

    public ICommand GroupByRelevanceCommand => m_groupByRelevanceCommand;

    public AwaitableDelegateCommand ExportStarredResultsCommand => m_exportStarredCommand;

    public ICommand BookmarkStarredResultsCommand => m_bookmarkStarredCommand;
    #endregion // Commands
    #endregion ACTION items

    #region Observable Properties

    public IBaseResultItem ReferenceFaceImage {
      get { return m_referenceFaceImage; }
      set { SetValue_(ref m_referenceFaceImage, value, () => ReferenceFaceImage); }
    }
    /// <summary>
    /// Starts a search from items supplied by another view, bypassing the source-object parameters.
    /// </summary>
    public Task SearchAsync(List<IStarringResultItem> sourceItems) {
      return m_searchProvider.StartSearchFromOutsideSource(sourceItems);
    }

    /// <summary>
    /// Replaces the source device, time and box id and the time range, hands the device list to the
    /// provider, then runs the SearchAsync override below, which refreshes the overview before the
    /// base search starts.
    /// </summary>
    public async Task SearchAsync(Gid sourceDevice, DateTime timeStamp, uint sourceId, List<Gid> devices, TimeRange timeRange) {
      m_sourceDevice = sourceDevice;
      m_sourceTime = timeStamp;
      m_sourceId = sourceId;
      TimeRange = timeRange;
      m_searchProvider.DeviceGids = devices;

      await SearchAsync();
    }
    #endregion // Observable Properties

    #region SearchBase members

    public override async Task SearchIsComplete() {
      await base.SearchIsComplete().ConfigureAwait(false);

      // The face reference image is loaded once. ResetSearchAsync clears it so that the next
      // completed search loads it again.
      if (ReferenceFaceImage == null) {
        await LoadFaceReferenceImages_().ConfigureAwait(false);
      }
    }

    protected override bool CanBookmark_(IResultItem resultItem) {
      bool isFromImageSuccededResult = true;
      // Results that came from an image cannot be bookmarked or exported, and neither can results
      // whose server is offline.
      if (resultItem is IStarringResultItem starredResult) {
        isFromImageSuccededResult = !starredResult.SearchResult.IsFromImage;
      }

      return CastServerOnline_(resultItem) && isFromImageSuccededResult;
    }

    protected override bool CanExport_(IResultItem resultItem) {
      bool isFromImageSuccededResult = true;
      if (resultItem is IStarringResultItem starredResult) {
        isFromImageSuccededResult = !starredResult.SearchResult.IsFromImage;
      }

      return CastServerOnline_(resultItem) && isFromImageSuccededResult;
    }

    private bool CastServerOnline_(IResultItem resultItem) {
      // Items that are not IAppearanceResultItem yield null here, and null != true, so they count
      // as online.
      bool serverOnline = (resultItem as IAppearanceResultItem)?.IsServerOffline != true;

      return serverOnline;
    }

    private bool AnyStarredResultsOnline_() {
      // Also guards against calls made before the constructor has assigned the provider.
      if (m_searchProvider == null) {
        return false;
      }

      return m_searchProvider.ReferenceResults.Any(CastServerOnline_);
    }

    /// <summary>
    /// Checks whether the current state of the starred results is actionable.
    /// </summary>
    private bool AreStarredResultsActionable_() {
      // Requiring a server to be online means a starred set that is all on offline servers
      // disables both export and bookmark.
      return CanSearch && !IsFacetSearch && AnyStarredResultsOnline_();
    }

    protected override void UserModifiedTimelineSelection_() {
      // Skips the timeline change caused by the popup edit that OnTimeRangeSelectionUpdated_ is
      // applying.
      if (m_isUserModifyingTimeRangeViaPopup) {
        return;
      }

      var parameters = m_searchProvider.GetCurrentSearchParameters();
      // The overview period is only widened, never narrowed. It is updated only when the current
      // parameters start before or end after it. The outside-period flag is recomputed in either
      // case.
      if (parameters.StartTime < AppearanceSearchOverview.PeriodStart || parameters.EndTime > AppearanceSearchOverview.PeriodEnd) {
        AppearanceSearchOverview.UpdateTimeRange(parameters as AppearanceSearchParameters, TimeRange);
      }
      NotifyPeriodChanged();
    }

    protected override async Task ExportResults_(IEnumerable<IResultItem> results) {
      // Nothing is queued without a parent window, without results, when export is not allowed, or
      // when no item passes CanExport_.
      if (TabPanel?.ParentViewWindow == null || results == null || !IsExportAllowed || !results.Any(CanExport_)) {
        return;
      }

      await m_guiManager.ExportManager.ExportQueue.AddSearchResultItemsAsync(results, ExportEntryPoint.SearchResults);
    }
    #endregion

    #region Rollup Source of Truth

    public override void StarredResultsChanged() {
      RaisePropertyChanged_(() => ResultsHeader);

      // multi-site support
      var serverIds =
        m_searchProvider.ReferenceResults.Select(starredResult => starredResult.DeviceId.ToServerGid).Distinct().ToList();
      var serversToStarStarringForAppearanceSearchResultItemsOn = serverIds.Except(m_starredServers).ToList();
      var serversToStopStarringForAppearanceSearchResultItemsOn = m_starredServers.Except(serverIds).ToList();
      foreach (var serverToStarStarringForAppearanceSearchResultItemsOn in serversToStarStarringForAppearanceSearchResultItemsOn) {
        m_starredServers.Add(serverToStarStarringForAppearanceSearchResultItemsOn);
        m_guiManager.SystemCatalog.ServerInfoChanged[serverToStarStarringForAppearanceSearchResultItemsOn] += OnStarredServerInfoChanged_;
        OnStarredServerInfoChanged_(m_guiManager.SystemCatalog.GetServer(serverToStarStarringForAppearanceSearchResultItemsOn));
      }

      foreach (var serverToStopStarringForAppearanceSearchResultItemsOn in serversToStopStarringForAppearanceSearchResultItemsOn) {
        m_guiManager.SystemCatalog.ServerInfoChanged[serverToStopStarringForAppearanceSearchResultItemsOn] -= OnStarredServerInfoChanged_;
        m_starredServers.Remove(serverToStopStarringForAppearanceSearchResultItemsOn);
        OnStarredServerInfoChanged_(m_guiManager.SystemCatalog.GetServer(serverToStopStarringForAppearanceSearchResultItemsOn));
      }

      // The overview is refreshed with the provider's current parameters after every change to the
      // starred set.
      RefreshSecondaryResults_();
    }

    #endregion

    protected override ITabPanel LoadCurrentTabPanel_(FrameworkElement ui, SearchBase<IAppearanceSearchProvider> searchVmInstance) {
      return new TabPanelProxy(ui, this) { Category = DataTrackingCategories.AppearanceSearch };
    }

    /// <summary>
    /// The argument is not used. Any change on a watched server only makes the export and bookmark
    /// commands re-query their can-execute state.
    /// </summary>
    private void OnStarredServerInfoChanged_(IServerInfo updatedServerInfo) {
      m_bookmarkStarredCommand.RaiseCanExecuteChanged();
      m_exportStarredCommand.RaiseCanExecuteChanged();
    }

    private static IClip CreateClipForThumbnail_(IResultItem thumbnail) {
      // Builds a one-device clip spanning the result's own start and end.
      // OnClipsPlaybackManagerClipChanged_ relies on this shape to map a playing clip back to its
      // result.
      return new GuiClr.App.Clips.Clip(new List<DeviceGid> { thumbnail.DeviceId }, new TimeRange(thumbnail.StartTime, thumbnail.EndTime), null);
    }

    private void OnClipsPlaybackManagerClipChanged_(IClip clip) {
      // A starred thumbnail matches when its device is the clip's first device and its start and
      // end times equal the clip's exactly.
      var starredResult = m_searchProvider.StarredThumbnailsInRange.Where(r => r.DeviceId == clip.Devices.FirstOrDefault() && r.StartTime == clip.StartTime && r.EndTime == clip.EndTime)
        .FirstOrDefault();
      if (starredResult != null) {
        SelectedResult = starredResult;
        RaisePropertyChanged_(() => HighlightedObjectId);
      }
    }


    private void OnIsPlayingChanged_(bool isPlaying) {
      // When queued clip playback ends, the mode returns to Default and the tab's own playback is
      // paused if it is still running.
      if (isPlaying == false && PlaybackMode == PlaybackMode.ClipsQueuedPlayback) {
        PlaybackMode = PlaybackMode.Default;
        if (!TabPanel.Playback.Paused) {
          TabPanel.Playback.Pause();
        }
      }
    }

    protected override IEnumerable<Gid> FilterDevicesByType_(IEnumerable<Gid> gids) {
      // Only device ids are kept. Other Gid kinds in the input are dropped.
      return gids.OfType<DeviceGid>();
    }

    protected override bool UserIsAllowedToSearch_(IServerInfo updatedServerInfo) { return true; }

    protected override Privilege GetDeviceMinimumPrivilege_() {
      return Privilege.MAY_VIEW_LIVE | Privilege.MAY_VIEW_PLAYBACK | Privilege.MAY_VIEW_VIDEO_CLIPS;
    }

    protected override void OnPlaybackPlayPauseChanged_(bool bIsPaused) {
      // Play and pause are ignored during managed playback, and also when this tab's window is not
      // the active window.
      if (PlaybackMode == PlaybackMode.ManagedPlayback || GuiManager.Instance.ActiveWindow != TabPanel.ParentViewWindow) {
        return;
      }

      // Pressing play in Default mode, while the clip queue is idle, the user is not scrubbing and
      // the tab is active, switches to queued playback of the starred results at 1.0 speed.
      // Pressing pause while the queue plays stops it, and OnIsPlayingChanged_ returns the mode to
      // Default once the manager reports it is no longer playing.
      if (!bIsPaused && PlaybackMode == PlaybackMode.Default && !m_clipsPlaybackManager.IsPlaying && !TabPanel.Playback.IsScrubbing && TabPanel.Active) {
        PlaybackMode = PlaybackMode.ClipsQueuedPlayback;
        if (TabPanel.Playback.Speed != k_defaultPlaybackSpeed) {
          TabPanel.Playback.Speed = k_defaultPlaybackSpeed;
        }

        List<IClip> clips = new List<IClip>();
        foreach (var item in m_searchProvider.ReferenceResults) {
          clips.Add(CreateClipForThumbnail_(item));
        }

        // A facet search with nothing starred plays the selected result instead. Otherwise an
        // empty list is passed to Start.
        if (!clips.Any() && IsFacetSearch && SelectedResult != null) {
          clips.Add(CreateClipForThumbnail_(SelectedResult));
        }

        m_clipsPlaybackManager.Start(clips);
      } else if (bIsPaused && m_clipsPlaybackManager.IsPlaying && PlaybackMode == PlaybackMode.ClipsQueuedPlayback && TabPanel.Active) {
        m_clipsPlaybackManager.Stop();
      }
    }

    protected override void UpdateUiElements_() {
      RaisePropertyChanged_(() => SelectedGroupingType);
      RaisePropertyChanged_(() => IsFacetSearchAvailable);
      RaisePropertyChanged_(() => IsFacetSearch);
    }

    protected override IAppearanceSearchProvider LoadSearchProvider_(ISearchProvider provider, TimeRange selectedTimeRange, IEnumerable<Gid> targetDevices) {
      // A supplied provider is used through an as-cast. Otherwise a new AppearanceSearchProvider
      // is built from the source fields set earlier in the constructor and from this task.
      return provider == null ? new AppearanceSearchProvider(m_sourceDevice as DeviceGid, selectedTimeRange,
        SourceDetectionBoxId, m_sourceTime, targetDevices, this, m_facetSearchOptions) : provider as IAppearanceSearchProvider;
    }

    protected override string LoadTabTitle_() {
      return Localization.GetString("SearchPanelAppearanceTitle");
    }

    public override Task ResetSearchAsync() {
      // The facet options, the face reference image and the overview are reset alongside the base
      // reset. The overview refresh runs right after the base reset has started, not after it has
      // completed.
      m_facetSearchOptions?.ResetSearch();
      ReferenceFaceImage = null;
      var task = base.ResetSearchAsync();

      RefreshSecondaryResults_();

      return task;
    }

    public override Task SearchAsync() {
      // The overview is refreshed before the base search begins.
      RefreshSecondaryResults_();
      return base.SearchAsync();
    }

    protected override EntityTypes GetEntityType_() {
      return EntityTypes.VIDEO_DOMAIN;
    }

    public override void NotifyCheckedResultsChanged() {
      // All() over an empty set is true, so with nothing checked this becomes true.
      // StarCheckedResults_ returns early on an empty input, so that value does not unstar
      // anything.
      AllSelectedResultsAreStarred = m_searchProvider.CheckedThumbnails.OfType<IAppearanceResultItem>().All(thumb => thumb.IsStarred);
      base.NotifyCheckedResultsChanged();
    }

    protected override async Task TurnSearchOnline_() {
      await base.TurnSearchOnline_();
      // The command is rebuilt because its Enabled value was captured from CanSearch when it was
      // created.
      m_changeDevicesCommand = MakeChangeDevicesCommand_();
      RaisePropertyChanged_(() => ChangeDevicesCommand);
      AppearanceSearchOverview.Status = CanSearch ? AppearanceSearchOverviewStatus.Idle : AppearanceSearchOverviewStatus.ServerUnavailable;
    }

    protected override void OnServerInfoChanged_(IServerInfo updatedServerInfo) {
      base.OnServerInfoChanged_(updatedServerInfo);

      // This only moves the overview to unavailable. Returning to Idle happens in
      // TurnSearchOnline_.
      if (AppearanceSearchOverview != null && !CanSearch) {
        AppearanceSearchOverview.Status = AppearanceSearchOverviewStatus.ServerUnavailable;
      }
    }

    protected void RefreshSecondaryResults_() {
      AppearanceSearchOverview?.RefreshResults(m_searchProvider.GetCurrentSearchParameters() as AppearanceSearchParameters);
    }

    protected override void ChangeGrouping_(object args) {
      base.ChangeGrouping_(args);
      // Keeps the two grouping commands' Selected flags consistent with whatever grouping the base
      // applied.
      if (SelectedGroupingType == SearchGroupingType.ByRelevance) {
        m_groupByRelevanceCommand.Selected = true;
        m_groupByDeviceCommand.Selected = false;
      } else {
        m_groupByRelevanceCommand.Selected = false;
        m_groupByDeviceCommand.Selected = true;
      }
    }

    protected override TimeRange LoadTimeRangeSelection_() {
      // The time range popup is seeded with the overview's period, not with the timeline
      // selection.
      return new TimeRange(AppearanceSearchOverview.PeriodStart, AppearanceSearchOverview.PeriodEnd);
    }

    protected override void OnTimeRangeSelectionUpdated_(TimeRange timeRange) {
      // The flag stays set for the whole update so that UserModifiedTimelineSelection_ ignores any
      // timeline change it triggers. It is cleared on both exits.
      m_isUserModifyingTimeRangeViaPopup = true;
      var trueTimeRange = new TimeRange(AppearanceSearchOverview.PeriodStart, AppearanceSearchOverview.PeriodEnd);
      if (timeRange.Equals(trueTimeRange)) {
        m_isUserModifyingTimeRangeViaPopup = false;
        return;
      }
      AppearanceSearchOverview.UpdateTimeRange(m_searchProvider.GetCurrentSearchParameters() as AppearanceSearchParameters, timeRange);
      NotifyPeriodChanged();
      m_isUserModifyingTimeRangeViaPopup = false;
    }

    protected override void SystemEvents_TimeChanged(object sender, EventArgs e) {
      // A system clock change discards the overview and rebuilds it as an Advanced range over the
      // current TimeRange, before the base handles the event.
      AppearanceSearchOverview?.Dispose();
      AppearanceSearchOverview = new AppearanceSearchOverview(m_searchProvider.GetCurrentSearchParameters(), TimeRange, SearchTimeRangeType.Advanced, null, this);
      base.SystemEvents_TimeChanged(sender, e);
      NotifyPeriodChanged();
    }

    protected override async Task UpdateReferenceImagesAsync_() {
      // Computed once, and only for non-facet searches. The first starred appearance result is
      // used when there is one; otherwise the original source device, time and ROI are used.
      if (!IsFacetSearch && ReferenceImageForInitialSearch == null) {
        var referenceItem = m_searchProvider.ReferenceResults.OfType<IAppearanceResultItem>().FirstOrDefault();
        ReferenceImageForInitialSearch = m_searchProvider.ReferenceResults.Any()
          ? await m_searchProvider.LoadReferenceImage(referenceItem.DeviceId, referenceItem.Timestamp, referenceItem.Roi).ConfigureAwait(false)
          : await m_searchProvider.LoadReferenceImage(m_sourceDevice as DeviceGid, m_sourceTime, m_inputRoi).ConfigureAwait(false);
      }
    }

    // IDisposable
    public override void Dispose() {
      // Teardown mirrors the subscriptions: clip events, cluster authentication, each watched
      // server and each listened cluster. The overview and the face image are disposed and the
      // base is disposed last.
      GuiManager.Instance.DataTrackingFacade.RecordEvent(DataTrackingActions.ClosedAppearanceSearch, eventCategory: DataTrackingCategories.AppearanceSearch);
      m_clipsPlaybackManager.ClipChanged -= OnClipsPlaybackManagerClipChanged_;
      m_clipsPlaybackManager.IsPlayingChanged -= OnIsPlayingChanged_;
      m_guiManager.SystemCatalog.AuthenticatedClustersChanged -= UpdateChangeDevicesCommand_;
      if (m_appearanceSearchOverview != null) {
        m_appearanceSearchOverview.Dispose();
        m_appearanceSearchOverview = null;
      }

      ReferenceFaceImage?.Dispose();

      foreach (var serverId in m_starredServers) {
        m_guiManager.SystemCatalog.ServerInfoChanged[serverId] -= OnStarredServerInfoChanged_;
      }

      foreach (var clusterId in m_listeningClusters) {
        m_guiManager.SystemCatalog.ClusteredServerInfoListChanged[clusterId] -= OnServerInfoListChanged_;
      }

      m_guiManager.SystemCatalog.ClusteredServerInfoListChanged[SourceDevice.ToClusterGid] -= OnServerInfoListChanged_;
      base.Dispose();
    }

    protected override DeviceSelectionPopup LoadDeviceSelectionPopup_() {
      // The single-cluster popup is used when any target device's data store is known to the
      // catalog. Otherwise the multi-cluster popup lists appearance-search cameras from
      // authenticated servers that match the newest version among the targets.
      if (TargetDevices != null && TargetDevices.OfType<DeviceGid>().Any(dev => m_guiManager.SystemCatalog.GetDataStore(dev.ToDataStoreGid) != null)) {
        return new SingleClusterDeviceSelectionPopup(GetEntityType_(), TargetDevices);
      }

      return new MultiClusterDeviceSelectionPopup(GetEntityType_(), TargetDevices,
        ServerOps.GetAvailableAppearanceSearchCameraList(ClusterOps.GetAllAuthenticatedServersSupportingAppearanceSearchMatchingVersion(GetLatestServerVersion_(), null), m_guiManager.SystemCatalog, null));
    }

    protected override void OnDevicesUpdated_(IEnumerable<Gid> gids) {
      // Server infos are compared by Id only, giving the servers added to and removed from
      // m_servers by the new device list. Despite their names, newClusters and oldClusters hold
      // server infos.
      var newServerInfos = gids.SelectMany(gid => m_guiManager.SystemCatalog.GetServers(gid.ToClusterGid)).ToList();
      var serverInfoComparer = new GenericEqualityComparer<IServerInfo>((lhs, rhs) => lhs.Id == rhs.Id, serverInfo => serverInfo.Id.GetHashCode());
      var newClusters = newServerInfos.Except(m_servers, serverInfoComparer).ToList();
      var oldClusters = m_servers.Except(newServerInfos, serverInfoComparer).ToList();

      if (newClusters.Any() || oldClusters.Any()) {
        foreach (var cluster in newClusters) {
          var clusterId = cluster.Id.ToClusterGid;
          // The source device's cluster is excluded from this list, and each other cluster is
          // subscribed once.
          if (clusterId != SourceDevice.ToClusterGid && !m_listeningClusters.Contains(clusterId)) {
            m_listeningClusters.Add(clusterId);
            m_guiManager.SystemCatalog.ClusteredServerInfoListChanged[clusterId] += OnServerInfoListChanged_;
          }
        }
        // The difference is handed to OnServerInfoListChanged_ before the base processes the new
        // devices. The header is then re-announced because its cluster names may have changed.
        OnServerInfoListChanged_(newClusters, oldClusters.Select(serverInfo => serverInfo.Id));
      }

      base.OnDevicesUpdated_(gids);
      RaisePropertyChanged_(() => ResultsHeader);
    }

    protected override SystemViewType SystemTreeViewType_() {
      return SystemViewType.SearchSystem;
    }

    protected override DeviceStates DeviceStatesToShow {
      // Facet searches use DELETED and all other searches use ARCHIVED.
      get { return IsFacetSearch ? DeviceStates.DELETED : DeviceStates.ARCHIVED; }
    }

    #region Private Methods
    private async Task LoadFaceReferenceImages_() {
      // Picks the earliest starred appearance result that contains a face, by Timestamp. Its face
      // timestamp and face ROI, not the appearance ones, are used to load the image.
      var earliestResultWithFace =
        m_searchProvider.ReferenceResults.OfType<IAppearanceResultItem>().OrderBy(e => e.Timestamp)
          .FirstOrDefault(e => e.ContainsFace);
      if (earliestResultWithFace != null) {
        ReferenceFaceImage = await m_searchProvider.LoadReferenceImage(earliestResultWithFace.DeviceId,
          earliestResultWithFace.FaceTimeStamp, earliestResultWithFace.FaceRoi).ConfigureAwait(false);
      }
    }

    private EagleCs.Version GetLatestServerVersion_() {
      // Without target devices there is no version, and null is passed on to the server queries.
      if (TargetDevices == null) { return null; }
      return DeviceOps.NewestServerVersion(TargetDevices.OfType<DeviceGid>(), m_guiManager);
    }

    protected override void StarCheckedResults_(IEnumerable<IStarringResultItem> results) {
      if (TabPanel == null || TabPanel.ParentViewWindow == null) {
        return;
      }

      // The action works as a toggle. If every checked item is starred, the starred ones are
      // unstarred; otherwise only the unstarred ones are starred. For example, with three checked
      // items of which two are starred, the third one is starred.
      if (!results.Any()) {
        return;
      }
      if (AllSelectedResultsAreStarred) {
        var unstarredResults = results.Where(thumb => thumb.IsStarred).ToList();
        m_searchProvider.StarredThumbnailsChanged(new List<IAppearanceResultItem>(), unstarredResults);
      } else {
        var starredResults = results.Where(thumb => !thumb.IsStarred).ToList();
        m_searchProvider.StarredThumbnailsChanged(starredResults, new List<IAppearanceResultItem>());
      }
    }

    private bool IsMultiSite_() {
      if (TargetDevices == null) {
        return false;
      }
      // Multi-site means that at least one authenticated appearance-capable server belongs to a
      // cluster outside the clusters of the target devices. With targets only in cluster X and
      // servers in X and Y, the result is true.
      return GetMultiSiteAppearanceServerInfos_().Select(serverInfo => serverInfo.Id.ToClusterGid).Distinct().Except(
        TargetDevices.OfType<DeviceGid>().Select(deviceGid => deviceGid.ToClusterGid).Distinct()).Any();
    }

    private IEnumerable<string> GetClusterNames_() {
      if (TargetDevices == null) {
        return Enumerable.Empty<string>();
      }
      // Clusters that the catalog cannot resolve are skipped rather than shown without a name.
      return TargetDevices.Select(gid => gid.ToClusterGid).Distinct()
        .Select(clusterGid => m_guiManager.SystemCatalog.GetCluster(clusterGid)).Where(cluster => cluster != null)
        .Select(cluster => cluster.Name);
    }

    private ICommand MakeChangeDevicesCommand_() {
      var isMultiSite = IsMultiSite_();
      return new Command(OnChangeDevices_) {
        Image = isMultiSite ? Res.ResourceLoader.GetImageSource("Site") : Res.ResourceLoader.GetImageSource("Camera"),
        Text = isMultiSite
          ? Localization.GetString("ChangeSitesCommandText")
          : Localization.GetString("ChangeCamerasCommandText"),
        Enabled = CanSearch
      };
    }

    private IEnumerable<IServerInfo> GetMultiSiteAppearanceServerInfos_() {
      return ClusterOps.GetAllAuthenticatedServersSupportingAppearanceSearchMatchingVersion(GetLatestServerVersion_(), null);
    }

    private void UpdateChangeDevicesCommand_(IEnumerable<ClusterInfo> addedClusters, IEnumerable<ClusterGid> removedClusters) {
      m_changeDevicesCommand = MakeChangeDevicesCommand_();

      RaisePropertyChanged_("ChangeDevicesCommand");
      RaisePropertyChanged_("ResultsHeader");
    }

    /// <summary>
    /// Only re-announces the property; the message itself is recomputed from the provider state
    /// when it is read.
    /// </summary>
    private void UpdateNoResultsMessage_() {
      RaisePropertyChanged_("NoResultsMessage");
    }
    #endregion

    #region Public Methods
    public void NotifyPeriodChanged() {
      var timeRange = new TimeRange(AppearanceSearchOverview.PeriodStart, AppearanceSearchOverview.PeriodEnd);
      // Counts as outside only when neither end of the selection falls in the overview period. For
      // example, with period 10:00–11:00, selection 09:00–12:00 is outside, while 10:30–12:00 is
      // not.
      IsSelectionOutsidePeriodRange = !timeRange.ContainsTime(TimeRange.StartTime) && !timeRange.ContainsTime(TimeRange.EndTime);
    }
    #endregion
  }
}
