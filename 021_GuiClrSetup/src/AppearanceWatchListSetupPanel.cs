/*
 * Mirrors server-side face watch lists, face enrollments and alarm configurations into an editable
 * panel, and sends the user's edits back. Two directory views feed it: one covers the watch list
 * tree (watch lists and faces) and the other the alarm tree. Each change or deletion is handled on
 * a task-service thread, where it is deserialized and validated, and is then applied to
 * WatchLists, Faces and FaceAlarms on the dispatcher at Background priority. Watch list and face
 * objects raise events back into the panel for pending changes, moves, additions and alarm link
 * toggles. Edits go out as FaceWatchListManager requests, whose callbacks show alerts and clear
 * the pending flags; alarm link edits are written straight into the alarm view and committed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using AlarmGid = GuiClr.App.AlarmGid;
using ClusterGid = GuiClr.App.ClusterGid;
using ClusterInfo = GuiClr.App.ClusterInfo;
using Command = GuiClr.Command;
using DateTimeOps = EagleClr.DateTimeOps;
using Error = EagleClr.Error;
using ErrorUtil = EagleClr.ErrorUtil;
using FaceGid = GuiClr.App.FaceGid;
using FrameworkElement = System.Windows.FrameworkElement;
using Gid = GuiClr.App.Gid;
using GuiManager = GuiClr.App.GuiManager;
using IAddWatchListOptions = GuiClr.App.IAddWatchListOptions;
using IAlarmInfo = GuiClr.App.IAlarmInfo;
using IAppearanceWatchList = GuiClr.Directory.IAppearanceWatchList;
using IDialogService = GuiClr.App.IDialogService;
using IdentityFace = GuiClr.App.IdentityFace;
using IdentityWatchList = GuiClr.App.IdentityWatchList;
using IdentityWatchListGid = GuiClr.App.IdentityWatchListGid;
using IDispatcherService = GuiClr.Controls.IDispatcherService;
using IDirectoryView = GuiClr.Directory.IDirectoryView;
using IFaceEnrollment = GuiClr.Directory.IFaceEnrollment;
using IReadOnlyDirectoryView = GuiClr.App.IReadOnlyDirectoryView;
using ITaskService = GuiClr.App.ITaskService;
using IZoomActions = GuiClr.App.IZoomActions;
using Keyboard = System.Windows.Input.Keyboard;
using Localization = EagleClr.Localization;
using MemoryStream = System.IO.MemoryStream;
using Path = System.IO.Path;
using PBRuleParamType = Pb.CmnSys.Rules.RuleParamType;
using PBRuleTriggerType = Pb.CmnSys.Rules.RuleTriggerType;
using ProtoBufAlarmConfig = GuiClr.Directory.ProtoBufAlarmConfig;
using ProtoBufIdentityFace = GuiClr.Directory.ProtoBufIdentityFace;
using ProtoBufIdentityWatchList = GuiClr.Directory.ProtoBufIdentityWatchList;
using ProtoBufTimeConversion = GuiClr.Directory.ProtoBufTimeConversion;
using SerializationContext = GuiClr.App.SerializationContext;
using Uuid = EagleClr.Uuid;
using DataTrackingActions = GuiClr.WpfBase.Enums.DataTrackingActions;
using DataTrackingTags = GuiClr.WpfBase.Enums.DataTrackingTags;

namespace GuiClr.Setup {

  public class AppearanceWatchListSetupPanel : AppearanceWatchListSetupPanelBase {

    #region Constructors

    public AppearanceWatchListSetupPanel(ClusterGid clusterGid, IDialogService dialogService,
        IReadOnlyDirectoryView directoryView, IDirectoryView alarmsDirectoryView,
        IDispatcherService dispatcherService, FrameworkElement tabContent, ITaskService taskService,
        IWatchListImageService watchListImageService, GuiManager guiManager = null,
        IZoomActions zoomModeActions = null)
        : base(clusterGid, tabContent, dialogService, dispatcherService, guiManager, zoomModeActions) {
      m_directoryView = directoryView;
      m_directoryView.ValueChanged += OnValueChanged_;
      m_directoryView.ValueDeleted += OnValueDeleted_;
      m_directoryView.Open(new[] { k_watchListBasePath + "/*" }, OnViewOpened_);

      m_alarmsDirectoryView = alarmsDirectoryView;
      m_alarmsDirectoryView.ValueChanged += OnValueChanged_;
      m_alarmsDirectoryView.Open(new[] { k_alarmsPath + "/*" }, OnViewOpened_);

      // A null task service or image service throws ArgumentNullException; every change handler
      // needs the task service, and each new watch list or face object needs the image service.
      m_taskService = taskService ?? throw new ArgumentNullException("taskService");
      m_watchListImageService = watchListImageService ?? throw new ArgumentNullException("watchListImageService");

      // Handle active cluster changed
      m_guiManager.SystemCatalog.AuthenticatedClustersChanged += OnAuthenticatedClustersChanged_;
      // AlarmInfosChanged is routed to OnAlarmRemoved_, which acts only on the removed alarm gids
      // of each notification.
      m_guiManager.SystemCatalog.AlarmInfosChanged += OnAlarmRemoved_;
    }

    #endregion

    #region Destructors

    /// <summary>
    /// The base class is disposed first. Then every event the constructor hooked is unhooked and
    /// both directory views are disposed, so no further view or catalog callback reaches this
    /// panel. Setting Faces to null drops this panel's reference to the shared face dictionary.
    /// </summary>
    protected override void Dispose(bool bDisposing) {
      base.Dispose(bDisposing);

      if (bDisposing) {
        if (Faces != null)
          Faces = null;

        if (m_directoryView != null) {
          m_directoryView.ValueChanged -= OnValueChanged_;
          m_directoryView.ValueDeleted -= OnValueDeleted_;

          m_directoryView.Dispose();
        }

        if (m_alarmsDirectoryView != null) {
          m_alarmsDirectoryView.ValueChanged -= OnValueChanged_;

          m_alarmsDirectoryView.Dispose();
        }

        m_guiManager.SystemCatalog.AuthenticatedClustersChanged -= OnAuthenticatedClustersChanged_;
        m_guiManager.SystemCatalog.AlarmInfosChanged -= OnAlarmRemoved_;
      }
    }

    #endregion

    #region Commands

    /// <summary>
    /// Each read of the property builds a new Command bound to AddWatchList_.
    /// </summary>
    public ICommand AddWatchListCommand =>
      new Command(null, AddWatchList_);

    #endregion

    #region Properties

    /// <summary>
    /// Becomes true once OnChangesPending_ has set either flag. The flags return to false only in
    /// the success branches of the modify and move callbacks.
    /// </summary>
    protected override bool ChangesPending => (m_changesPendingFace || m_changesPendingWatchList);
    /// <summary>
    /// Hides the base Faces with a dictionary of every loaded face enrollment, keyed by face gid.
    /// The face branch of HandleChangedValues_ fills it, and each new watch list receives this same
    /// instance through LinkFaces.
    /// </summary>
    new public Dictionary<Gid, IFaceEnrollment> Faces {
      get; set;
    } = new Dictionary<Gid, IFaceEnrollment>();
    /// <summary>
    /// Caches alarm configurations that have a recognition-to-face-watch-list trigger, keyed by
    /// alarm gid. HandleChangedValues_ adds entries, OnUpdateAlarmRequested_ edits them in place,
    /// and OnAlarmRemoved_ removes them.
    /// </summary>
    public Dictionary<AlarmGid, ProtoBufAlarmConfig> FaceAlarms = new Dictionary<AlarmGid, ProtoBufAlarmConfig>();

    #endregion

    #region Protected methods

    /// <summary>
    /// Moves deletion handling off the caller's thread. Exceptions are swallowed, and their stack
    /// trace is logged unless the panel is disposing. bIsLastValue is not used.
    /// </summary>
    protected override void OnValueDeleted_(string path, bool bIsLastValue) {
      m_taskService.Run(() => {
        try {
          HandleDeletedValues_(path);
        }
        catch (Exception exception) {
          if (!m_isDisposing)
            ms_logger.Error(exception.StackTrace);
        }
      });
    }

    /// <summary>
    /// A path that maps to a known watch list removes that list. Any other path is treated as a
    /// face whose gid is the last path segment; for example, ".../Faces/abc" gives face gid "abc".
    /// Event handlers are detached before removal so the removed object can no longer call into the
    /// panel.
    /// </summary>
    protected override void HandleDeletedValues_(string path) {
      ms_logger.Debug("Handling deletion for path {0}", path);

      // Update UI in the context of the Dispatcher
      m_dispatcherService.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, () => {
        // Checked again on the dispatcher because the token may have been cancelled between
        // queuing and running this delegate.
        if (m_directoryCancellationTokenSource.IsCancellationRequested)
          return;

        var watchList = GetWatchListFromPath_(path);
        if (watchList != null) {
          watchList.ChangesPending -= OnChangesPending_;
          watchList.AddRequested -= AddWatches_;
          watchList.UpdateAlarmRequested -= OnUpdateAlarmRequested_;

          WatchLists.Remove(watchList);

          // If nothing is selected after the removal, the first remaining list is selected, or
          // null when none remain.
          if (SelectedWatchList == null)
            SelectedWatchList = WatchLists.FirstOrDefault();
        } else {
          var faceGid = GetFaceGidFromPath_(path);

          if (faceGid != null) {
            // A face gid that is not in Faces is ignored.
            Faces.TryGetValue(faceGid, out var face);

            if (face != null) {
              face.ChangesPending -= OnChangesPending_;
              face.MoveRequested -= OnMoveRequested_;

              Faces.Remove(faceGid);
            }
          }
        }
      });
    }

    /// <summary>
    /// Uses the same threading and error handling as OnValueDeleted_, except that only the
    /// exception message is logged.
    /// </summary>
    protected override void OnValueChanged_(string path, Iotas.Iota value, bool bIsLastValue) {
      m_taskService.Run(() => {
        try {
          HandleChangedValues_(path, value);
        }
        catch (Exception exception) {
          if (!m_isDisposing)
            ms_logger.Error(exception.Message);
        }
      });
    }

    /// <summary>
    /// Runs on a task-service thread. Deserialization and validation happen here, while every
    /// change to WatchLists, Faces or FaceAlarms is queued to the dispatcher. Values that are not
    /// IotaExtended are ignored.
    /// </summary>
    protected override void HandleChangedValues_(string path, Iotas.Iota value) {
      if (m_directoryCancellationTokenSource.IsCancellationRequested)
        return;

      if (!(value is Iotas.IotaExtended protoBufferValue))
        return;

      // Branches on substring matches tested in this order: watch lists, then faces, then alarms.
      // A path containing more than one of these strings is handled by the first match only.
      if (path.Contains(k_watchListsPath)) {
        var protoBufWatchList = App.Serializer.Deserialize<ProtoBufIdentityWatchList>(protoBufferValue.Value,
            new SerializationContext(ClusterGid));

        // A value that fails validation, or that arrives while WatchLists is null, shows a
        // loading-failed message box and is dropped.
        if (!IsWatchListValid_(protoBufWatchList) || WatchLists == null) {
          m_dialogService.ShowModalMessageBox(Localization.GetString("SetupPageLoadingFailedText"),
              Localization.GetString("MainWindowTitle"), Controls.DialogManager.Buttons.Ok, Controls.DialogManager.Icon.Error);
          return;
        }

        // Update UI in the context of the Dispatcher
        m_dispatcherService.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, () => {
          if (m_directoryCancellationTokenSource.IsCancellationRequested)
            return;

          IAppearanceWatchList updatedWatchList = null;

          // An index of -1 means no loaded list has this gid, so the value is a new watch list;
          // otherwise it updates the entry at that index.
          var watchListIndex = GetWatchListIndexFromGid_(protoBufWatchList.Gid);

          // New watch list added
          if (watchListIndex == -1) {
            var watchList = new AppearanceWatchList(m_directoryCancellationTokenSource.Token,
                ClusterGid, m_guiManager, m_dialogService, m_dispatcherService, m_watchListImageService,
                ConfidenceOptions, protoBufWatchList, false);

            // A blank or whitespace-only name is replaced by the localized default watch list
            // name.
            if (string.IsNullOrWhiteSpace(watchList.Name))
              watchList.Name = Localization.GetString("AppearanceWatchListsSetupPanelDefaultWatchListName");

            // Gives the new list the panel's shared Faces dictionary, then subscribes to its
            // pending-change, add and alarm-link events; HandleDeletedValues_ detaches the same
            // three.
            watchList.LinkFaces(Faces);
            watchList.ChangesPending += OnChangesPending_;
            watchList.AddRequested += AddWatches_;
            watchList.UpdateAlarmRequested += OnUpdateAlarmRequested_;

            // Restores alarm link state for the new list from every cached face alarm. Matching
            // triggers are projected to their first parameter carrying a watch list list, and only
            // the first trigger's result is read. A null result or null gid list skips that alarm;
            // otherwise the list is marked linked exactly when its gid appears in the gids.
            foreach (var faceAlarm in FaceAlarms.Values) {
              var faceWatchListTempParam = faceAlarm.Triggers.Where(trigger => trigger.TriggerType == PBRuleTriggerType.TriggerRecognitionToFaceWatchList)
                      .Select(trigger => trigger.Parameters.Where(param => param.RuleParamFaceWatchListList != null).FirstOrDefault());

              if (faceWatchListTempParam != null) {
                var watchListGids = faceWatchListTempParam.FirstOrDefault()?.RuleParamFaceWatchListList?.WatchListGids;

                if (watchListGids != null)
                  watchList.UpdateAlarm(new AlarmConfig(ClusterGid, faceAlarm.AlarmId, faceAlarm.Name,
                          watchListGids.Contains(watchList.Gid as App.IdentityWatchListGid), null));
              }
            }
            // Inserts through SortAdd_, as the update branch below also does.
            SortAdd_(watchList);
          } else {
            // Collects faces whose gids are in the incoming data but not in the existing list,
            // skipping gids with no loaded enrollment. For example, incoming {A,B,C} against
            // existing {A}, with only B loaded, gives [B].
            var addedFaces = new List<IFaceEnrollment>();

            // Faces newly added to the existing watch list
            if (protoBufWatchList.FaceGids != null) {
              foreach (var faceGid in protoBufWatchList.FaceGids) {
                if (!WatchLists[watchListIndex].FaceGids.Contains(faceGid)) {
                  Faces.TryGetValue(faceGid, out var face);

                  if (face != null)
                    addedFaces.Add(face);
                }
              }
            }

            updatedWatchList = WatchLists[watchListIndex];

            // The entry is removed before Update and re-added through SortAdd_ afterwards, so its
            // place is recomputed from the updated data.
            WatchLists.RemoveAt(watchListIndex);

            // Update existing watch list
            updatedWatchList.Update(protoBufWatchList, addedFaces.ToArray());

            SortAdd_(updatedWatchList);
          }

          // Keeps any current selection. Otherwise it selects the just-updated list, or for a new
          // list the first entry of WatchLists.
          if (SelectedWatchList == null) {
            if (updatedWatchList != null)
              SelectedWatchList = updatedWatchList;
            else
              SelectedWatchList = WatchLists.FirstOrDefault();
          }
        });
      } else if (path.Contains(k_facesPath)) {
        var protoBufFace = App.Serializer.Deserialize<ProtoBufIdentityFace>(
            protoBufferValue.Value, new SerializationContext(ClusterGid));

        if (!IsFaceValid_(protoBufFace) || WatchLists == null) {
          m_dialogService.ShowModalMessageBox(Localization.GetString("SetupPageLoadingFailedText"),
              Localization.GetString("MainWindowTitle"), Controls.DialogManager.Buttons.Ok, Controls.DialogManager.Icon.Error);
          return;
        }

        // Update UI in the context of the Dispatcher
        m_dispatcherService.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, () => {
          if (m_directoryCancellationTokenSource.IsCancellationRequested)
            return;

          Faces.TryGetValue(protoBufFace.FaceGid, out var face);

          // New face added
          if (face == null) {
            // A new enrollment is wired to the pending-change and move events and pushed into
            // every watch list that already lists its gid. Only then is it added to Faces; the
            // lookup above means Add meets no duplicate key.
            var enrollment = new FaceEnrollment(ClusterGid, m_guiManager.LoginManager,
                m_watchListImageService, ConfidenceOptions, protoBufFace, m_dialogService, false);

            enrollment.ChangesPending += OnChangesPending_;
            enrollment.MoveRequested += OnMoveRequested_;

            UpdateWatchListFace_(enrollment);
            Faces?.Add(protoBufFace.FaceGid, enrollment);
          } else {
            // Existing face updated
            IFaceEnrollment updatedFace = null;
            // Update returns the enrollment to push into the watch lists; UpdateWatchListFace_
            // ignores a null result.
            updatedFace = face.Update(protoBufFace);

            UpdateWatchListFace_(updatedFace);
          }

        });
      } else if (path.Contains(k_alarmsPath)) {
        var protoBufAlarm = App.Serializer.Deserialize<ProtoBufAlarmConfig>(
            protoBufferValue.Value, new SerializationContext(ClusterGid));

        if (!IsAlarmValid_(protoBufAlarm) || WatchLists == null) {
          m_dialogService.ShowModalMessageBox(Localization.GetString("SetupPageLoadingFailedText"),
              Localization.GetString("MainWindowTitle"), Controls.DialogManager.Buttons.Ok, Controls.DialogManager.Icon.Error);
          return;
        }

        // Update UI in the context of the Dispatcher
        m_dispatcherService.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, () => {
          // Projects each recognition-to-face-watch-list trigger to its first parameter carrying a
          // watch list list. An entry is null for a trigger without such a parameter.
          var faceWatchListParams = protoBufAlarm.Triggers.Where(trigger => trigger.TriggerType == PBRuleTriggerType.TriggerRecognitionToFaceWatchList)
                  .Select(trigger => trigger.Parameters.Where(param => param.RuleParamFaceWatchListList != null).FirstOrDefault());

          // Only alarms with at least one such trigger are cached, and a later value for the same
          // alarm replaces the entry. Every loaded list's link state is then recomputed from the
          // first trigger's gids. When those gids are null, the alarm is cached but no list is
          // touched.
          if (faceWatchListParams.Any()) {
            var alarmId = new AlarmGid(Uuid.FromByteArray(protoBufAlarm.AlarmId), ClusterGid);
            FaceAlarms[alarmId] = protoBufAlarm;
            var watchListGids = faceWatchListParams.First()?.RuleParamFaceWatchListList?.WatchListGids;

            if (watchListGids != null)
            foreach (var watchList in WatchLists) {
              watchList.UpdateAlarm(new AlarmConfig(ClusterGid, protoBufAlarm.AlarmId,
                protoBufAlarm.Name, watchListGids.Contains(watchList.Gid), null));
            }
          }
        });
      }
    }

    /// <summary>
    /// Only ever sets the flags: a face with updates in any list sets the face flag, and a list
    /// with updates sets the watch list flag.
    /// </summary>
    protected override void OnChangesPending_() {
      if (WatchLists.Where(watchList => watchList.Watches.Any(watch => watch.HasUpdates)).Any())
        m_changesPendingFace = true;

      if (WatchLists.Any(watchList => watchList.HasUpdates))
        m_changesPendingWatchList = true;
    }

    /// <summary>
    /// Anything other than a FaceEnrollment is ignored. The owning list is found by the face's
    /// WatchListGid, and the request carries that list's gid and name plus the face's gid and short
    /// description. OnRemoveFaceDone_ reports the result, while the tracking event is recorded
    /// without waiting for it.
    /// </summary>
    protected override void RemoveWatch_(object param) {
      if (!(param is FaceEnrollment existingWatch))
        return;

      var watchList = WatchLists.FirstOrDefault(element => element.Gid == existingWatch.WatchListGid);

      m_guiManager.FaceWatchListManager.RemoveFaceWatchListItem(ClusterGid,
          new IdentityWatchList(watchList.Gid as IdentityWatchListGid, watchList.Name, null),
          new IdentityFace(existingWatch.FaceGid, existingWatch.ShortDescription, null),
          OnRemoveFaceDone_);

      // Add data tracking for face removed
      DataTrackingFaceWatchList_(DataTrackingActions.RemoveFace_2_1_3_25);
    }

    /// <summary>
    /// Sends one modify request per updated watch list, then one per updated face across all lists.
    /// For each one, the modified fields are recorded in a tracking event and reset before the
    /// request goes out, so they are reset whatever the outcome. The pending flags are cleared only
    /// by the done callbacks.
    /// </summary>
    protected override void Apply_() {
      foreach (var watchList in WatchLists.Where(watchList => watchList.HasUpdates)) {
        // Add data tracking for watchlist modified
        DataTrackingFaceWatchList_(DataTrackingActions.ModifyWatchlist_2_1_14_4, watchList.RecordedModifiedFields);
        watchList.ResetRecordedModifiedFields();

        // Send request to modify watch list
        m_guiManager.FaceWatchListManager.ModifyFaceWatchList(ClusterGid,
            new IdentityWatchList(watchList.Gid as IdentityWatchListGid, watchList.Name,
                watchList.Description, (int)watchList.DefaultMinimumMatchConfidence,
                ProtoBufTimeConversion.ToInt64(watchList.Duration), watchList.FaceGids, (int)watchList.DefaultExpiryType),
            new IdentityFace(null, null, null), OnModifyWatchListDone_);
      }

      foreach (var face in WatchLists.SelectMany(watchList => watchList.Watches.Where(face => face.HasUpdates))) {
        // Add data tracking for face modified
        DataTrackingFaceWatchList_(DataTrackingActions.ModifyFace_2_1_10_22, face.RecordedModifiedFields);
        face.ResetRecordedModifiedFields();

        // Send request to modify face
        m_guiManager.FaceWatchListManager.ModifyFace(ClusterGid,
            new IdentityFace(face.FaceGid, face.ShortDescription, face.LongDescription,
            (int)face.MinimumMatchConfidence, DateTimeOps.DateTimeToNanoSeconds(face.Expiry.Value)),
            OnModifyFaceDone_);
      }
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Pushes the face into each watch list whose FaceGids contains its gid; a face in no list
    /// changes nothing.
    /// </summary>
    private void UpdateWatchListFace_(IFaceEnrollment face) {
      if (face == null)
        return;

      foreach (var watchList in WatchLists.Where(list => list.FaceGids.Contains(face.FaceGid))) {
        watchList.UpdateFace(face);
      }
    }

    /// <summary>
    /// Rejects a null proto or one without a face gid and logs which case occurred; the caller then
    /// shows the loading-failed message.
    /// </summary>
    private bool IsFaceValid_(ProtoBufIdentityFace face) {
      if (face == null) {
        ms_logger.Error("Corrupt face data, face null");
        return false;
      }

      if (face.FaceGid == null) {
        ms_logger.Error("Corrupt face data, face gid null");
        return false;
      }
      return true;
    }

    /// <summary>
    /// Rejects a null alarm or one without an alarm id, logging which, with the same consequence as
    /// IsFaceValid_.
    /// </summary>
    private bool IsAlarmValid_(ProtoBufAlarmConfig alarm) {
      if (alarm == null) {
        ms_logger.Error("Corrupt alarm data, alarm null");
        return false;
      }

      if (alarm.AlarmId == null) {
        ms_logger.Error("Corrupt alarm data, alarm id null");
        return false;
      }

      return true;
    }

    /// <summary>
    /// The options come from the command parameter when it is an IAddWatchListOptions, and
    /// otherwise from GuiManager. The add request is sent only when the modal returns true. The
    /// tracking event is recorded either way and reports whether the description has at least one
    /// character.
    /// </summary>
    private void AddWatchList_(object param) {
      // Get the add watch list options
      IAddWatchListOptions addWatchListOptions;
      if (param is IAddWatchListOptions options) {
        addWatchListOptions = options;
      } else {
        addWatchListOptions = m_guiManager.CreateAddWatchListOptions();
      }

      if (m_dialogService.ShowModal(addWatchListOptions))
        m_guiManager.FaceWatchListManager.AddFaceWatchList(ClusterGid,
            new IdentityWatchList(addWatchListOptions.WatchListName, addWatchListOptions.WatchListDescription), OnAddWatchListDone_);

      //Add data tracking for watchlist added
      var optionalParams = new Dictionary<string, string> { { DataTrackingTags.IdentityAddWatchListDescription.ToString(),
              addWatchListOptions.WatchListDescription.Any().ToString() } };
      DataTrackingFaceWatchList_(DataTrackingActions.AddWatchlist_2_1_14_6, optionalParams);
    }

    /// <summary>
    /// Uses the file-name part of a deleted path as the face gid string, bound to this panel's
    /// cluster.
    /// </summary>
    private FaceGid GetFaceGidFromPath_(string path) {
      return new FaceGid(Path.GetFileName(path), ClusterGid);
    }

    private string GetAlarmPathIdentifier_(AlarmGid alarmGid) {
      return alarmGid?.GidAsString;
    }

    /// <summary>
    /// Builds "/Setup/Alarms/&lt;gid string&gt;"; for example, gid string "X" gives
    /// "/Setup/Alarms/X". A null gid yields "/Setup/Alarms/", because string.Format writes null as
    /// empty.
    /// </summary>
    private string GetAlarmPath_(AlarmGid alarmGid) {
      return string.Format("{0}/{1}", k_alarmsPath, GetAlarmPathIdentifier_(alarmGid));
    }
    #endregion

    #region Callback methods

    /// <summary>
    /// Each callback here starts with the failure alert type. On Success it switches to the success
    /// type with an empty message; otherwise it carries the error's text. It then shows a
    /// WatchlistAlert for this cluster. This one changes no panel state.
    /// </summary>
    private void OnRemoveFaceDone_(Error error, string watchListName, string faceName) {
      string errorMessage;
      var alertType = App.Alerts.AlertType.FailedToRemoveFacesFromWatchList;

      if (error == Error.Success) {
        errorMessage = string.Empty;
        alertType = App.Alerts.AlertType.FaceRemoved;

      } else {
        errorMessage = error.ToString();
      }

      var alert = new App.Alerts.WatchlistAlert(ClusterGid, faceName, watchListName, alertType, errorMessage);
      m_dialogService.ShowWatchListAlert(alert);
    }

    /// <summary>
    /// Follows the same pattern. The new list itself arrives later through the directory view, not
    /// through this callback.
    /// </summary>
    private void OnAddWatchListDone_(Error error, string watchListName, string faceName) {
      string errorMessage;
      var alertType = App.Alerts.AlertType.FailedToAddWatchListFile;

      if (error == Error.Success) {
        errorMessage = string.Empty;
        alertType = App.Alerts.AlertType.FileAdded;

      } else {
        errorMessage = error.ToString();
      }

      var alert = new App.Alerts.WatchlistAlert(ClusterGid, faceName, watchListName, alertType, errorMessage);
      m_dialogService.ShowWatchListAlert(alert);
    }

    /// <summary>
    /// On success, clears m_changesPendingWatchList. The flag covers all watch lists at once, so
    /// the first successful reply clears it.
    /// </summary>
    private void OnModifyWatchListDone_(Error error, string watchListName, string faceName) {
      string errorMessage;
      var alertType = App.Alerts.AlertType.FailedToModifyWatchList;

      if (error == Error.Success) {
        errorMessage = string.Empty;
        alertType = App.Alerts.AlertType.WatchListModified;
        m_changesPendingWatchList = false;
      } else {
        errorMessage = error.ToString();
      }

      var alert = new App.Alerts.WatchlistAlert(ClusterGid, faceName, watchListName, alertType, errorMessage);
      m_dialogService.ShowWatchListAlert(alert);
    }

    /// <summary>
    /// On success, clears m_changesPendingFace, which is the same flag OnMoveFaceDone_ clears.
    /// </summary>
    private void OnModifyFaceDone_(Error error, string watchListName, string faceName) {
      string errorMessage;
      var alertType = App.Alerts.AlertType.FailedToModifyFace;

      if (error == Error.Success) {
        errorMessage = string.Empty;
        alertType = App.Alerts.AlertType.FaceModified;
        m_changesPendingFace = false;
      } else {
        errorMessage = error.ToString();
      }

      var alert = new App.Alerts.WatchlistAlert(ClusterGid, faceName, watchListName, alertType, errorMessage);
      m_dialogService.ShowWatchListAlert(alert);
    }

    /// <summary>
    /// OnMoveRequested_ also calls this directly with NotFound and a null watch list name when no
    /// list holds the face.
    /// </summary>
    private void OnMoveFaceDone_(Error error, string watchListName, string faceName) {
      string errorMessage;
      var alertType = App.Alerts.AlertType.FailedToMoveFaceToWatchList;

      if (error == Error.Success) {
        errorMessage = string.Empty;
        alertType = App.Alerts.AlertType.FaceMoved;
        m_changesPendingFace = false;
      } else {
        errorMessage = error.ToString();
      }

      var alert = new App.Alerts.WatchlistAlert(ClusterGid, faceName, watchListName, alertType, errorMessage);
      m_dialogService.ShowWatchListAlert(alert);
    }

    /// <summary>
    /// Releases keyboard focus, finds the list holding the face, asks for a target list, confirms
    /// with Yes/No, and sends the move request. Any cancelled or unresolved step ends the method
    /// silently; only a missing source list produces an alert.
    /// </summary>
    private void OnMoveRequested_(FaceGid faceGid, string shortDescription) {
      IAppearanceWatchList watchListToAddFaceTo = null;

      try {
        // Any exception from ClearFocus is ignored, so a focus failure cannot stop the move.
        Keyboard.ClearFocus();
      }
      catch {
        /* Nothing to catch here */
      }

      // Find current watch list that contains face
      Gid sourceWatchListGid = WatchLists.Where(watchList => watchList.FaceGids.Contains(faceGid))
          .Select(watchList => watchList.Gid).FirstOrDefault();

      if (sourceWatchListGid == null) {
        OnMoveFaceDone_(Error.NotFound, null, shortDescription);

        return;
      }

      var moveFaceOptions = m_guiManager.CreateMoveFaceToIdentityWatchListOptions(
          ClusterGid, new[] { sourceWatchListGid });

      // The chosen target is resolved by gid among the loaded lists; a cancelled dialog or an
      // unknown target stops here.
      if (m_dialogService.ShowModal(moveFaceOptions))
        watchListToAddFaceTo = WatchLists.FirstOrDefault(watchList => watchList.Gid == moveFaceOptions.TargetWatchList.Gid);

      if (watchListToAddFaceTo == null)
        return;

      // Show query dialog before moving the face
      var result = m_dialogService.ShowModalMessageBox(Localization.GetString(
             "AppearanceWatchListsSetupPanelMoveQueryText"), Localization.GetString("MainWindowTitle"),
          Controls.DialogManager.Buttons.YesNo, Controls.DialogManager.Icon.Question);

      // Tracking is recorded only after a Yes answer, right after the request is sent and
      // regardless of its result.
      if (result) {
        // Send request to move face
        m_guiManager.FaceWatchListManager.MoveFace(ClusterGid, new IdentityFace(faceGid, shortDescription),
            new IdentityWatchList(sourceWatchListGid as IdentityWatchListGid), new IdentityWatchList(watchListToAddFaceTo.Gid as IdentityWatchListGid,
            watchListToAddFaceTo.Name, watchListToAddFaceTo.Description), OnMoveFaceDone_);

        // Add data tracking for face moved
        DataTrackingFaceWatchList_(DataTrackingActions.MoveFaceToWatchList_2_1_17_6);
      }
    }

    /// <summary>
    /// Toggles one watch list's link to a cached face alarm by editing the alarm config and writing
    /// it back to the alarm view. Alarm ids not in FaceAlarms are ignored. The cached proto is
    /// modified in place, so FaceAlarms holds the edit before the commit completes.
    /// </summary>
    private void OnUpdateAlarmRequested_(byte[] alarmId, IdentityWatchListGid watchListGid, bool bLink) {
      var alarmGid = new AlarmGid(Uuid.FromByteArray(alarmId), ClusterGid);

      if (!FaceAlarms.TryGetValue(alarmGid, out var protoBufAlarm))
        return;

      // Uses the first recognition-to-face-watch-list trigger and its first parameter of type
      // FaceWatchListList.
      var faceWatchListParam = protoBufAlarm.Triggers.FirstOrDefault(trigger => trigger.TriggerType == PBRuleTriggerType.TriggerRecognitionToFaceWatchList)
          .Parameters.FirstOrDefault(param => param.RuleParamType == PBRuleParamType.FaceWatchListList);

      // Set to false on every toggle, for linking and unlinking alike, before the gid list is
      // edited.
      faceWatchListParam.RuleParamFaceWatchListList.IsAllWatchLists = false;

      var watchListGidsAssociatedWithAlarm = faceWatchListParam.RuleParamFaceWatchListList.WatchListGids;

      // A gid is added only when absent and removed only when present, so repeated requests leave
      // at most one entry.
      if (bLink && !watchListGidsAssociatedWithAlarm.Contains(watchListGid))
        watchListGidsAssociatedWithAlarm.Add(watchListGid);
      else if (!bLink && watchListGidsAssociatedWithAlarm.Contains(watchListGid))
        watchListGidsAssociatedWithAlarm.Remove(watchListGid);

      // Serializes the whole alarm and stores it as an IotaExtended tagged with the AlarmConfig
      // message name at the alarm's path. The commit result goes to OnAlarmCommitDone_.
      MemoryStream ms = new MemoryStream();
      App.Serializer.SerializeAll(ms, protoBufAlarm, new SerializationContext(ClusterGid));

      m_alarmsDirectoryView.SetValue(GetAlarmPath_(new AlarmGid(Uuid.FromByteArray(alarmId), ClusterGid)),
          new Iotas.IotaExtended(typeof(Pb.CmnSys.Alarms.AlarmConfig).Name, ms));
      m_alarmsDirectoryView.Commit(OnAlarmCommitDone_);

      // Reports the link direction, the linked gid count after the change, and the loaded list
      // count. For example, linking into an alarm with two linked lists out of five gives "True",
      // "3", "5".
      var optionalParams = new Dictionary<string, string> { { DataTrackingTags.AlarmWatchListLink.ToString(), bLink.ToString() },
          { DataTrackingTags.LinkedWatchList.ToString(), faceWatchListParam.RuleParamFaceWatchListList.WatchListGids.Count.ToString()},
          {DataTrackingTags.AvailableWatchList.ToString(), WatchLists.Count.ToString()} };

      DataTrackingFaceWatchList_(DataTrackingActions.LinkAlarm_2_3_12_25, optionalParams);
    }

    /// <summary>
    /// Success does nothing. A failure is logged, shown as the loading-failed message, and closes
    /// the panel.
    /// </summary>
    private void OnAlarmCommitDone_(App.ViewRequestResult result) {
      if (!ErrorUtil.IsFailure(result.Error))
        return;

      ms_logger.Error(string.Format("Failed to commit change: {0}", result.Error));

      m_dialogService.ShowModalMessageBox(Localization.GetString("SetupPageLoadingFailedText"),
          Localization.GetString("MainWindowTitle"), Controls.DialogManager.Buttons.Ok, Controls.DialogManager.Icon.Error);
      Close();
    }

    /// <summary>
    /// Reopens both views when this cluster is among the added clusters, and closes them when it is
    /// among the removed ones. The checks are independent, so a cluster in both sets is opened and
    /// then closed.
    /// </summary>
    private void OnAuthenticatedClustersChanged_(IEnumerable<ClusterInfo> addedClusters, IEnumerable<ClusterGid> removedClusters) {
      if (addedClusters.Any(addedCluster => addedCluster.Id.Equals(ClusterGid))) {
        m_directoryView.Open(new[] { k_watchListBasePath + "/*" }, OnViewOpened_);
        m_alarmsDirectoryView.Open(new[] { k_alarmsPath + "/*" }, OnViewOpened_);
      }

      if (removedClusters.Any(removedCluster => removedCluster.Equals(ClusterGid))) {
        m_directoryView?.Close();
        m_alarmsDirectoryView?.Close();
      }
    }

    /// <summary>
    /// Only removed alarm gids are used. An empty set returns without queuing, and the sequence is
    /// enumerated when the delegate runs. Each removed alarm is unlinked from every list that links
    /// it and dropped from FaceAlarms, where a missing key is a no-op.
    /// </summary>
    private void OnAlarmRemoved_(IEnumerable<IAlarmInfo> addedLinks, IEnumerable<AlarmGid> removedLinks) {
      if (!removedLinks.Any())
        return;
      m_dispatcherService.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, () => {
        foreach (var removedAlarmGid in removedLinks) {
          foreach (var watchList in WatchLists.Where(watchList => watchList.LinkedAlarms.Any(alarm => alarm.AlarmGid == removedAlarmGid))) {
            watchList.RemoveAlarm(removedAlarmGid);
          }

          FaceAlarms.Remove(removedAlarmGid);
        }
      });
    }

    /// <summary>
    /// Uses the overload without parameters when optionalParams is null; the category is always
    /// IdentityWatchlist.
    /// </summary>
    private void DataTrackingFaceWatchList_(DataTrackingActions dataTrackingAction, Dictionary<string, string> optionalParams = null) {
      if (optionalParams == null)
        m_guiManager.DataTrackingFacade.RecordEvent(dataTrackingAction, App.Enums.DataTrackingCategories.IdentityWatchlist);
      else
        m_guiManager.DataTrackingFacade.RecordEvent(dataTrackingAction, optionalParams, App.Enums.DataTrackingCategories.IdentityWatchlist);
    }

    /// <summary>
    /// Every server of the cluster must have the ModifyFaceWatchList capability. All returns true
    /// on an empty server list, so a cluster with no servers passes.
    /// </summary>
    protected override bool CanAddWatchLists_(ClusterGid clusterId) {
      return m_guiManager.SystemCatalog.GetServers(clusterId).All(server =>
           server.FaceWatchListCaps.HasFlag(App.FaceWatchListCaps.ModifyFaceWatchList));
    }

    /// <summary>
    /// Same rule for the BulkAddRequestImage capability, including true for a cluster with no
    /// servers.
    /// </summary>
    protected override bool CanBulkAddWatchLists_(ClusterGid clusterId) {
      return m_guiManager.SystemCatalog.GetServers(clusterId).All(server =>
              server.FaceWatchListCaps.HasFlag(App.FaceWatchListCaps.BulkAddRequestImage));
    }

    #endregion

    #region Private static and constant fields

    /// <summary>
    /// Faces live below the watch list base path; HandleChangedValues_ tests this as a substring.
    /// </summary>
    private static readonly string k_facesPath = k_watchListBasePath + "/Faces";
    private static readonly string k_alarmsPath = "/Setup/Alarms";

    #endregion

    #region Private fields

    private readonly ITaskService m_taskService;
    private readonly IWatchListImageService m_watchListImageService;
    /// <summary>
    /// Read-only view over the watch list base path, and the source of watch list and face values
    /// and deletions.
    /// </summary>
    private readonly IReadOnlyDirectoryView m_directoryView;
    /// <summary>
    /// Writable view over the alarm root, which OnUpdateAlarmRequested_ also writes and commits.
    /// </summary>
    private readonly IDirectoryView m_alarmsDirectoryView;

    /// <summary>
    /// Set by OnChangesPending_ and cleared by the success callbacks; together the two flags form
    /// ChangesPending.
    /// </summary>
    bool m_changesPendingWatchList;
    bool m_changesPendingFace;

    #endregion
  }
}
