/*
 * Runs the export panel: it holds a queue of exports, offers commands to add, validate, start,
 * burn, delete and clear them, and keeps the selected export or clip in step with the tab panel's
 * playback timeline. It observes every export in the queue, attaching when exports are added and
 * detaching when they are removed, and reacts to their status, check, clip, device, time and
 * format callbacks. Timeline sync depends on shared state: the m_isPlaybackUpdating flag, and
 * playback handlers that are unsubscribed while the view model itself writes to playback, so the
 * echoed events do not feed back into the clip. TabPanel must be set before any item is selected,
 * because selection reads TabPanel.Active and TabPanel.Playback.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Input;

using EagleClr;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Enums;
using GuiClr.App.Export;
using GuiClr.App.Helpers;
using GuiClr.App.ValidationResults;
using GuiClr.Audit;
using GuiClr.Commands;
using GuiClr.Containers;
using static GuiClr.Controls.DialogManager;
using GuiClr.Search.Thumbnails;
using GuiClr.SavedViews;
using GuiClr.Utils;
using GuiClr.ViewWindow.Alerts;
using GuiClr.ViewWindow.Export;
using GuiClr.ViewWindow.Export.DrawingTool;
using GuiClr.ViewWindow.Export.Factories;
using GuiClr.ViewWindow.Export.Formats;
using GuiClr.ViewWindow.Export.Helpers;
using GuiClr.ViewWindow.Export.Items;
using GuiClr.WpfBase.Dialogs;
using GuiClr.WpfBase.Enums;
using Exception = System.Exception;

namespace GuiClr.ViewWindow.Export
{
  /// <summary>
  /// Acts as the observer registered on each observable export and as a drop target that accepts
  /// exports and clips.
  /// </summary>
  public class ExportViewModel : ProxyBase, IExportObserver, IDisposable, IDragDropContainer
  {
    /// <summary>
    /// Used only to log registry read and write failures while choosing the destination folder.
    /// </summary>
    private static readonly Logger ms_logger = new Logger(
       "GuiClr.ViewWindow.Export.ExportViewModel");

    private readonly IExportFactory m_exportFactory;
    private readonly IExportAlertFactory m_exportAlertFactory;
    /// <summary>
    /// True only while OnPlaybackCurrentTimeChanged_ is writing the clip's time range;
    /// UpdateTimelineSelection_ and the current-time handler return early while it is set, which
    /// stops the clip-to-playback-to-clip loop.
    /// </summary>
    private bool m_isPlaybackUpdating;
    private readonly IRegistryHelper m_registryHelper;
    private IPreviewItem m_selectedItem;

    /// <summary>
    /// The tracker given to the constructor; kept so it can be reattached after ActiveObjectTracker
    /// has been set to null.
    /// </summary>
    private readonly IActiveObjectTracker m_activeObjectTrackerCached;
    /// <summary>
    /// The tracker currently exposed; either the cached one or null, depending on whether the
    /// timeline should be shown.
    /// </summary>
    private IActiveObjectTracker m_currentActiveObjectTracker;

    private readonly GuiManager m_guiManager;
    private readonly IDialogService m_dialogService;
    private readonly IOpenFolderDialog m_openFolderDialog;
    private readonly IExportValidator m_exportValidator;

    public DrawingToolViewModel DrawingToolViewModel { get; }

    /// <summary>
    /// Every optional dependency falls back to a default implementation; exportValidator has no
    /// fallback and throws when null. exportQueue is used at once, so a null queue fails here.
    /// </summary>
    public ExportViewModel(IActiveObjectTracker activeObjectTracker, IExportQueue exportQueue,
      IDialogService dialogService, IExportValidator exportValidator,
      IExportFactory exportFactory = null, IExportAlertFactory exportAlertFactory = null,
      IRegistryHelper registryHelper = null, GuiManager guiManager = null,
      IOpenFolderDialog openFolderDialog = null)
    {
      ExportQueue = exportQueue;
      m_dialogService = dialogService;
      // Subscribed before AttachToExport, so exports already in the queue are attached by that
      // call and later ones by the collection handler.
      ExportQueue.Exports.CollectionChanged += OnExportsCollectionChanged_;
      m_activeObjectTrackerCached = activeObjectTracker;
      ActiveObjectTracker = activeObjectTracker;
      m_exportFactory = exportFactory ?? new ExportFactory();
      m_registryHelper = registryHelper ?? new RegistryHelper("");
      m_exportAlertFactory = exportAlertFactory ?? new ExportAlertFactory();
      m_guiManager = guiManager ?? GuiManager.Instance;
      m_openFolderDialog = openFolderDialog ?? new OpenFolderDialogProxy();
      m_exportValidator = exportValidator ?? throw new ArgumentNullException(nameof(exportValidator));

      DrawingToolViewModel = new DrawingToolViewModel();

      AttachToExport();
    }

    /// <summary>
    /// While the drawing proxy holds any items, the call returns without changing the selection.
    /// For container exports the export's own selected clip becomes SelectedItem and the export is
    /// expanded; otherwise only IsSelected is set.
    /// </summary>
    public void SelectItem(IExport export)
    {
      if (RadDiagramProxy?.Items.Any() == true)
        return;
      SetExportToSelected_(export);
      if (export is IExportContainer)
      {
        SelectedItem = export.SelectedClip;
        export.IsExpanded = true;
      }
    }


    /// <summary>
    /// Each read creates a new command; the command parameter is passed to AddExport_ as the
    /// requested format.
    /// </summary>
    public ICommand AddExportCommand
    {
      get
      {
        return
          new Command(
            null, new ActionWithArgsHandler(AddExport_)
          );
      }
    }

    public ICommand BurnToDiscCommand
    {
      get { return new DelegateCommand(BurnToDisc_, CanBurnToDisc_); }
    }

    public ICommand ClearCompletedCommand
    {
      get { return new DelegateCommand(ClearCompleted_, CanClearCompleted_); }
    }

    public ICommand DeleteCheckedExportsCommand
    {
      get { return new DelegateCommand(DeleteCheckedExports_, CanDelete_); }
    }

    public ICommand ExportCommand
    {
      get { return new DelegateCommand(Export_, CanExport_); }
    }

    public ICommand ShowVideoHistoryCommand
    {
      get { return new DelegateCommand(ShowVideoHistory_, CanShowVideoHistory_); }
    }

    /// <summary>
    /// Arguments that are not ExportFormats values are ignored. Asf is recorded as coming from the
    /// video menu and every other format as coming from the clips menu; the new export is selected
    /// only when the queue returns one.
    /// </summary>
    private async void AddExport_(object type)
    {
      if (!(type is ExportFormats)) return;

      ExportFormats format = (ExportFormats) type;

      ExportEntryPoint entryPoint = ExportEntryPoint.ClipsMenu;
      if (Equals(ExportFormats.Asf, format))
      {
        entryPoint = ExportEntryPoint.VideoMenu;
      }

      var export = await AddExportToQueue_(entryPoint, format);

      if (export != null)
      {
        this.SelectItem(export);
      }
    }

    /// <summary>
    /// The range covers one second from the playback's current time, for example 10:00:00 to
    /// 10:00:01. The selected camera is added only when the selection is a DeviceGid that the
    /// catalog resolves to a camera reporting recorded data; otherwise the export is queued with an
    /// empty device list.
    /// </summary>
    private async Task<IExport> AddExportToQueue_(ExportEntryPoint entryPoint, ExportFormats format)
    {
      TimeRange timeRange = new TimeRange(
        TabPanel.PlaybackDefaults.CurrentTime,
        TabPanel.PlaybackDefaults.CurrentTime.AddSeconds(1));

      if (!(m_guiManager.SelectionManager.SelectedObject is DeviceGid selectedCamera))
      {
        return await ExportQueue.AddAsync(new List<DeviceGid>(), timeRange.StartTime, timeRange.EndTime, entryPoint,
          format);
      }

      IEntityInfo entityInfo = m_guiManager.SystemCatalog.GetEntity(selectedCamera);
      bool entityIsCamera = entityInfo != null && entityInfo.EntityType == EntityInfoType.Camera;
      bool cameraHasDataInTimeRange = entityIsCamera && (entityInfo as IEntityInfoCamera)?.HasRecordedData == true;

      var devices = new List<DeviceGid>();
      if (cameraHasDataInTimeRange)
      {
        devices.Add(selectedCamera);
      }

      return await ExportQueue.AddAsync(devices, timeRange.StartTime, timeRange.EndTime, entryPoint, format);
    }

    /// <summary>
    /// IsBurnableFormatChecked already requires exactly one checked export; both conditions must
    /// hold.
    /// </summary>
    private bool CanBurnToDisc_()
    {
      return IsBurnableFormatChecked && ExportsChecked == 1;
    }

    /// <summary>
    /// Saves format settings for every export in the queue, not only the checked one. Single throws
    /// unless exactly one export is checked, a case CanBurnToDisc_ excludes.
    /// </summary>
    private void BurnToDisc_()
    {
      SaveSettings_(ExportQueue.Exports.ToList());

      var item = ExportQueue.Exports.Single(export => export.IsChecked);

      item.StartDiscBurnExport();
    }

    /// <summary>
    /// Enabled from the export's own Status, while ClearCompleted_ filters on the job proxy's
    /// state.
    /// </summary>
    private bool CanClearCompleted_()
    {
      return ExportQueue.Exports.Any(export => export.Status == ExportItemStatus.Complete);
    }

    private void ClearCompleted_()
    {
      // Copied with ToList because removing items while enumerating the live collection would
      // throw.
      var completedExports = ExportQueue.Exports
        .Where(export => export.ExportJobProxy.Status == ExportJobState.Complete).ToList();

      foreach (var export in completedExports)
      {
        ExportQueue.Remove(export);
      }
    }

    private bool CanShowVideoHistory_()
    {
      return m_guiManager.ApplicationType != ApplicationType.Snapshot;
    }

    private bool CanDelete_()
    {
      return ExportQueue.Exports.Any(item => item.IsChecked);
    }

    /// <summary>
    /// Works on a snapshot for the same reason; when the selected export is deleted, any drawing on
    /// the diagram is cleared first.
    /// </summary>
    private void DeleteCheckedExports_()
    {
      var itemsToDelete = ExportQueue.Exports.Where(item => item.IsChecked).ToList();

      foreach (var item in itemsToDelete)
      {
        if (item == SelectedExport)
        {
          if (RadDiagramProxy?.Items.Any() == true)
          {
            RadDiagramProxy.Clear();
          }
        }

        ExportQueue.Remove(item);
      }
    }

    private void ShowExportAlert_(string title, string msg)
    {
      var exportAlert = m_exportAlertFactory.CreateAlert(title, msg);
      m_guiManager.AlertManager.ShowAlert(exportAlert, Telerik.Windows.Controls.AlertScreenPosition.TopLeft);
    }

    /// <summary>
    /// Only checked exports in the New state are started. Exports that are neither New nor Complete
    /// go to the validator as items with errors. An invalid result shows an alert and stops; a
    /// warning stops unless the user presses OK. After that, settings are saved and the click is
    /// tracked before any export starts.
    /// </summary>
    private void Export_()
    {
      // At this point we will determine which exports we want to export, which we haven't been successful at exporting.
      var itemsToBeExported = ExportQueue.Exports
        .Where(export => export.IsChecked && export.Status == ExportItemStatus.New).ToList();
      var itemsWithDiscErrors = ExportQueue.Exports
        .Where(export => export.Status != ExportItemStatus.New && export.Status != ExportItemStatus.Complete)
        .ToList();

      itemsToBeExported.ForEach(export =>
      {
        // Drawings are copied into each export's parameters before validation, so the validator
        // sees them.
        RadDiagramProxy?.LoadDrawingIntoExportParams(export);
      });

      var validationResult = m_exportValidator.ValidateExports(itemsToBeExported, itemsWithDiscErrors);

      if (validationResult is InvalidResult<string> errResult)
      {
        ShowExportAlert_(errResult.Title, errResult.Message);
        return;
      }

      if (validationResult is WarningResult<string> warning && !m_dialogService.ShowModalMessageBox(
        warning.Message, warning.Title, Buttons.OkCancel,
        Icon.Warning))
      {
        return;
      }

      SaveSettings_(itemsToBeExported);

      DataTrackingExportClicked_(itemsToBeExported);

      string destinationFolder = "";
      // A folder is asked for only when every export writes to disk; otherwise the folder stays
      // empty and each path is just the file name plus extension.
      if (itemsToBeExported.All(export => export.Format is IExportSavedToDisk))
      {
        destinationFolder = ChooseDestinationFolder_();
      }

      // A null folder means the dialog was not confirmed, and nothing is started.
      if (destinationFolder != null)
      {
        itemsToBeExported.ForEach(export =>
        {
          // Folder, legalized name and extension are joined with no separator added, which is why
          // ChooseDestinationFolder_ returns the path with a trailing backslash;
          // GetNextAvailableFilename then picks a name that is not already taken.
          export.StartExport(GetUniqueFilename_(destinationFolder + FileNameOps.LegalizeFileName(export.Name) +
                                                export.Format.Extension));
        });

        // When a clip of a started export was selected, the selection moves up to the export
        // itself.
        if (SelectedItem is IExportClip && itemsToBeExported.Contains(SelectedExport))
        {
          SelectedItem = SelectedExport;
        }
      }
    }

    internal void AddDiagram(IRadDiagramProxy radDiagramProxy)
    {
      RadDiagramProxy = radDiagramProxy;
    }

    /// <summary>
    /// The clicked count covers this batch; each other count covers only exports outside it. For
    /// example, with five exports queued, two clicked and one other complete, itemsClicked is 2 and
    /// itemsSucceeded is 1. Except is deferred and is re-evaluated by each Count.
    /// </summary>
    private void DataTrackingExportClicked_(List<IExport> itemsToBeExported)
    {
      var additionalItems = ExportQueue.Exports.Except(itemsToBeExported);

      // record export information
      Dictionary<string, string> map = new Dictionary<string, string>
      {
        {DataTrackingTags.itemsClicked.ToString(), itemsToBeExported.Count.ToString()},
        {DataTrackingTags.itemsSucceeded.ToString(), additionalItems.Count(export => export.Status == ExportItemStatus.Complete).ToString()},
        {DataTrackingTags.itemsRunning.ToString(), additionalItems.Count(export => export.Status == ExportItemStatus.Running).ToString()},
        {DataTrackingTags.itemsCancelled.ToString(), additionalItems.Count(export => export.Status == ExportItemStatus.Canceled).ToString()},
        {DataTrackingTags.itemsWaiting.ToString(), additionalItems.Count(export => export.Status == ExportItemStatus.New).ToString()},
        {DataTrackingTags.itemsFailed.ToString(), additionalItems.Count(export => export.Status == ExportItemStatus.Failed).ToString()}
      };
      m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.ExportExportClicked, map);
    }

    private bool CanExport_()
    {
      return ExportQueue.Exports.Any(export => export.IsChecked);
    }

    /// <summary>
    /// ShowModal blocks until the window closes, and only then is the panel disposed.
    /// </summary>
    private void ShowVideoHistory_()
    {
      EventVideoViewerPanel panel = new EventVideoViewerPanel(m_guiManager);
      m_dialogService.ShowModal(panel, EagleClr.Localization.GetString("EventVideoHistoryWindowTitle"));

      panel.Dispose();
    }

    public bool SelectedExportIsImageFormat
    {
      get { return SelectedExport?.Format is IImageFormat; }
    }

    /// <summary>
    /// Tri-state for the header checkbox: false when nothing is checked, null when fewer exports
    /// are checked than have not started, otherwise true. For example, with three not-started
    /// exports, one checked gives null and three checked give true.
    /// </summary>
    public bool? IsCheckAll
    {
      get
      {
        if (ExportsChecked == 0)
        {
          return false;
        }

        int notStartedExportsCount =
          ExportQueue.Exports.Where(export =>
            export.ExportJobProxy.Status == ExportJobState.NotStarted).ToList().Count;

        if (ExportsChecked < notStartedExportsCount)
        {
          return null;
        }

        return true;
      }

      set
      {
        // A null value unchecks, just as false does; only exports whose job has not started are
        // changed.
        UpdateExportsCheckState_(value);
        RaisePropertyChanged_(() => IsCheckAll);
      }
    }

    public IActiveObjectTracker ActiveObjectTracker
    {
      get { return m_currentActiveObjectTracker; }
      private set { SetValue_(ref m_currentActiveObjectTracker, value, () => ActiveObjectTracker); }
    }

    public IExportQueue ExportQueue { get; private set; }

    /// <summary>
    /// Counted over the whole queue on every read, with nothing cached.
    /// </summary>
    public int ExportsChecked
    {
      get { return ExportQueue.Exports.Count(export => export.IsChecked); }
    }

    public bool IsBurnableFormatChecked
    {
      get
      {
        // Single cannot throw here because the count was just checked to be 1.
        return ExportsChecked == 1 &&
               ExportQueue.Exports.Single(export => export.IsChecked).Format is IVideoFormat;
      }
    }

    public bool SelectedClipHasClipInfo
    {
      get { return SelectedItem is IExportClip || SelectedItem is ISingleClipExport; }
    }

    public bool SelectedClipHasEditableFormatInfo
    {
      get
      {
        return SelectedItem is MultiClipExport ||
               SelectedExport?.Format is IAudioFormat ||
               SelectedExport?.Format is IDocumentFormat ||
               SelectedExport?.Format is IImageFormat ||
               Equals(ExportFormats.Avi, SelectedExport?.Format?.FormatEnum);
      }
    }

    /// <summary>
    /// Any non-null value is expected to be an IExport or IExportClip, since the steps below
    /// dereference SelectedExport.
    /// </summary>
    public IPreviewItem SelectedItem
    {
      get { return m_selectedItem; }
      set
      {
        // Setting the same instance again returns before any of the side effects below.
        if (ReferenceEquals(m_selectedItem, value))
        {
          return;
        }

        SetValue_(ref m_selectedItem, value, () => SelectedItem);

        // Order matters: the clip is pushed into its parent export, a default clip is chosen if
        // there is none, the tracker is refreshed, and only then is the timeline set from the
        // resulting SelectedClip.
        SyncSelectedClipWithParentExportClip_();
        SelectsExportDefaultClip_();

        RefreshActiveObjectTracker_();

        var timelineRange = UpdateTimelineSelection_(SelectedClip);
        SetCurrentTimeSelection_(timelineRange);

        RaisePropertyChanged_(nameof(SelectedClipHasClipInfo));
        RaisePropertyChanged_(nameof(SelectedClipHasEditableFormatInfo));
        RaisePropertyChanged_(nameof(SelectedExport));
        RaisePropertyChanged_(nameof(SelectedClip));
        RaisePropertyChanged_(nameof(ShowMultiDevicePreview));
        RaisePropertyChanged_(nameof(SelectedExportIsImageFormat));
        SelectedExport?.Format?.RefreshFormatOptions();
      }
    }

    public bool ShowMultiDevicePreview
    {
      get { return SelectedExport?.Format?.ShowMultiDevicePreview == true; }
    }

    /// <summary>
    /// The tracker is exposed only while ShouldShowTimeline_ holds and is set to null otherwise.
    /// </summary>
    private void RefreshActiveObjectTracker_()
    {
      if (!ShouldShowTimeline_())
      {
        DetachActiveObjectTracker_();
        return;
      }

      AttachActiveObjectTracker_();
    }

    /// <summary>
    /// A selected clip resolves to its parent export; any other item gives null.
    /// </summary>
    public IExport SelectedExport
    {
      get
      {
        if (SelectedItem is IExport export)
        {
          return export;
        }

        if (SelectedItem is IExportClip clip)
        {
          return clip.Export;
        }

        return null;
      }
    }

    /// <summary>
    /// A selected export resolves to its own selected clip, which may be null.
    /// </summary>
    public IExportClip SelectedClip
    {
      get
      {
        if (SelectedItem is IExport itemSelectedItem)
        {
          return itemSelectedItem.SelectedClip;
        }
        if (SelectedItem is IExportClip clip)
        {
          return clip;
        }

        return null;
      }
    }

    public ITabPanel TabPanel { get; set; }

    public IRadDiagramProxy RadDiagramProxy { get; private set; }

    #region IDisposable


    /// <summary>
    /// The playback handlers are removed before TabPanel is cleared, and DetachFromExport runs
    /// while ExportQueue is still set because it enumerates the queue. The factory is disposed
    /// last.
    /// </summary>
    public void Dispose()
    {
      if (TabPanel != null)
      {
        TabPanel.Playback.SelectionChanged -= OnPlaybackSelectionChanged_;
        TabPanel.Playback.CurrentTimeChanged -= OnPlaybackCurrentTimeChanged_;
        TabPanel = null;
      }

      DetachFromExport();
      ActiveObjectTracker = null;

      if (ExportQueue != null)
      {
        ExportQueue.Exports.CollectionChanged -= OnExportsCollectionChanged_;
        ExportQueue = null;
      }

      m_exportFactory.Dispose();
    }

    #endregion


    /// <summary>
    /// Makes sure an export that has just been selected has a clip to show on the timeline.
    /// </summary>
    private void SelectsExportDefaultClip_()
    {
      if (m_selectedItem != null && SelectedExport.SelectedClip == null)
      {
        SelectedExport.SelectDefaultClip();
      }
    }

    /// <summary>
    /// Keeps the parent export's SelectedClip equal to the clip chosen in the list.
    /// </summary>
    private void SyncSelectedClipWithParentExportClip_()
    {
      if (m_selectedItem is IExportClip clip)
      {
        SelectedExport.SelectedClip = clip;
      }
    }

    #region Active Object Tracker

    private void AttachActiveObjectTracker_()
    {
      ActiveObjectTracker = m_activeObjectTrackerCached;
    }

    private void DetachActiveObjectTracker_()
    {
      ActiveObjectTracker = null;
    }

    private bool ShouldShowTimeline_()
    {
      // Requires TabPanel to be non-null whenever an item is selected; the timeline is shown only
      // for exports that have not run yet and only while the tab is active.
      return m_selectedItem != null && SelectedExport.Status == ExportItemStatus.New && TabPanel.Active;
    }

    #endregion


    #region IExportObserver

    /// <summary>
    /// Errors are refreshed on every export, not only the one that changed. On completion the
    /// drawing is cleared, the pixel array is released for image formats, and the export is moved
    /// to the done list; a return to New brings back the tracker.
    /// </summary>
    public void ExportStatusChanged(IExport export)
    {
      RefreshExportErrors();

      if (export.Status == ExportItemStatus.Complete)
      {
        RadDiagramProxy?.Clear();
        if (export is IImageFormat imageFormat)
        {
          imageFormat.PixelArray = null;
        }

        ExportQueue.MoveExportToDone(export);
      }
      else if (export.Status == ExportItemStatus.New)
      {
        RefreshActiveObjectTracker_();
      }
    }

    #endregion

    #region Filepath Methods

    /// <summary>
    /// The initial folder comes from the registry, with the desktop as the fallback when the value
    /// is missing or cannot be read. Returns the chosen path with a trailing backslash, or null
    /// when the dialog is not confirmed.
    /// </summary>
    private string ChooseDestinationFolder_()
    {
      string fallbackPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
      try
      {
        m_openFolderDialog.InitialDirectory =
          m_registryHelper.GetRegistryValue(m_registryHelper.LastExportImportPath, fallbackPath);
      }
      catch (Exception e)
      {
        ms_logger.Warning("Could not get last export import path from registry: {0}. Setting initial directory to default path",
          e.Message);
        m_openFolderDialog.InitialDirectory = fallbackPath;
      }

      m_openFolderDialog.Header = EagleClr.Localization.GetString("ExportSaveFileDialogTitle");
      m_openFolderDialog.RestoreDirectory = true;
      bool? result = m_openFolderDialog.ShowDialog();

      if (result == true)
      {
        var pathAddBackslash = FileNameOps.PathAddBackslash(m_openFolderDialog.FileName);
        try
        {
          // A failure to save the path is only logged; the chosen folder is still returned.
          m_registryHelper.SetRegistryValue(m_registryHelper.LastExportImportPath, pathAddBackslash);
        }
        catch (Exception e)
        {
          ms_logger.Warning("Could not set last export import path from registry: {0}", e.Message);
        }

        return pathAddBackslash;
      }

      return null;
    }

    /// <summary>
    /// Only exports whose job has not started are touched, which matches the not-started count used
    /// by IsCheckAll.
    /// </summary>
    private void UpdateExportsCheckState_(bool? state)
    {
      var exportsWithCheckboxes = ExportQueue.Exports
        .Where(export => export.ExportJobProxy.Status == ExportJobState.NotStarted).ToList();

      foreach (IExport export in exportsWithCheckboxes)
      {
        if (state.HasValue)
        {
          export.IsChecked = state.Value;
        }
        else
        {
          export.IsChecked = false;
        }
      }
    }

    #endregion


    #region Playback

    /// <summary>
    /// Applies only to document formats. The clip is moved to start at the new time: it keeps its
    /// duration when it has one, otherwise it gets half the visible playback span, for example five
    /// minutes for a ten-minute view.
    /// </summary>
    private void OnPlaybackCurrentTimeChanged_(DateTime time)
    {
      if (m_isPlaybackUpdating || SelectedClip == null || !(SelectedExport.Format is IDocumentFormat))
      {
        return;
      }

      // The flag stays set while TimeRange is assigned, so the clip-time callback does not push
      // the range back into playback.
      m_isPlaybackUpdating = true;

      SelectedClip.TimeRange = SelectedClip.TimeRange.HasDuration
        ? new TimeRange(time, time + SelectedClip.TimeRange.Duration)
        : new TimeRange(time, time + TimeSpan.FromSeconds(TabPanel.Playback.View.Duration.TotalSeconds / 2));

      m_isPlaybackUpdating = false;
    }

    /// <summary>
    /// A playback selection is copied directly into the selected clip; a cleared selection (null)
    /// is ignored.
    /// </summary>
    private void OnPlaybackSelectionChanged_(TimeRange? range)
    {
      if (!range.HasValue || SelectedClip == null)
      {
        return;
      }
      SelectedClip.TimeRange = range.Value;
    }

    #endregion

    #region IExportObservable

    /// <summary>
    /// Only Add and Remove are handled. The RemoveAt and Insert pair in ExportClipFormatChanged
    /// therefore detaches the old export and attaches the new one.
    /// </summary>
    private void OnExportsCollectionChanged_(object sender, NotifyCollectionChangedEventArgs e)
    {
      if (e.Action == NotifyCollectionChangedAction.Add)
      {
        if (e.NewItems == null)
          return;

        foreach (var newItem in e.NewItems.OfType<IExport>())
        {
          if (newItem is IExportObservable observer)
          {
            observer.Attach(this);
          }
        }

        RaisePropertyChanged_(() => IsCheckAll);
      }

      if (e.Action == NotifyCollectionChangedAction.Remove)
      {
        if (e.OldItems == null)
          return;

        foreach (var oldItem in e.OldItems.OfType<IExport>())
        {
          if (oldItem is IExportObservable observer)
          {
            observer.Detach(this);
          }
        }

        RaisePropertyChanged_(() => IsCheckAll);
      }
    }

    #endregion

    #region IExportClipObserver

    private void OnSelectedClipDeviceChange_()
    {
      SelectedExport.Format?.OnDeviceSelectionChanged();
    }

    private void OnSelectedClipTimeRangeChange_()
    {
      UpdateTimelineSelection_(SelectedClip);
    }

    /// <summary>
    /// Reattaches the tracker whenever the task clip changes, then moves the timeline and current
    /// time to the new clip.
    /// </summary>
    private void OnSelectedTaskClipChanged_()
    {
      AttachActiveObjectTracker_();

      var timelineRange = UpdateTimelineSelection_(SelectedClip);
      SetCurrentTimeSelection_(timelineRange);

      RaisePropertyChanged_(() => SelectedItem);
    }

    #endregion

    #region Private Helper Methods

    /// <summary>
    /// Each export's format persists its own settings.
    /// </summary>
    private void SaveSettings_(List<IExport> itemsToBeExported)
    {
      foreach (IExport export in itemsToBeExported)
      {
        export.Format.Save();
      }
    }

    private string GetUniqueFilename_(string path)
    {
      return FileNameOps.GetNextAvailableFilename(path);
    }

    /// <summary>
    /// Returns an empty range without touching playback when the guard flag is set or there is no
    /// clip. Otherwise the range that was applied is returned, so the caller can center the current
    /// time on it.
    /// </summary>
    private TimeRange UpdateTimelineSelection_(IExportClip clip)
    {
      if (m_isPlaybackUpdating || clip == null)
      {
        return new TimeRange();
      }

      // Handlers are removed while the selection is set, so that playback echoing the change does
      // not write the range back into the clip.
      TabPanel.Playback.SelectionChanged -= OnPlaybackSelectionChanged_;
      TabPanel.Playback.CurrentTimeChanged -= OnPlaybackCurrentTimeChanged_;

      var range = clip.TimeRange;
      // Clips without a usable duration get their end time moved by one second
      if (!range.HasDuration || range.StartTime == DateTime.MinValue || range.EndTime == DateTime.MinValue)
      {
        // A range with no duration or a minimum-value bound gets its end moved by one second; for
        // example, 10:00:00 to 10:00:00 becomes 10:00:00 to 10:00:01.
        var start = range.StartTime;
        var end = range.EndTime.AddSeconds(1);
        range = new TimeRange(start, end);
      }

      // An empty range clears the playback selection instead of setting one.
      if (range.IsEmpty)
      {
        TabPanel.Playback.Selection = new TimeRange();
      }
      else
      {
        TabPanel.Playback.SetSelection(range);
      }

      TabPanel.Playback.SelectionChanged += OnPlaybackSelectionChanged_;
      TabPanel.Playback.CurrentTimeChanged += OnPlaybackCurrentTimeChanged_;

      return range;
    }

    /// <summary>
    /// Empty or zero-length ranges leave the current time alone.
    /// </summary>
    private void SetCurrentTimeSelection_(TimeRange range)
    {
      if (range.IsEmpty || !range.HasDuration)
        return;

      // The current-time handler is off during the move; otherwise moving the playhead would shift
      // the clip to the new time.
      TabPanel.Playback.CurrentTimeChanged -= OnPlaybackCurrentTimeChanged_;

      TabPanel.Playback.SetCurrentTime(range.StartTime, SetTimeType.MoveToCenter);

      TabPanel.Playback.CurrentTimeChanged += OnPlaybackCurrentTimeChanged_;
    }

    private void SetExportToSelected_(IExport export)
    {
      if (export != null)
      {
        export.IsSelected = true;
      }
    }

    #endregion

    #region Attach/Detach

    /// <summary>
    /// Iterates a copy of the queue, so attaching cannot disturb the enumeration.
    /// </summary>
    public void AttachToExport()
    {
      foreach (var export in ExportQueue.Exports.ToList())
      {
        if (export is IExportObservable observer)
          observer.Attach(this);
      }
    }

    public void DetachFromExport()
    {
      foreach (var export in ExportQueue.Exports.ToList())
      {
        if (export is IExportObservable observer)
          observer.Detach(this);
      }
    }

    public void RefreshExportErrors()
    {
      foreach (IExport export in ExportQueue.Exports)
      {
        export.RefreshErrors();
      }
    }

    /// <summary>
    /// Called by an export when its check box changes; every property that depends on the check
    /// count is raised again.
    /// </summary>
    public void ExportCheckedChanged()
    {
      RaisePropertyChanged_(() => ExportsChecked);
      RaisePropertyChanged_(() => IsCheckAll);
      RaisePropertyChanged_(() => IsBurnableFormatChecked);
    }

    public void ExportClipChanged()
    {
      OnSelectedTaskClipChanged_();
    }

    public void ExportClipDevicesUpdated()
    {
      OnSelectedClipDeviceChange_();
    }

    /// <summary>
    /// The export is rebuilt when a single-clip export has a video format (from its selected clip's
    /// devices and time range) or when a multi-clip export has a non-video format (from all its
    /// clips). The ROI, name and a copy of the starred results carry over, and the new export takes
    /// the old index, or is appended if the old one is not in the queue.
    /// </summary>
    public void ExportClipFormatChanged(IExport export)
    {
      int index = ExportQueue.Exports.IndexOf(export);

      IExport newExport = null;

      if (export is ISingleClipExport clipExport && export.Format is IVideoFormat)
      {
        newExport = m_exportFactory.Create(export.Format.FormatEnum, clipExport.SelectedClip.Devices, 
          clipExport.SelectedClip.TimeRange, ExportEntryPoint.VideoMenu);
      }
      else if (export is IMultiClipExport multiClipExport && !(export.Format is IVideoFormat))
      {
        newExport = m_exportFactory.Create(export.Format.FormatEnum, multiClipExport.Clips);
      }

      if (newExport != null)
      {
        newExport.InputRoi = export.InputRoi;
        newExport.Name = export.Name;
        if (export is ExportBase oldExportBase)
        {
          if (newExport is ExportBase newExportBase)
          {
            newExportBase.StarredResults = oldExportBase.StarredResults?.ToList();
          }
        }

        if (index >= 0)
        {
          ExportQueue.Exports.RemoveAt(index);
          ExportQueue.Exports.Insert(index, newExport);
        }
        else
        {
          ExportQueue.Exports.Add(newExport);
        }

        // The old export is disposed only after it has left the queue, and the new one becomes the
        // selection.
        export.Dispose();
        SetExportToSelected_(newExport);
        SelectedItem = newExport;
      }

      if (SelectedExport?.Format != null)
      {
        // The drawing toggle stays visible only for image formats whose previous format options
        // also allowed it.
        SelectedExport.Format.PreviewOptions.ShouldShowDrawingToggle = SelectedExportIsImageFormat && export.Format.PreviewOptions.ShouldShowDrawingToggle;
      }
      SelectedExport?.Format?.RefreshFormatOptions();
      RaisePropertyChanged_(() => IsBurnableFormatChecked);
      RaisePropertyChanged_(() => ShowMultiDevicePreview);
    }

    public void ExportClipTimeUpdated()
    {
      OnSelectedClipTimeRangeChange_();
    }

    #endregion

    #region Drag and Drop

    public bool CanDrop(object draggedItem)
    {
      // Exports are accepted only before their job starts; clips are always accepted.
      return (draggedItem is IExport export && export.ExportJobProxy.Status == ExportJobState.NotStarted) ||
             draggedItem is IExportClip;
    }

    /// <summary>
    /// A rejected item sets the abort flag. A single-clip video export is rebuilt in place, and a
    /// clip produces a new export with its export's format, devices and range appended to the
    /// queue. Other accepted exports return false without aborting.
    /// </summary>
    public bool TryAddFromDragAndDrop(object item, out bool shouldAbortDragAndDrop)
    {
      shouldAbortDragAndDrop = false;

      if (!CanDrop(item))
      {
        shouldAbortDragAndDrop = true;
        return false;
      }

      if (item is ISingleClipExport singleClipExport && singleClipExport.Format is IVideoFormat)
      {
        ExportClipFormatChanged(singleClipExport);
        return true;
      }

      if (item is IExportClip clip)
      {
        IExport newExport = m_exportFactory.Create(clip.Export.Format.FormatEnum, clip.Devices, clip.TimeRange,
          ExportEntryPoint.VideoMenu);
        ExportQueue.Exports.Add(newExport);
        return true;
      }

      return false;
    }

    #endregion
  }
}
