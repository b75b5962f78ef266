/*
 * Base view model for a card that shows one focus-and-attention event and lets the user replay,
 * bookmark, export, share or copy it into a new view panel. The constructor subscribes to catalog
 * changes for the event's device and its root. The two handlers track recorded-data and root
 * connection state, which gate CanReplay and CanSaveSnapshot. Replay either hands the event to the
 * single subscribed observer or drives the parent tab panel's playback, while send and share build
 * a fresh view panel holding the event's device plus any alarm cameras. Dispose_ must run to
 * unsubscribe from the catalog and release the event, which the card owns.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.App.FocusAttention;
using GuiClr.App.Search;
using GuiClr.Commands;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Input;

namespace GuiClr.ViewWindow.FocusAttention
{
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1650:ElementDocumentationMustBeSpelledCorrectly", Justification = "Table{ column x row } has too many false positives currently")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed. Suppression is OK here.")]
    public abstract class FocusAttentionCard : ProxyBase, IFocusAttentionCard
    {
        // Time duration, in seconds, of the replay duration
        private const int k_replayBufferSeconds = 5;

        // Time duration, in seconds, of the buffer at the start and end of the replay during which we zoom
        private const int k_timelineZoomBufferSeconds = 30;

        /// <summary>
        /// The card owns this event: Dispose_ disposes it when called with disposing set, and most
        /// actions read their device and times from it.
        /// </summary>
        private IFocusAttentionEvent m_event;
        /// <summary>
        /// Holds the one observer set by Subscribe; when present, replay is handed to it instead of
        /// playing locally, and feed highlighting goes through it.
        /// </summary>
        private IFocusAttentionEventObserver m_observer;
        private IGuiManager m_guiManager;
        /// <summary>
        /// Stays null until the first root notification arrives, and while null the root never
        /// blocks replay or snapshot permissions.
        /// </summary>
        private IRootInfo m_rootInfo;
        private ITabPanel m_parentTabPanel;
        private bool m_disposed;
        /// <summary>
        /// Mirrors the camera's recorded-data flag; when true, replay and snapshot stay enabled
        /// even with the root disconnected or inactive.
        /// </summary>
        private bool m_bHasRecordedData;
        private bool m_isInFeedMode;
        private bool m_showToolbarButtons;
        /// <summary>
        /// Device key used for both catalog subscriptions, kept separately so Dispose_ removes
        /// exactly the handlers that were added even if the event's device changes later.
        /// </summary>
        private DeviceGid m_subscribedDeviceId;

        public FocusAttentionCard(IFocusAttentionEvent foaEvent, IGuiManager guiManager)
        {
            // The event must be stored first, because DeviceId below reads through it.
            m_event = foaEvent;
            // A null manager falls back to the shared singleton, so m_guiManager is non-null until
            // Dispose_ clears it.
            m_guiManager = guiManager ?? GuiManager.Instance;

            // Subscriptions are keyed by the event's device at construction time; Dispose_
            // unsubscribes using that same stored device key.
            m_subscribedDeviceId = DeviceId;
            // Entity changes feed m_bHasRecordedData and root changes feed m_rootInfo; both
            // handlers are removed in Dispose_.
            m_guiManager.SystemCatalog.EntityInfoChanged[m_subscribedDeviceId] += OnEntityInfoChanged_;
            m_guiManager.SystemCatalog.RootInfoChanged[m_subscribedDeviceId.ToRootDeviceGid] += OnRootInfoChanged_;
        }

        public ICommand BookmarkCommand 
        { 
            // Each read builds a new command whose can-execute lambda reads CanSaveSnapshot live,
            // so it reflects the current permissions and root state.
            get { return new DelegateCommand(Bookmark_, () => CanSaveSnapshot); } 
        }

        public ICommand ExportCommand 
        { 
            get { return new DelegateCommand(Export_, () => CanExport); } 
        }

        public ICommand CloseCommand 
        { 
            get { return new Command(Close); } 
        }

        public ICommand GoBackLiveCommand 
        { 
            get { return new Command(null, GoLive_); } 
        }

        public ICommand MouseEnterCommand 
        { 
            get { return new Command(MouseEnter_); } 
        }

        public ICommand MouseLeaveCommand 
        { 
            get { return new Command(MouseLeave_); } 
        }

        public ICommand ReplayCommand
        {
            get { return new DelegateCommand(Replay_, () => CanReplay); }
        }

        public ICommand SendToAnotherTabCommand
        {
            get { return new DelegateCommand(SendToAnotherTab_, () => CanSaveSnapshot); }
        }

        public ICommand ShareEventCommand
        {
            get { return new DelegateCommand(ShareEvent_, () => CanShareEvent); }
        }

        /// <summary>
        /// Set by alarm cards; when non-null, GetAssociatedDevices_ adds that alarm's cameras to
        /// the event's device.
        /// </summary>
        public AlarmGid AlarmGid { get; set; }

        public DeviceGid DeviceId
        {
            get
            {
                return m_event?.DeviceId;
            }

            set
            {
                // Changing the device updates the event in place and notifies bindings, but the
                // catalog subscriptions stay keyed to m_subscribedDeviceId from construction.
                if (m_event?.DeviceId != value)
                {
                    m_event.UpdateDevice(value);
                    RaisePropertyChanged_(() => DeviceId);
                }
            }
        }

        public IFocusAttentionEvent EventDetails
        {
            get 
            { 
                return m_event; 
            } 

            set
            { 
                // Captured before SetValue_ overwrites the field so OnEventChanged_ can see the
                // previous event; the hook runs only when the value actually changed, and the old
                // event is not disposed here.
                var oldEvent = m_event;

                if (SetValue_(ref m_event, value))
                {
                    OnEventChanged_(oldEvent);
                }
            }
        }

        public ITabPanel ParentTabPanel
        {
            get 
            { 
                return m_parentTabPanel; 
            } 

            set 
            {
                SetValue_(ref m_parentTabPanel, value);
            }
        }

        public bool CanReplay
        {
            get
            {
                // False once Dispose_ has cleared the manager, or when the root is offline and the
                // camera has no recorded data; otherwise follows the cross-camera playback
                // privilege on the event's device.
                if (m_guiManager == null) { return false; }
                if (IsRootDisconnectedOrInactive_()) { return false; }

                return m_guiManager.PermissionsManager.IsAllowed(Privilege.CrossCameraPlayback, m_event?.DeviceId);
            }
        }

        public bool CanSaveSnapshot
        {
            get
            {
                // Same gating as CanReplay but checks the backup admin privilege; bookmark and
                // send-to-tab use this flag too.
                if (m_guiManager == null) { return false; }
                if (IsRootDisconnectedOrInactive_()) { return false; }

                return m_guiManager.PermissionsManager.IsAllowed(Privilege.BackupAdmin, m_event?.DeviceId);
            }
        }

        public bool CanExport
        {
            get
            {
                // Unlike CanSaveSnapshot, this skips the root state check, so export stays allowed
                // while the root is offline.
                if (m_guiManager == null) { return false; }

                return m_guiManager.PermissionsManager.IsAllowed(Privilege.BackupAdmin, m_event?.DeviceId);
            }
        }

        public bool CanShareEvent
        {
            get
            {
                // Requires everything CanSaveSnapshot does, plus the share privilege, which is
                // checked without a device.
                return 
                    CanSaveSnapshot && 
                    GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ShareEvent);
            }
        }

        /// <summary>
        /// Flag indicating if this card is being rendered in the Focus & Attention feed.
        /// </summary>
        /// <remarks>Used to determine whether we should highlight the current item on MouseEnter/MouseLeave</remarks>
        public bool IsInFeedMode
        {
            get { return m_isInFeedMode; }
            set { SetValue_(ref m_isInFeedMode, value); }
        }

        public bool RegisterWithTracker { set { } }

        /// <summary>
        /// Show the toolbar buttons
        /// </summary>
        public bool ShowToolbarButtons
        {
            get { return m_showToolbarButtons; }
            set { SetValue_(ref m_showToolbarButtons, value); }
        }

        public double HotOpacity 
        { 
            get { return 0; } 
        }

        public event EventHandler Closed;

        public abstract bool HasAlarm
        {
            get;
        }

        public void Dispose()
        {
            Dispose_(true);
        }

        public IDisposable Subscribe(IObserver<IFocusAttentionEvent> observer)
        {
            // Only one observer is kept: a new subscription replaces the previous one, and an
            // observer that is not an IFocusAttentionEventObserver leaves none.
            m_observer = observer as IFocusAttentionEventObserver;
            var subscribed = m_observer;
            // Disposing an older subscription clears the field only if it still holds that
            // subscription's observer, so it cannot detach a later one.
            return new FocusAttentionSubscription(() => { if (m_observer == subscribed) m_observer = null; });
        }

        public void SetActive()
        {
        }

        public void SetInactive()
        {
        }

        /// <summary>
        /// Dispose Event
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose_(bool disposing)
        {
            // Repeat calls return here, so the handlers are removed and the event disposed at most
            // once.
            if (m_disposed)
            {
                return;
            }

            if (disposing)
            {
                // The owned event is released only on explicit disposal.
                m_event?.Dispose();
            }

            // Uses the stored construction key rather than DeviceId so the removal matches the
            // handlers that were added.
            if (m_subscribedDeviceId != null && m_guiManager != null)
            {
                m_guiManager.SystemCatalog.EntityInfoChanged[m_subscribedDeviceId] -= OnEntityInfoChanged_;
                m_guiManager.SystemCatalog.RootInfoChanged[m_subscribedDeviceId.ToRootDeviceGid] -= OnRootInfoChanged_;
            }

            m_observer = null;
            // Clearing the manager makes CanReplay, CanSaveSnapshot, CanExport and therefore
            // CanShareEvent return false.
            m_guiManager = null;
            ParentTabPanel = null;
            m_disposed = true;
        }

        protected virtual string GetViewPanelText_()
        {
            // Virtual hook for the new panel's title; it defaults to the event name.
            return m_event.GetEventName();
        }

        protected virtual void OnEventChanged_(IFocusAttentionEvent oldEvent)
        {
        }

        private ViewPanel CreateViewPanelWithAssociatedDevices_()
        {
            // Shared by SendToAnotherTab_ and ShareEvent_; it returns null when the event has no
            // device or the manager cannot supply a ViewPanel, and callers then skip their action.
            if (m_event?.DeviceId == null)
            {
                return null;
            }

            if (!(m_guiManager?.CreateViewPanel() is ViewPanel viewPanel))
            {
                return null;
            }

            HashSet<DeviceGid> associatedDevices = GetAssociatedDevices_();

            ClientRefObjects refobjs = new ClientRefObjects();
            // Each associated device becomes a camera reference; the set has already removed
            // duplicates.
            refobjs.objects.AddRange(associatedDevices.Select(device => new ClientRefObject(device, new ClientObjectDeviceParams(ClientObjectDeviceType_t.CLIENTOBJ_TYPE_CAMERA))));

            viewPanel.ViewMode = StreamMode.PlayBoth;
            // Playback starts five seconds before the event, matching the replay start that
            // Replay_ uses.
            viewPanel.Playback.CurrentTime = m_event.EventTime.AddSeconds(-k_replayBufferSeconds);
            viewPanel.Text = GetViewPanelText_();
            // Layout is sized to the device count, for example two when the event camera has one
            // extra alarm camera.
            viewPanel.SetLayoutToMinimum(refobjs.objects.Count);
            viewPanel.AddChildren(refobjs);

            return viewPanel;
        }

        private bool IsRootDisconnectedOrInactive_()
        {
            // True only when root info is known, the camera has no recorded data, and the root is
            // disconnected or inactive; an unknown root counts as available.
            return 
                m_rootInfo != null && 
                !m_bHasRecordedData && 
                (!m_rootInfo.IsConnected || !m_rootInfo.IsActive);
        }

        private DateTime CalculateReplayEndTime_()
        {
            // An open event with no EndTime ends at the current time with no buffer, while a
            // closed one gets the five-second tail. For an event at T ending at T+20s, replay runs
            // from T-5s to T+25s.
            var replayEndTime = DateTime.Now;
            if (m_event.EndTime.HasValue)
            {
                replayEndTime = m_event.EndTime.Value + TimeSpan.FromSeconds(k_replayBufferSeconds);
            }
            return replayEndTime;
        }

        private DateTime CalculateReplayStartTime_()
        {
            return m_event.EventTime - TimeSpan.FromSeconds(k_replayBufferSeconds);
        }

        private DateTime CalculateZoomEndTime_()
        {
            // Zoom adds thirty seconds outside the replay window, so the example above shows T-35s
            // to T+55s on the timeline.
            return CalculateReplayEndTime_() + TimeSpan.FromSeconds(k_timelineZoomBufferSeconds);
        }

        private DateTime CalculateZoomStartTime_()
        {
            return CalculateReplayStartTime_() - TimeSpan.FromSeconds(k_timelineZoomBufferSeconds);
        }

        private HashSet<DeviceGid> GetAssociatedDevices_()
        {
            // Seeds the set with the event's device and adds the alarm's cameras; LastOrDefault
            // takes the last catalog entry matching AlarmGid. For event camera A and alarm cameras
            // A and B, the result is {A, B}.
            var associatedDevices = new HashSet<DeviceGid>
            {
                m_event?.DeviceId
            };

            if (AlarmGid != null)
            {
                var alarmInfo = m_guiManager?.SystemCatalog.AlarmInfos.LastOrDefault(alarm => alarm.Id == AlarmGid);
                if (alarmInfo != null)
                {
                    foreach (var camera in alarmInfo.AssociatedCameras)
                    {
                        associatedDevices.Add(camera);
                    }
                }
            }

            return associatedDevices;
        }

        private void OnEntityInfoChanged_(IEntityInfo entityInfo)
        {
            // Only camera entities matter; other entity types leave the recorded-data flag
            // unchanged. The extra names raise change notices for the two permissions that depend
            // on the flag.
            if (entityInfo is IEntityInfoCamera cameraInfo)
            {
                SetValue_(ref m_bHasRecordedData, cameraInfo.HasRecordedData, nameof(CanSaveSnapshot), nameof(CanReplay));
            }
        }

        private void OnRootInfoChanged_(IRootInfo rootInfo)
        {
            // Every notification is stored, including null, but a null root raises nothing.
            // Otherwise notices fire on the first info or when connection or activity flips, since
            // only those fields affect the permissions.
            var oldRootInfo = m_rootInfo;
            m_rootInfo = rootInfo;

            if (m_rootInfo == null)
            {
                return;
            }

            if (
                oldRootInfo == null || 
                rootInfo.IsConnected != oldRootInfo.IsConnected ||
                rootInfo.IsActive != oldRootInfo.IsActive)
            {
                RaisePropertyChanged_(nameof(CanSaveSnapshot), nameof(CanReplay));
            }
        }

        /// <summary>
        /// Bookmark the event
        /// </summary>
        private void Bookmark_()
        {
            // Bookmarks the event's span on its cluster for all associated devices; an event still
            // open ends at the current time.
            m_guiManager?.AddBookmark(m_event?.DeviceId.ToClusterGid, m_event.EventTime, m_event?.EndTime ?? DateTime.Now, GetAssociatedDevices_());
        }

        private async void Export_()
        {
            // Runs without being awaited by the command; the export covers the event start to its
            // end, or to now if still open, with no replay buffer, across all associated devices.
            var devices = GetAssociatedDevices_();
            var endTime = DateTime.Now;
            if (m_event.EndTime.HasValue)
            {
                endTime = m_event.EndTime.Value;
            }
            await GuiManager.Instance.ExportManager.ExportQueue.AddAsync(devices.ToList(), m_event.EventTime, endTime, ExportEntryPoint.FocusAndAttention);
        }

        /// <summary>
        /// Close this view card
        /// </summary>
        public void Close()
        {
            if (m_isInFeedMode)
            {
                // Hide any feed highlight when the feed card closes
                m_observer?.HighlightItem(m_event?.DeviceId, false);
            }

            // Closed is raised in every case; feed mode only adds clearing the highlight first.
            Closed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Leave replay and return to live
        /// </summary>
        /// <param name="args">command params</param>
        private void GoLive_(object args)
        {
            // Outside feed mode this does nothing; in feed mode the observer is asked to show the
            // event live.
            if (m_isInFeedMode)
            {
                m_observer?.ShowLiveEvent(m_event);
            }
        }

        /// <summary>
        /// Indicate that the mouse entered the card
        /// </summary>
        private void MouseEnter_()
        {
            // Indicate that we entered the card
            m_observer?.HighlightItem(m_event?.DeviceId, true);

            // The highlight request is sent whether or not the card is in feed mode; only Close
            // and GoLive_ check IsInFeedMode.
            ShowToolbarButtons = true;
        }

        /// <summary>
        /// Indicate that the mouse left the card
        /// </summary>
        private void MouseLeave_()
        {
            m_observer?.HighlightItem(m_event?.DeviceId, false);
            ShowToolbarButtons = false;
        }


        /// <summary>
        /// Replay the event
        /// </summary>
        private void Replay_()
        {
            // If we have an observer, notify them of a focused event. This card may not be our parent tabpanel.
            if (m_observer != null)
            {
                // With an observer, the event is forwarded and nothing is zoomed or played here;
                // the observer decides where it is replayed.
                m_observer.OnNext(m_event);
                return;
            }

            var startTime = CalculateReplayStartTime_();
            var endTime = CalculateReplayEndTime_();

            var zoomStartTime = CalculateZoomStartTime_();
            var zoomEndTime = CalculateZoomEndTime_();

            // The parent panel's timeline is zoomed first, then playback starts from the replay
            // start.
            ZoomToEventOnTimeline_(zoomStartTime, zoomEndTime);
            ReplayEvent_(startTime, endTime);
        }

        private void SendToAnotherTab_()
        {
            ViewPanel viewPanel = CreateViewPanelWithAssociatedDevices_();
            if (viewPanel != null)
            {
                // The panel is added without taking focus, and the flash marks it instead.
                m_guiManager?.ActiveWindow.AddPanelNoFocus(viewPanel);
                viewPanel.Flash();
            }
        }

        private void ShareEvent_()
        {
            ViewPanel viewPanel = CreateViewPanelWithAssociatedDevices_();
            if (viewPanel != null)
            {
                // The panel is built only to run its share command and is not added to a window
                // here.
                viewPanel.ShareCommand.Execute(null);
            }
        }

        private void ReplayEvent_(DateTime startTime, DateTime endTime)
        {
            // Replay needs a parent tab panel and a manager, so cards without a panel and disposed
            // cards return silently.
            if (ParentTabPanel == null || m_guiManager == null)
            {
                return;
            }

            // Permission is checked again at execution time, independent of CanReplay.
            if (!m_guiManager.PermissionsManager.IsAllowed(Privilege.CrossCameraPlayback, m_event?.DeviceId))
            {
                return;
            }

            var timer = endTime - startTime;
            if (timer < TimeSpan.MinValue)
            {
                return;
            }

            // Only the start time is applied; playback then runs on from there.
            ParentTabPanel.Playback.CurrentTime = startTime;
            ParentTabPanel.Playback.Play();
        }

        private void ZoomToEventOnTimeline_(DateTime startZoomTime, DateTime endZoomTime)
        {
            if (startZoomTime < DateTime.MinValue || endZoomTime < DateTime.MinValue)
            {
                return;
            }

            // The panel or its playback may be null, in which case no zoom happens.
            ParentTabPanel?.Playback?.SetView(new EagleCs.TimeRange(startZoomTime, endZoomTime), true);
        }

        public void ReplayFocusedEvent()
        {
            // Same path as ReplayCommand, including the hand-off to an observer.
            Replay_();
        }
    }
}
