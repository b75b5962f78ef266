/*
 * Provides the shared view-model for a search tab: it holds the tab's playback panel, the selected
 * time range, the target devices and a search provider of type T, and sends user actions such as
 * searching, selecting, bookmarking, starring and exporting results to that provider. The
 * constructor sets up the tab panel, builds the commands and subscribes to events on the playback
 * panel, the system clock and the cluster's server list. Server status changes turn the CanSearch
 * and SearchIsBackFromOffline flags on and off, and those flags decide whether result devices are
 * marked active in the parent window's object tracker. Selection goes through SelectedResult, then
 * ThumbnailSelectedChanged, then CurrentResultForPlayback, which sets the playback clip and the
 * active device. Dispose removes every subscription made here and disposes the provider, the
 * popups and the tab panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using EagleClr;
using Localization = EagleClr.Localization;
using EagleCs;
using GuiClr.App.Clips;
using GuiClr.Res;
using GuiClr.Search.Thumbnails;
using GuiClr.SystemTree;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Windows.Input;
using System.Threading.Tasks;
using Uuid = EagleClr.Uuid;

namespace GuiClr.Search.SearchTemplates
{
  /// <summary>
  /// T is the provider type that derived classes supply. Most members read m_searchProvider with no
  /// null check; only RefreshTimeline_ and Dispose guard against it being null.
  /// </summary>
  public abstract class SearchBase<T> : ProxyBase, ISearchBase, App.ISearchTask, IDisposable where T : Search.SearchProviders.ISearchProvider
  {
    /// <summary>
    /// Default edge length, in pixels, of a result thumbnail until ThumbnailSize is changed.
    /// </summary>
    private const int k_defaultThumbnailSizePixels = 155;
    /// <summary>
    /// Uniform margin around each thumbnail, exposed as ThumbnailBuffer.
    /// </summary>
    private const int k_thumbnailBuffer = 8;

    private static Logger ms_logger = new Logger("GuiClr.Search.SearchBase");

    /// <summary>
    /// Servers of the cluster that the first target device belongs to. The server list handlers
    /// add, replace and remove entries in it, and OnActiveChanged_ reads it to judge whether every
    /// server is reachable.
    /// </summary>
    protected readonly IList<App.IServerInfo> m_servers;

    protected App.GuiManager m_guiManager;
    protected readonly App.ClipsPlaybackManager m_clipsPlaybackManager;
    protected T m_searchProvider;

    /// <summary>
    /// Backing field for IsSearching, which SearchState and HasResults both read.
    /// </summary>
    private bool m_isSearching;

    protected App.Gid m_sourceDevice;

    private Rect m_playbackInputRoi;
    private IResultItem m_currentResultForPlayback;
    private IResultItem m_selectedResult;
    private double m_contentWidth = 900;
    private double m_contentHeight = 860;
    /// <summary>
    /// Starts as true and becomes false when a server change shows the user can no longer search.
    /// Only TurnSearchOnline_ sets it back to true.
    /// </summary>
    private bool m_canSearch = true;
    private TimeRangeSelectionPopup m_timeRangeSelectionPopup = new TimeRangeSelectionPopup();
    private Command m_editTimeCommand;
    private Commands.DelegateCommand<object> m_removeGroupCommand;

    private bool m_isDisposed;
    private bool m_hasError;
    private App.PlaybackMode m_playbackMode;
    private IBaseResultItem m_referenceImageForInitialSearch;
    private int m_thumbnailSize = k_defaultThumbnailSizePixels;
    private App.DeviceGid m_activeDevice;
    private App.ActiveObjectTracker m_activeObjectTracker;

    private DeviceSelectionPopup m_deviceSelectionPopup;

    protected ICommand m_changeDevicesCommand;


    /// <summary>
    /// One-shot flag copied into the device popup when that popup is first created, then reset to
    /// false.
    /// </summary>
    private bool m_shouldRefreshDevicesTree;

    /// <summary>
    /// Set when a server comes back online while searching is disabled. It stays set until the user
    /// refreshes or the server goes offline again, and while set it keeps timeline devices from
    /// being activated.
    /// </summary>
    private bool m_searchIsBackFromOffline;

    // Set while subscribed to this device's cluster server list; cleared when unsubscribed.
    private App.Gid m_clusterDevice;

    /// <summary>
    /// With no guiManager given, the singleton and a new SearchBaseView are used, so the tab panel
    /// is built from that view. When the caller passes a manager, it must also pass a tabPanel.
    /// </summary>
    protected SearchBase(App.Enums.AppearanceSearchMode mode, IEnumerable<App.Gid> targetDevices, App.GuiManager guiManager = null, App.ITabPanel tabPanel = null)
    {
      FrameworkElement ui = null;
      if (guiManager == null)
      {
        guiManager = App.GuiManager.Instance;
        ui = new SearchBaseView();
      }

      m_guiManager = guiManager;
      Mode = mode;

      ModifyDescriptionPopup = new ModifyDescriptionPopup();
      ModifyDescriptionPopup.OnPopupConfirmedByUser += ModifyDescriptionPopupConfirmedByUser_;

      // Must run before the playback setup below, because the TabPanel property is assigned inside
      // it.
      InitializeTabPanel_(ui, tabPanel);

      if (TabPanel != null)
      {
        m_clipsPlaybackManager = new App.ClipsPlaybackManager(TabPanel.Playback);
        TabPanel.Text = LoadTabTitle_();
        TabPanel.Playback.ShowBookmarks = true;
        TabPanel.Playback.AllowTimelineFilters = false;
        TabPanel.Playback.ShowMotionBars = false;
        TabPanel.Playback.ShowUnusualBars = false;
        TabPanel.Playback.ShowArchiveData = false;
        TabPanel.Playback.ShowFailoverData = false;
        TabPanel.Playback.SortByMarkers = true;
        // These subscriptions are removed again in Dispose; the handlers react to clock changes
        // and to play or pause on the panel.
        SystemEvents.TimeChanged += SystemEvents_TimeChanged;
        TabPanel.Playback.PlayPauseChanged += OnPlayPauseChanged_;
        TabPanel.Playback.PlayPauseChangedByUser += OnPlayPauseChangedByUser_;
      }

      var device = targetDevices.FirstOrDefault();
      // Runs before the server checks, so the edit-time command's Enabled value is taken from
      // CanSearch while it still holds its initial true.
      SetupAppearanceSearchTaskCommands_();

      // Only the first target device decides which cluster's servers are tracked.
      m_servers = m_guiManager.SystemCatalog.GetServers(device.ToClusterGid).ToList();
      // The cluster list and per-server subscriptions are made only when the cluster has servers;
      // m_clusterDevice records that the list subscription exists.
      if (m_servers.Any())
      {
        m_guiManager.SystemCatalog.ClusteredServerInfoListChanged[device.ToClusterGid] += new App.ServerInfoListHandler(OnServerInfoListChanged_);
        m_clusterDevice = device;
        foreach (var server in m_servers)
        {
          m_guiManager.SystemCatalog.ServerInfoChanged[server.Id] += new App.ServerInfoHandler(OnServerInfoChanged_);
        }
        // Checks search permission once using the first server, which may turn CanSearch off
        // before any search runs.
        OnServerInfoChanged_(m_servers.FirstOrDefault());
      }

      if (m_guiManager.ApplicationType == App.ApplicationType.Analyst)
      {
        // In the Analyst application, export is allowed only when the import is not password
        // protected; in every other application type it is always allowed.
        IsExportAllowed = !m_guiManager.ImportManager.IsPasswordProtected();
      }
      else
      {
        IsExportAllowed = true;
      }
    }

    public int ThumbnailSize
    {
      get { return m_thumbnailSize; }
      set { SetValue_(ref m_thumbnailSize, value, () => ThumbnailSize); }
    }

    public App.ActiveObjectTracker ActiveObjectTracker
    {
      get { return m_activeObjectTracker; }
      set { SetValue_(ref m_activeObjectTracker, value, () => ActiveObjectTracker); }
    }

    public bool CanBookmarkResults
    {
      get { return m_guiManager.HasCap(App.AppCaps_t.BOOKMARKS); }
    }

    public bool ShowConfidenceValue
    {
      get { return App.GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(Configs.ConfigItemNames.ShowConfidenceValue); }
    }

    public bool IsExportAllowed { get; }

    public bool HasCurrentResultForPlayback
    {
      get { return m_currentResultForPlayback != null; }
    }

    public virtual void NotifyCheckedResultsChanged()
    {
      RaisePropertyChanged_(() => NumCheckedResults);
    }

    public int NumCheckedResults
    {
      // Counts the provider's checked thumbnails; NotifyCheckedResultsChanged must be called for
      // bindings to see a new count.
      get { return m_searchProvider.CheckedThumbnails.Count; }
    }

    public bool HasResults
    {
      get
      {
        // Counts as having results while a search is still running, even if the result list is
        // empty so far.
        return IsSearching || !m_searchProvider.Results.IsEmpty;
      }
    }

    public IEnumerable<App.Gid> TargetDevices
    {
      get { return m_searchProvider.DeviceGids; }
      set
      {
        // A null list of devices is stored as an empty list, so the provider never gets null.
        if (value == null)
        {
          value = new List<App.Gid>();
        }

        m_searchProvider.DeviceGids = value.ToList();
        RaisePropertyChanged_(() => TargetDevices);
      }
    }

    public bool IsSearching
    {
      get { return m_isSearching; }
      protected set
      {
        // A change here also changes SearchState and CanSearch, so notifications for both are
        // raised too.
        SetValue_(ref m_isSearching, value, () => IsSearching);
        RaisePropertyChanged_(() => SearchState);
        RaisePropertyChanged_(() => CanSearch);
      }
    }

    public App.SearchGroupingType SelectedGroupingType { get; private set; } = App.SearchGroupingType.Time;

    protected virtual void ChangeGrouping_(object args)
    {
      var groupingType = (App.SearchGroupingType)args;
      // Choosing the grouping that is already selected does nothing; otherwise the provider
      // regroups its results.
      if (SelectedGroupingType == groupingType)
      {
        return;
      }
      SelectedGroupingType = groupingType;
      m_searchProvider.ChangeGroupingType(groupingType);
    }

    public ICommand RefreshSearchCommand
    {
      // Each read returns a new command object; running it re-enables searching and searches
      // again, as in TurnSearchOnline_.
      get { return new Commands.AwaitableDelegateCommand(TurnSearchOnline_); }
    }

    public ICommand StarCheckedResultsCommand
    {
      get
      {
        return new Commands.DelegateCommand(() => StarCheckedResults_(m_searchProvider.CheckedThumbnails.OfType<IStarringResultItem>()));
      }
    }

    public ICommand ChangeDevicesCommand
    {
      get
      {
        return m_changeDevicesCommand;
      }
    }

    public ICommand ExportCheckedResultsCommand { get; private set; }

    public Command ClearCheckedResultsCommand { get; private set; }

    public Command ToggleAppearanceSearchSettingsCommand { get; protected set; }

    public ICommand RemoveGroupCommand => m_removeGroupCommand;

    public ICommand BookmarkCheckedResultsCommand
    {
      get { return new Commands.AwaitableDelegateCommand(() => BookmarkResults_(m_searchProvider.CheckedThumbnails)); }
    }

    public ICommand DeleteCheckedResultsCommand
    {
      get { return new Command(DeleteCheckedResults_); }
    }

    public ICommand EditTimeCommand => m_editTimeCommand;

    public Commands.AwaitableDelegateCommand ModifyDescriptionCommand { get; private set; }

    public App.SearchState SearchState
    {
      // Order matters: a running search shows Working even if an earlier error was recorded; Error
      // is shown only when idle; otherwise AwaitingQuery if there are results, or NoResults if
      // there are none.
      get
      {
        if (IsSearching)
        {
          return App.SearchState.Working;
        }

        if (m_hasError)
        {
          return App.SearchState.Error;
        }

        return HasResults ? App.SearchState.AwaitingQuery : App.SearchState.NoResults;
      }
    }

    public IResultItem CurrentResultForPlayback
    {
      get { return m_currentResultForPlayback; }
      // Setting a non-null item builds a clip from its device and its start and end times and
      // makes that device the ActiveDevice. Setting null keeps the previous PlaybackClip.
      set
      {
        SetValue_(ref m_currentResultForPlayback, value, () => CurrentResultForPlayback);
        RaisePropertyChanged_(() => HighlightedObjectId);
        if (m_currentResultForPlayback != null)
        {
          PlaybackClip = new App.Clips.Clip(m_currentResultForPlayback.DeviceId, 
            new TimeRange(m_currentResultForPlayback.StartTime, m_currentResultForPlayback.EndTime));
          RaisePropertyChanged_(() => PlaybackClip);
          OnPlaybackChanged_();
        }

        RaisePropertyChanged_(() => HasCurrentResultForPlayback);
      }
    }

    public IClip PlaybackClip { get; set; }

    public double ContentWidth
    {
      get { return m_contentWidth; }
      set { SetValue_(ref m_contentWidth, value, () => ContentWidth); }
    }

    public double ContentHeight
    {
      get { return m_contentHeight; }
      set { SetValue_(ref m_contentHeight, value, () => ContentHeight); }
    }

    public Thickness ThumbnailBuffer
    {
      get { return new Thickness(k_thumbnailBuffer); }
    }

    /// <summary>
    /// The setter first calls ThumbnailSelectedChanged with the previous selection, so the old
    /// marker and device can be released before the field changes.
    /// </summary>
    public IResultItem SelectedResult
    {
      get { return m_selectedResult; }
      set
      {
        ThumbnailSelectedChanged(value, m_selectedResult);

        // If the value is not one of the provider's results, bindings are told the selection is
        // null, and then the field is set to the value without a notification.
        if (m_searchProvider.Results.Contains(value) == false)
        {
          SetValue_(ref m_selectedResult, null, () => SelectedResult);
          m_selectedResult = value;
        }
        else
        {
          SetValue_(ref m_selectedResult, value, () => SelectedResult);
        }

        // Markers are rebuilt after each selection change so the selected marker is drawn first.
        UpdateTimelineMarkers();
      }
    }

    public uint HighlightedObjectId
    {
      get
      {
        var starResult = m_currentResultForPlayback as IStarringResultItem;
        // Items that are not IStarringResultItem give object id 0.
        return (starResult != null) ? starResult.ObjectId : 0;
      }
    }

    public IBaseResultItem ReferenceImageForInitialSearch
    {
      get { return m_referenceImageForInitialSearch; }
      set { SetValue_(ref m_referenceImageForInitialSearch, value, () => ReferenceImageForInitialSearch); }
    }

    public bool CanSearch
    {
      get { return m_canSearch; }
      private set { SetValue_(ref m_canSearch, value, () => CanSearch); }
    }

    public App.Gid SourceDevice
    {
      get { return m_sourceDevice; }
      set { m_sourceDevice = value; }
    }

    public IEnumerable Results { get { return m_searchProvider.Results; } }

    public DeviceSelectionPopup DeviceSelectionPopup
    {
      get { return m_deviceSelectionPopup; }
      protected set { SetValue_(ref m_deviceSelectionPopup, value, () => DeviceSelectionPopup); }
    }

    public TimeRange TimeRange
    {
      // Reads the range from the provider. The setter only moves the playback panel's selection
      // and leaves the provider's times as they are.
      get { return new TimeRange(m_searchProvider.StartTime, m_searchProvider.EndTime); }
      set
      {
        if (TabPanel != null)
        {
          TabPanel.Playback.SetSelection(value);
        }
      }
    }

    public DateTime StartTime
    {
      get { return m_searchProvider.StartTime; }
      set
      {
        // Does nothing when the time is unchanged. Otherwise it cancels a running search and
        // updates the playback selection before raising the change.
        if (m_searchProvider.StartTime != value)
        {
          m_searchProvider.StartTime = value;
          OnTimeRangeSelectionChanged_();
          RaisePropertyChanged_(() => StartTime);
        }
      }
    }

    public DateTime EndTime
    {
      get { return m_searchProvider.EndTime; }
      set
      {
        if (m_searchProvider.EndTime != value)
        {
          m_searchProvider.EndTime = value;
          OnTimeRangeSelectionChanged_();
          RaisePropertyChanged_(() => EndTime);
        }
      }
    }

    public TimeRangeSelectionPopup TimeRangePopup
    {
      get { return m_timeRangeSelectionPopup; }
      private set { SetValue_(ref m_timeRangeSelectionPopup, value, () => TimeRangePopup); }
    }

    public ModifyDescriptionPopup ModifyDescriptionPopup { get; }

    public Rect PlaybackInputRoi
    {
      get { return m_playbackInputRoi; }
      set { SetValue_(ref m_playbackInputRoi, value, () => PlaybackInputRoi); }
    }

    public App.PlaybackMode PlaybackMode
    {
      get { return m_playbackMode; }
      set
      {
        SetValue_(ref m_playbackMode, value, () => PlaybackMode);
        RaisePropertyChanged_(() => PlaybackMode);
      }
    }

    public App.DeviceGid ActiveDevice
    {
      get { return m_activeDevice; }
      set { SetValue_(ref m_activeDevice, value, () => ActiveDevice); }
    }

    public App.Enums.AppearanceSearchMode Mode { get; protected set; }

    public virtual bool IsDisposed { get { return m_isDisposed; } }

    public App.ITabPanel TabPanel { get; private set; }

    public bool SearchIsBackFromOffline
    {
      get
      {
        return m_searchIsBackFromOffline;
      }
      set
      {
        SetValue_(ref m_searchIsBackFromOffline, value, () => SearchIsBackFromOffline);
      }
    }

    /// <summary>
    /// Unchecks every checked thumbnail; the provider's checked collection is not changed directly
    /// here.
    /// </summary>
    private void ClearCheckedResults_()
    {
      foreach (var thumbnail in m_searchProvider.CheckedThumbnails)
      {
        thumbnail.IsChecked = false;
      }
    }

    private void ToggleAppearanceSearchSettings_()
    {
      ToggleAppearanceSearchSettingsCommand.Selected = !ToggleAppearanceSearchSettingsCommand.Selected;
    }

    /// <summary>
    /// The provider decides whether the group with that id can be removed; the result of a failed
    /// removal is handled by GroupCannotBeDeleted_.
    /// </summary>
    private void RemoveGroup_(object arg)
    {
      if (m_searchProvider.RemoveGroupWithId(arg) == false)
      {
        GroupCannotBeDeleted_();
      }
    }

    /// <summary>
    /// Needs a tab panel that has a parent view window. Results are filtered by CanBookmark_;
    /// exactly one is bookmarked at once on the parent timeline, two or more open the
    /// multi-bookmark settings, and none does nothing.
    /// </summary>
    protected async Task BookmarkResults_(IEnumerable<IResultItem> results)
    {
      m_guiManager?.ModifyDescriptionPopup.ClearToDefaults();
      if (TabPanel != null && TabPanel.ParentViewWindow != null && results != null)
      {
        var bookmarks = results.Where(CanBookmark_).ToList();
        if (bookmarks.Count == 1)
        {
          BookmarkSingleResult_(bookmarks.FirstOrDefault());
        }
        else
        {
          // Each bookmark becomes a pair of its device id and its start-to-end time range.
          var resultRanges = bookmarks.Select(result => new Tuple<App.DeviceGid, TimeRange>(result.DeviceId, new TimeRange(result.StartTime, result.EndTime))).ToList();
          if (resultRanges.Any())
          {
            await m_guiManager.ShowMultiBookmarkSettings(resultRanges);
          }
        }
      }
    }

    protected virtual bool CanBookmark_(IResultItem resultItem)
    {
      return true;
    }

    private void DeleteCheckedResults_()
    {
      m_searchProvider.DeleteCheckedResults();
    }

    private bool CanDeleteGroup_(object arg)
    {
      return m_searchProvider.CanRemoveGroupWithId(arg);
    }

    /// <summary>
    /// The handler is removed before the new selection is assigned and added back afterwards, so
    /// however often the popup is opened there is exactly one subscription.
    /// </summary>
    private void OnEditTime_()
    {
      var currentTimeRange = LoadTimeRangeSelection_();
      TimeRangePopup.TimeRangeUpdated -= OnTimeRangeSelectionUpdated_;
      TimeRangePopup.TimeRangeSelection = currentTimeRange;
      TimeRangePopup.TimeRangeUpdated += OnTimeRangeSelectionUpdated_;
    }

    private async Task ModifyDescription_()
    {
      // The search is reset only when the provider reports that the user confirmed the action.
      if (m_searchProvider.UserConfirmedAction())
      {
        await ResetSearchAsync();
      }
    }

    /// <summary>
    /// Deactivates the result devices on the timeline and clears the reference image before the
    /// provider resets.
    /// </summary>
    public virtual async Task ResetSearchAsync()
    {
      RefreshTimeline_(false);
      ReferenceImageForInitialSearch = null;
      await m_searchProvider.ResetSearch();
    }

    protected abstract void StarCheckedResults_(IEnumerable<IStarringResultItem> results);

    /// <summary>
    /// The path back from offline: the flag is cleared and searching enabled before the search
    /// starts, and devices are reactivated only after the search has been awaited.
    /// </summary>
    protected virtual async Task TurnSearchOnline_()
    {
      SearchIsBackFromOffline = false;
      CanSearch = true;
      await SearchAsync();
      RefreshTimeline_(true);
    }

    protected virtual DeviceSelectionPopup LoadDeviceSelectionPopup_()
    {
      return new SingleClusterDeviceSelectionPopup(GetEntityType_(), TargetDevices);
    }

    protected abstract SystemViewType SystemTreeViewType_();

    /// <summary>
    /// Builds and wires the device popup only the first time; later calls do nothing while the
    /// popup exists.
    /// </summary>
    protected void OnChangeDevices_()
    {
      if (DeviceSelectionPopup == null)
      {
        DeviceSelectionPopup = LoadDeviceSelectionPopup_();
        DeviceSelectionPopup.DevicesUpdated += OnDevicesUpdated_;
        DeviceSelectionPopup.DeviceStatesToShow = DeviceStatesToShow;
        DeviceSelectionPopup.MinimumPrivileges = GetDeviceMinimumPrivilege_();
        DeviceSelectionPopup.ViewType = SystemTreeViewType_();
        DeviceSelectionPopup.ShouldRefreshTree = m_shouldRefreshDevicesTree;

        // The tree refresh request is used once and then cleared.
        ShouldRefreshDevicesSystemTreeWhenOpening_(false);
      }
    }

    protected virtual bool CanExport_(IResultItem resultItem)
    {
      return true;
    }

    /// <summary>
    /// Clears any earlier error before marking the search as running, so SearchState moves to
    /// Working and then does not fall back to Error when the search ends.
    /// </summary>
    public async Task SearchHasStarted()
    {
      ms_logger.Info("Search initiated");
      m_hasError = false;
      IsSearching = true;
      UpdateUi_();
      await UpdateReferenceImagesAsync_();
    }

    protected abstract void OnPlaybackPlayPauseChanged_(bool bIsPaused);

    protected abstract EntityTypes GetEntityType_();

    protected abstract DeviceStates DeviceStatesToShow { get; }

    protected abstract void UserModifiedTimelineSelection_();

    public virtual async Task SearchIsComplete()
    {
      // RefreshItems_ runs through Task.Run; it clears IsSearching and refreshes the UI flags.
      await Task.Run(() => RefreshItems_());
    }

    protected void ShouldRefreshDevicesSystemTreeWhenOpening_(bool value)
    {
      m_shouldRefreshDevicesTree = value;
    }

    /// <summary>
    /// Only records that an error happened; SearchState reports it once IsSearching is false.
    /// </summary>
    public void ErrorFoundWhenSearching(Uuid id, int error)
    {
      ms_logger.Error("Appearance Search Error: {0}", error);
      m_hasError = true;
    }

    public abstract void StarredResultsChanged();

    public virtual async Task SearchAsync()
    {
      await m_searchProvider.StartSearch();
    }

    public async Task CancelSearchAsync()
    {
      // The provider's CancelSearch runs on a thread-pool thread so that callers can await it.
      await Task.Run(() =>
      {
        m_searchProvider.CancelSearch();
      });
    }

    /// <summary>
    /// Pauses, makes the item the selected result, switches to thumbnail mode and then starts
    /// playback again.
    /// </summary>
    public void PlayThumbnail(IResultItem nonAnalyticIdentityItem)
    {
      TabPanel.Playback.Pause();
      ThumbnailSelectedChanged(nonAnalyticIdentityItem);
      PlaybackMode = App.PlaybackMode.Thumbnail;
      TabPanel.Playback.Play();
    }

    protected virtual void OnDevicesUpdated_(IEnumerable<App.Gid> gids)
    {
      // The chosen devices are filtered by type through the derived class, and a new search starts
      // without being awaited.
      TargetDevices = FilterDevicesByType_(gids);
      SearchAsync().ConfigureAwait(continueOnCapturedContext: false);
    }

    public void RemoveDevicesFromTimeline()
    {
      RefreshTimeline_(false);
    }

    public void AddDevicesToTimeline()
    {
      RefreshTimeline_(true);
    }

    public void UpdateTimelineMarkers()
    {
      // Markers are only set when the tab is active and has a playback panel.
      if (TabPanel == null || !TabPanel.HasPlayback || !TabPanel.Active)
        return;

      var markers = new List<IResultItem>();
      if (SelectedResult != null)
      {
        SelectedResult.MarkerSelected = true;
        markers.Add(SelectedResult);
      }

      // Reference results follow the selected result, excluding it; Distinct also drops any
      // repeats among the reference results.
      markers.AddRange(m_searchProvider.ReferenceResults.Where(item => !item.Equals(SelectedResult)).ToList());
      TabPanel.Playback.SetMarkers(markers.Distinct().Select(thumbnail => thumbnail.TimelineMarker));
    }

    public void ThumbnailSelectedChanged(IResultItem newItem, IResultItem oldItem)
    {
      // The panel is paused unless the clips manager is playing.
      if (!m_clipsPlaybackManager.IsPlaying)
      {
        TabPanel.Playback.Pause();
      }

      if (oldItem != null)
      {
        oldItem.MarkerSelected = false;
        var oldDevice = oldItem.DeviceId;
        // True when there is no new item or the new item is on a different device than the old
        // one.
        var doesNewItemHaveDevice = newItem == null || newItem.DeviceId != oldDevice;
        if (doesNewItemHaveDevice)
        {
          // Despite its name, this is true only when no reference result is on the old device;
          // only then is that device deactivated.
          bool isDeviceInUseByAnotherItem = m_searchProvider.ReferenceResults.All(item => item.DeviceId != oldDevice);
          if (isDeviceInUseByAnotherItem)
          {
            SetActiveIfTabPanelIsActive_(oldDevice, false);
          }
        }
      }

      if (newItem != null)
      {
        CurrentResultForPlayback = newItem;
        SetActiveIfTabPanelIsActive_(newItem.DeviceId, true);
      }

      // Resets the playback ROI to the unit rectangle, the same size GetSelectedResultRoi_ uses as
      // its fallback.
      PlaybackInputRoi = new Rect(0, 0, 1, 1);
    }

    public void ThumbnailSelectedChanged(IResultItem appearanceSearchThumbnail)
    {
      SelectedResult = appearanceSearchThumbnail;
    }

    public void ZoomInOnResult(IResultItem appearanceSearchThumbnail)
    {
      if (appearanceSearchThumbnail == null)
      {
        return;
      }

      SelectedResult = appearanceSearchThumbnail;
      // Zooms only when there is a result for playback and searching is enabled. The padded ROI
      // comes from the result's own ROI and its device, looked up as a camera entity, and playback
      // jumps to the result's timestamp.
      if (CurrentResultForPlayback != null && CanSearch)
      {
        var roi = GetSelectedResultRoi_();
        var entity = m_guiManager.SystemCatalog.GetEntity(CurrentResultForPlayback.DeviceId) as App.IEntityInfoCamera;
        PlaybackInputRoi = AppearanceSearchOps.GetPaddedRoiFromObject(roi, entity).BoundingRectangle;
        if (TabPanel != null && TabPanel.Playback != null)
        {
          TabPanel.Playback.SetCurrentTime(CurrentResultForPlayback.Timestamp);
        }
        ms_logger.Debug("Device: {0}, Time: {1}, ROI: {2}", CurrentResultForPlayback.DeviceId,
            CurrentResultForPlayback.Timestamp.ToLocalTime().ToString("HH:mm:ss.fff tt"), PlaybackInputRoi);
      }
    }

    protected App.IRoiGeometry GetSelectedResultRoi_()
    {
      var starResult = CurrentResultForPlayback as IStarringResultItem;
      // Uses the starred item's ROI when it has one, and otherwise a 1 by 1 rectangle at the
      // origin.
      return starResult != null && starResult.Roi != null ? starResult.Roi : new App.RectilinearRoiGeometry(new Rect(new Size(1, 1)));
    }

    public void Close()
    {
      if (TabPanel != null)
        TabPanel.Close();
    }

    protected abstract Task ExportResults_(IEnumerable<IResultItem> results);

    private void BookmarkSingleResult_(IResultItem result)
    {
      // An existing selection is kept; only when nothing is selected does the bookmarked result
      // become selected.
      if (SelectedResult == null)
      {
        SelectedResult = result;
      }
      TabPanel.ParentWindowTimeline.AddBookmark(new TimeRange(result.StartTime, result.EndTime),
          new List<App.DeviceGid> { result.DeviceId });
    }

    /// <summary>
    /// Declared async void, so callers do not wait for the cancellation. The panel's selection is
    /// updated after any running search has been cancelled.
    /// </summary>
    protected virtual async void OnTimeRangeSelectionChanged_()
    {
      if (IsSearching)
        await CancelSearchAsync();

      TabPanel.Playback.SetSelection(TimeRange);
      RaisePropertyChanged_(() => TimeRange);
    }

    private void OnPlaybackChanged_()
    {
      if (m_currentResultForPlayback != null)
      {
        if (TabPanel != null && TabPanel.Playback != null)
        {
          ActiveDevice = m_currentResultForPlayback.DeviceId;
        }
      }
    }

    private void GroupCannotBeDeleted_()
    {
    }

    protected abstract T LoadSearchProvider_(Search.SearchProviders.ISearchProvider provider, TimeRange selectedTimeRange, IEnumerable<App.Gid> targetDevices);

    protected abstract string LoadTabTitle_();

    protected abstract TimeRange LoadTimeRangeSelection_();

    protected abstract Task UpdateReferenceImagesAsync_();

    protected abstract void OnTimeRangeSelectionUpdated_(TimeRange timeRange);

    /// <summary>
    /// Called when a search finishes: the checked count is refreshed, IsSearching is cleared, and
    /// then HasResults and the derived UI are updated.
    /// </summary>
    private void RefreshItems_()
    {
      RaisePropertyChanged_(() => NumCheckedResults);
      IsSearching = false;
      UpdateUi_();
    }

    private void SetupAppearanceSearchTaskCommands_()
    {
      // The settings toggle starts in the selected state; running the command flips it.
      ToggleAppearanceSearchSettingsCommand = new Command(ToggleAppearanceSearchSettings_)
      {
        Selected = true
      };

      ClearCheckedResultsCommand = new Command(ClearCheckedResults_);

      // Description changes can always be run; whether the search resets is decided by the
      // provider's confirmation.
      ModifyDescriptionCommand = new Commands.AwaitableDelegateCommand(ModifyDescription_, () => { return true; });

      ExportCheckedResultsCommand = new Command(() => ExportResults_(m_searchProvider.CheckedThumbnails));

      m_editTimeCommand = new Command(OnEditTime_)
      {
        Image = ResourceLoader.GetImageSource("TimeBarCalendar"),
        Text = Localization.GetString("EditTimeRangeText"),
        Enabled = CanSearch
      };

      // The remove-group command is enabled only for groups the provider says can be removed.
      m_removeGroupCommand = new Commands.DelegateCommand<object>(RemoveGroup_, CanDeleteGroup_);
    }

    protected abstract bool UserIsAllowedToSearch_(App.IServerInfo updatedServerInfo);

    protected abstract App.Privilege GetDeviceMinimumPrivilege_();

    private void InitializeTabPanel_(FrameworkElement ui, App.ITabPanel tabPanel)
    {
      // A tab panel passed in is used as given; otherwise one is built from the view and given
      // this instance as its data context.
      TabPanel = tabPanel;
      if (ui != null && TabPanel == null)
      {
        TabPanel = LoadCurrentTabPanel_(ui, this);
        TabPanel.TabContent.DataContext = this;
      }
      TabPanel.ActiveChanged += OnActiveChanged_;
    }

    protected abstract App.ITabPanel LoadCurrentTabPanel_(FrameworkElement ui, SearchBase<T> searchVmInstance);

    /// <summary>
    /// When the system clock changes, the search runs again and the TimeRange binding is refreshed.
    /// </summary>
    protected virtual async void SystemEvents_TimeChanged(object sender, EventArgs e)
    {
      await RefreshResultsAsync_();
      RaisePropertyChanged_(() => TimeRange);
    }

    private void OnPlayPauseChangedByUser_(bool bPaused, DateTime time)
    {
      OnPlaybackPlayPauseChanged_(bPaused);
    }

    private void OnPlayPauseChanged_(bool bPaused)
    {
      // Clip playback is stopped when the panel pauses in Playback mode while another window is
      // active.
      if (bPaused && PlaybackMode == App.PlaybackMode.Playback && m_clipsPlaybackManager.IsPlaying && (App.GuiManager.Instance.ActiveWindow != TabPanel.ParentViewWindow))
      {
        m_clipsPlaybackManager.Stop();
      }

      // In Static mode, playback that starts while this tab and its window are active is paused
      // straight away.
      if (!bPaused && PlaybackMode == App.PlaybackMode.Static && TabPanel.Active && (App.GuiManager.Instance.ActiveWindow == TabPanel.ParentViewWindow))
      {
        TabPanel.Playback.Pause();
      }
    }

    protected virtual void OnServerInfoListChanged_(IEnumerable<App.IServerInfo> pAddedServers, IEnumerable<App.ServerGid> pRemovedServers)
    {
      if (pAddedServers != null && pAddedServers.Any())
      {
        // Each added server is stored, subscribed to and checked at once, so CanSearch can change
        // immediately.
        foreach (var server in pAddedServers)
        {
          m_servers.Add(server);
          m_guiManager.SystemCatalog.ServerInfoChanged[server.Id] += new App.ServerInfoHandler(OnServerInfoChanged_);
          OnServerInfoChanged_(server);
        }
      }

      if (pRemovedServers != null && pRemovedServers.Any())
      {
        foreach (var server in pRemovedServers)
        {
          // A removed server that is not in the list gives null, which OnServerInfoChanged_
          // ignores. A known one is unsubscribed and removed first, so the check that follows
          // cannot add it back.
          var pRemovedServer = m_servers.FirstOrDefault(s => s.Id == server);
          if (pRemovedServer != null)
          {
            m_guiManager.SystemCatalog.ServerInfoChanged[pRemovedServer.Id] -= new App.ServerInfoHandler(OnServerInfoChanged_);
            m_servers.Remove(pRemovedServer);
          }
          OnServerInfoChanged_(pRemovedServer);
        }
      }
    }

    protected virtual void OnServerInfoChanged_(App.IServerInfo updatedServerInfo)
    {
      if (updatedServerInfo == null)
      {
        return;
      }

      // A known server is replaced by its newer info, which moves it to the end of the list;
      // servers not in the list are not added here.
      var existedServerInfo = m_servers.FirstOrDefault(s => s.Id == updatedServerInfo.Id);
      if (existedServerInfo != null)
      {
        m_servers.Remove(existedServerInfo);
        m_servers.Add(updatedServerInfo);
      }

      // Searching is possible only when the server is authenticated, connected and allows this
      // user to search, as judged by the derived class.
      var canSearchUpdated = updatedServerInfo.IsAuthenticated && updatedServerInfo.IsConnected && UserIsAllowedToSearch_(updatedServerInfo);
      if (CanSearch != canSearchUpdated)
      {
        // Coming back online sets only SearchIsBackFromOffline; CanSearch stays false until the
        // user refreshes. Going offline disables searching and deactivates the devices on the
        // timeline.
        if (!CanSearch && canSearchUpdated)
        {
          SearchIsBackFromOffline = true;
        }
        else
        {
          CanSearch = false;
          RefreshTimeline_(false);
        }
      }
      else
      {
        // When a server is offline again before the user refreshed, the back-online flag is
        // cleared.
        if(SearchIsBackFromOffline && !CanSearch)
        {
          SearchIsBackFromOffline = false;
        }
      }
    }

    protected abstract IEnumerable<App.Gid> FilterDevicesByType_(IEnumerable<App.Gid> gids);

    protected async void OnPlaybackSelectionChangedAsync_(TimeRange? range)
    {
      // Ignored while the user is still dragging the selection.
      if (!TabPanel.Playback.IsSelectionChanging)
      {
        if (range.HasValue)
        {
          // Writes the provider's times directly, not through the StartTime and EndTime setters,
          // so there is no cancellation and the selection is not pushed back. A null range still
          // starts a search using the current times.
          m_searchProvider.StartTime = range.Value.StartTime;
          m_searchProvider.EndTime = range.Value.EndTime;

          RaisePropertyChanged_(() => TimeRange);
        }

        UserModifiedTimelineSelection_();
        await m_searchProvider.StartSearch();
      }
    }

    private async void ModifyDescriptionPopupConfirmedByUser_()
    {
      await ResetSearchAsync();
    }

    private async Task RefreshResultsAsync_()
    {
      await m_searchProvider.StartSearch();
      RaisePropertyChanged_(() => Results);
    }

    private void UpdateUi_()
    {
      RaisePropertyChanged_(() => HasResults);
      UpdateUiElements_();
    }

    protected abstract void UpdateUiElements_();

    private void OnActiveChanged_()
    {
      if (TabPanel != null)
      {
        // Unusual bars are hidden only when the tab is active and its category is AllOthers.
        TabPanel.Playback.ShowUnusualBars = (TabPanel.Category != App.Enums.DataTrackingCategories.AllOthers) || !TabPanel.Active;
        ActiveObjectTracker = (TabPanel.ParentViewWindow == null) ? null : TabPanel.ParentViewWindow.ActiveObjectTracker;
      }

      // Clip playback stops when the tab stops being active.
      if (PlaybackMode == App.PlaybackMode.Playback && m_clipsPlaybackManager.IsPlaying && !TabPanel.Active)
      {
        m_clipsPlaybackManager.Stop();
      }

      // In Viewer, devices may be activated only when every tracked server is authenticated and
      // connected, which is also true when there are no servers. In Analyst, they may always be
      // activated.
      var isSelectedResultActive = (m_guiManager.ApplicationType == App.ApplicationType.Viewer && m_servers.All(s => s.IsAuthenticated && s.IsConnected)) ||
                                    m_guiManager.ApplicationType == App.ApplicationType.Analyst;
      // A pending back-online state blocks activation until the user refreshes.
      RefreshTimeline_(isSelectedResultActive && !SearchIsBackFromOffline);
    }

    private void RefreshTimeline_(bool bCanActivateDevice)
    {
      if (m_searchProvider != null)
      {
        // Each device that has reference results is set once, followed by the device of the
        // selected result.
        var devices = m_searchProvider.ReferenceResults.Select(item => item.DeviceId).Distinct();
        foreach (var device in devices)
        {
          SetActiveIfTabPanelIsActive_(device, bCanActivateDevice);
        }
      }

      if (m_selectedResult != null)
      {
        SetActiveIfTabPanelIsActive_(m_selectedResult.DeviceId, bCanActivateDevice);
      }
    }

    private void SetActiveIfTabPanelIsActive_(App.DeviceGid device, bool isActive)
    {
      if (TabPanel == null || TabPanel.ParentViewWindow == null || TabPanel.ParentViewWindow.ActiveObjectTracker == null)
      {
        return;
      }

      // A device can be active only while the tab itself is active.
      isActive = isActive && TabPanel.Active;
      // The tracker is changed only when the state differs, and the change is wrapped in
      // BeginUpdate and EndUpdate.
      if (TabPanel.ParentViewWindow.ActiveObjectTracker.IsActive(device, App.TrackingType.Device) != isActive)
      {
        TabPanel.ParentViewWindow.ActiveObjectTracker.BeginUpdate();
        TabPanel.ParentViewWindow.ActiveObjectTracker.SetActive(device, App.TrackingType.Device, isActive);
        TabPanel.ParentViewWindow.ActiveObjectTracker.EndUpdate();
      }
    }

    public virtual void Dispose()
    {
      // Repeated calls return at once after the first dispose.
      if (IsDisposed)
        return;

      if (TabPanel != null && TabPanel.HasPlayback)
      {
        TabPanel.Playback.PlayPauseChanged -= OnPlayPauseChanged_;
        TabPanel.Playback.PlayPauseChangedByUser -= OnPlayPauseChangedByUser_;
        TabPanel.Playback.SelectionChanged -= OnPlaybackSelectionChangedAsync_;
        TabPanel.Playback.SetMarkers(null);
      }
      SystemEvents.TimeChanged -= SystemEvents_TimeChanged;

      if (TimeRangePopup != null)
      {
        TimeRangePopup.TimeRangeUpdated -= OnTimeRangeSelectionUpdated_;
      }

      if (DeviceSelectionPopup != null)
      {
        DeviceSelectionPopup.DevicesUpdated -= OnDevicesUpdated_;
        DeviceSelectionPopup.Dispose();
      }

      if (ModifyDescriptionPopup != null)
      {
        ModifyDescriptionPopup.OnPopupConfirmedByUser -= ModifyDescriptionPopupConfirmedByUser_;
      }

      ReferenceImageForInitialSearch?.Dispose();
      m_searchProvider?.Dispose();
      // Removes the per-server handlers and then the cluster list handler, so server events no
      // longer reach this instance. m_guiManager is null after this point.
      foreach (var server in m_servers)
      {
        m_guiManager.SystemCatalog.ServerInfoChanged[server.Id] -= new App.ServerInfoHandler(OnServerInfoChanged_);
      }
      if (m_clusterDevice != null)
      {
        m_guiManager.SystemCatalog.ClusteredServerInfoListChanged[m_clusterDevice.ToClusterGid] -= new App.ServerInfoListHandler(OnServerInfoListChanged_);
        m_clusterDevice = null;
      }
      m_guiManager = null;
      m_isDisposed = true;

      // The tab panel is unsubscribed and disposed last, after everything that uses its playback
      // panel has been detached.
      if (TabPanel != null)
      {
        TabPanel.ActiveChanged -= OnActiveChanged_;
        TabPanel.Dispose();
      }
    }
  }
}
