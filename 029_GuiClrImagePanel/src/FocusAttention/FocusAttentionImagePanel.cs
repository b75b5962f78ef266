using EagleCs;
using GuiClr.App;
using GuiClr.App.FocusAttention;
using GuiClr.Commands;
using GuiClr.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Enums = GuiClr.App.Enums;

namespace GuiClr.ImagePanel.FocusAttention
{
   /// <summary>
   /// Represents image panels display in the Focus and attention view.
   /// </summary>
   public class FocusAttentionImagePanel : ImagePanel, IFocusAttentionLogEntry, IFocusAttentionCard
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="eventDetails"></param>
      public FocusAttentionImagePanel(IFocusAttentionEvent eventDetails, bool shouldShowOverlays = true)
      {
         ReplayCommand = new DelegateCommand(Replay_, () => { return CanReplay; });
         GoBackLiveCommand = new Command(null, GoLive_);
         BookmarkCommand = new DelegateCommand(Bookmark_, () => { return CanReplay; });
         ExportCommand = new DelegateCommand(Export_, () => { return CanExport; });
         TogglePinCommand = new Command(TogglePin_);
         SendToAnotherTabCommand = new DelegateCommand(SendToAnotherTab_, () => { return CanReplay; });
         ShareEventCommand = new DelegateCommand(ShareEvent_, () => { return CanShareEvent_; });
         ReturnToViewCommand = new DelegateCommand(ReturnToView_);

         ReplayProgressBar = new FocusAttentionReplayProgressBar();

         // Recorded video imagepanels in Focus & attention should not
         // display timestamps.
         m_textOverlayView.Visibility = Visibility.Collapsed;

         EventDetails = eventDetails;

         DeviceId = EventDetails.DeviceId;
         StreamMode = StreamMode.LIVE;
         AllowAppearanceSearch = true;
         ShouldShowOverlays = shouldShowOverlays;

         ClearOnInactive = true;
      }

      private const int k_replayBufferSeconds = 5;
      private const int k_timelineZoomBufferSeconds = 30;
      private DockPanel m_container = new DockPanel();
      private bool m_isInFeedMode = false;
      private bool m_isPinned;
      public bool ShouldShowOverlays { get; private set; }

      /// <summary>
      /// Gets or sets the event details the image panel is representing.
      /// </summary>
      public IFocusAttentionEvent EventDetails
      {
         get { return m_eventDetails; }
         set
         {
            if (m_eventDetails != value)
            {
               m_eventDetails = value;
               OnEventDetailsChanged_();
               NotifyPropertyChanged_("EventDetails");
            }
         }
      }
      private DateTime m_replayEndTime;
      private IFocusAttentionEvent m_eventDetails;
      private IFocusAttentionEventObserver m_observer;

      /// <summary>
      /// Gets a value indicating if this event can be replayed.
      /// </summary>
      public bool CanReplay
      {
         get
         {
            if (IsPlayback)
            {
               if (!m_bHasRecordedData)
                  return false;
            }
            else if (IsLoaded && m_rootInfo != null && !m_bHasRecordedData)
            {
               if (!m_rootInfo.IsConnected || !m_rootInfo.IsActive)
                  return false;
            }

            return CanViewRecordedVideo;
         }
      }

      /// <summary>
      /// Gets or sets a value indicating if this image panel is pinned.
      /// </summary>
      public bool IsPinned
      {
         get
         {
            return m_isPinned;
         }
         set
         {
            m_isPinned = value;
            NotifyPropertyChanged_("IsPinned");
         }
      }

      public FocusAttentionReplayProgressBar ReplayProgressBar { get; }

      #region FocusAttentionAlarmCard

      /// <summary>
      /// Gets the associated alarm guid for this event.
      /// </summary>
      public AlarmGid AlarmGid { get; set; }

      #endregion

      #region Command Objects

      /// <summary>
      /// Gets a command object that can bookmark an overlayed image panel's camera.
      /// </summary>
      public ICommand BookmarkCommand { get; }

      /// <summary>
      /// Determines if an overlayed image panel's camera can be bookmarked.
      /// </summary>
      public bool CanBookmark => GuiManager.Instance.HasCap(AppCaps_t.MEDIA_INTERFACE);

      /// <summary>
      /// Gets a command object that can return an overlayed image panel to live playback.
      /// </summary>
      public ICommand GoBackLiveCommand { get; }

      /// <summary>
      /// Gets a command object that can replay an overlayed image panel.
      /// </summary>
      public ICommand ReplayCommand { get; }

      /// <summary>
      /// Gets a command object that will send the camera represented by this event to another tab.
      /// </summary>
      public ICommand SendToAnotherTabCommand { get; }

      /// <summary>
      /// Gets a command object that will share this event.
      /// </summary>
      public ICommand ShareEventCommand { get; }

      /// <summary>
      /// Gets or sets a command object that can pin or unpin this event.
      /// </summary>
      public ICommand TogglePinCommand { get; set; }

      /// <summary>
      /// Gets or sets a command object that will return the representing log entry to the view it was pinned from.
      /// </summary>
      public ICommand ReturnToViewCommand { get; set; }

      #endregion

      #region ShareEvent

      /// <summary>
      /// Gets or sets a command object that can export.
      /// </summary>
      public ICommand ExportCommand { get; set; }

      /// <summary>
      /// Determines if this represented event can be exported.
      /// </summary>
      public bool CanExport
      {
         get
         {
            HashSet<DeviceGid> devices = GetAssociatedDevices_();
            // The export privilege is checked against every device of the set.
            return devices.All(device => GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.EXPORT, device));
         }
      }

      private void Bookmark_()
      {
         HashSet<DeviceGid> devices = GetAssociatedDevices_();

         // An event with no end time is still in progress, so the bookmark runs up to the current
         // moment.
         DateTime endTime = DateTime.Now;
         if (EventDetails.EndTime.HasValue)
            endTime = EventDetails.EndTime.Value;

         GuiManager.Instance.AddBookmark(DeviceId.ToClusterGid, EventDetails.EventTime, endTime, devices);
      }

      private async void Export_()
      {
         HashSet<DeviceGid> devices = GetAssociatedDevices_();

         // An event with no end time is exported up to the current moment.
         DateTime endTime = DateTime.Now;
         if (EventDetails.EndTime.HasValue)
            endTime = EventDetails.EndTime.Value;

         await GuiManager.Instance.ExportManager.ExportQueue.AddAsync(devices.ToList(), EventDetails.EventTime, endTime, Enums.ExportEntryPoint.ExportFromFocus_Attention);
      }

      #endregion

      private void GoLive_(object args)
      {
         // With an observer in feed mode, returning to live goes through the feed instead of
         // switching this panel's own stream mode.
         if (m_observer != null && m_isInFeedMode)
         {
            m_observer.ShowLiveEvent(EventDetails);
         }
         else
         {
            StreamMode = StreamMode.LIVE;

            if (ParentTabPanel != null)
            {
               // A new delegate over the same target and method compares equal, so this removes
               // the handler that ReplayEvent_ added.
               ParentTabPanel.Playback.CurrentTimeChanged -= new TimeHandler(OnPlayBackTimeChanged_);
            }

            ReplayProgressBar.Stop();
         }
      }

      private void Replay_()
      {
         // When subscribed, the observer decides how the event is replayed, so the local replay
         // path is skipped.
         if (m_observer != null)
         {
            m_observer.OnNext(EventDetails);
         }
         else
         {
            if (ParentTabPanel == null)
               return;

            StartReplay_();
         }
      }

      /// <summary>
      /// Order matters: the zoom window is computed from the replay window, and the timeline is
      /// zoomed before playback starts so the seek lands inside the visible range. Example: event
      /// 10:00:00 ending 10:00:20 replays 09:59:55–10:00:25 and zooms to 09:59:25–10:00:55.
      /// </summary>
      private void StartReplay_()
      {
         //Calculate the replay start time.
         DateTime replayStartTime = CalculateReplayStartTime_();

         //Calculate the replay end time.
         DateTime replayEndTime = CalculateReplayEndTime_();

         DateTime zoomStartTime = CalculateZoomStartTime_();

         DateTime zoomEndTime = CalculateZoomEndTime_();

         ZoomToEventOnTimeline_(zoomStartTime, zoomEndTime);

         //Call replayEvent_ with the calculated start and end times.
         ReplayEvent_(replayStartTime, replayEndTime);
      }

      private void SendToAnotherTab_()
      {
         // Returns null when there is no device or no view panel could be created; nothing is
         // added then.
         ViewPanel newViewPanel = CreateViewPanelWithAssociatedDevices_();

         if (newViewPanel == null)
            return;

         GuiManager.Instance.ActiveWindow.AddPanelNoFocus(newViewPanel);
         newViewPanel.Flash();
      }

      private void ShareEvent_()
      {
         // Sharing builds the same multi-camera view panel as sending to a tab and runs its share
         // command.
         ViewPanel employeeInvolvedDevices = CreateViewPanelWithAssociatedDevices_();

         if (employeeInvolvedDevices == null)
            return;

         employeeInvolvedDevices.ShareCommand.Execute(null);
      }

      private void TogglePin_()
      {
         IsPinned = !IsPinned;
      }

      private void ReturnToView_()
      {
         IFocusAttentionPanel focusAttentionPanel = ParentTabPanel as IFocusAttentionPanel;

         focusAttentionPanel?.ReturnLogEntryToView(this);
      }

      /// <summary>
      /// End the represented event (in Feed stream mode or Standard stream mode with alarms)
      /// that is still in progress and disable the ability to show the live event. Only used
      /// when the associated device/camera has been deleted.
      /// </summary>
      public void EndEvent()
      {
         // In feed mode an alarmed entry is closed and disposed outright; otherwise only the alert
         // decorators are removed and the panel stays.
         if (IsInFeedMode && HasAlarm)
         {
            HasAlarm = false;
            Close();
            Dispose();
            return;
         }

         // Kills the alert decorator since "Alarm ended"
         foreach (IAlertDecorator decorator in m_decorators.OfType<IAlertDecorator>().ToList())
         {
            m_decorators.Remove(decorator);
            decorator.Dispose();
         }

         HasAlarm = false;
         UpdateDecoratorStack_();
      }

      #region IObservable<>

      /// <summary>
      /// Subscribes to events via an observer.
      /// </summary>
      /// <param name="observer"></param>
      /// <returns></returns>
      public IDisposable Subscribe(IObserver<IFocusAttentionEvent> observer)
      {
         // Any observer that is not an IFocusAttentionEventObserver leaves m_observer null, so
         // commands fall back to local replay and live switching.
         m_observer = observer as IFocusAttentionEventObserver;
         var subscribed = m_observer;
         return new FocusAttentionSubscription(() => { if (m_observer == subscribed) m_observer = null; });
      }

      #endregion

      #region IActiveChild

      /// <summary>
      /// Sets the image panel to active.
      /// </summary>
      public void SetActive()
      {
         if (!Active)
            Active = true;
      }

      /// <summary>
      /// Sets the image panel to inactive.
      /// </summary>
      public void SetInactive()
      {
         if (Active)
            Active = false;
      }

      #endregion

      #region IFocusAttentionEventLogEntry

      /// <summary>
      /// Determines if the logged entry has be added to view in Feed streaming mode. Although this is not live view, feed replay
      /// is still considered live streaming for an image panel.
      /// </summary>
      public bool IsInFeedMode
      {
         get
         {
            // A panel that is not live also counts as being in feed mode, whatever the stored flag
            // says.
            return m_isInFeedMode || !IsLive;
         }

         set
         {
            m_isInFeedMode = true;
            NotifyPropertyChanged_("IsInFeedMode");
         }
      }

      /// <summary>
      /// Notify child that it has been replayed via log entry click.
      /// </summary>
      public void ReplayFocusedEvent()
      {
         // A log-entry click replays directly, bypassing the observer that Replay_ would use.
         if (CanReplay)
         {
            StartReplay_();
         }
      }

      #endregion

      #region Dispose

      /// <summary>
      /// Disposes of this image panel.
      /// </summary>
      public override void Dispose()
      {
         // The observer is cleared first so nothing done during teardown is routed back to the
         // feed.
         m_observer = null;

         if (ParentTabPanel?.Playback != null)
            ParentTabPanel.Playback.CurrentTimeChanged -= new TimeHandler(OnPlayBackTimeChanged_);

         m_container?.Children.Clear();
         if (m_background != null)
            m_background.Child = null;

         // Decorator contents are cleared so each element is released from its parent before the
         // list is dropped.
         foreach (ContentControl control in m_currentDecorators)
            control.Content = null;

         m_currentDecorators.Clear();

         foreach (IAlertDecorator decorator in m_decorators.OfType<IAlertDecorator>().ToList())
         {
            m_decorators.Remove(decorator);
            decorator.Dispose();
         }

         // The event details are owned by this panel and disposed with it; Clone gives the copy
         // its own clone of them.
         m_eventDetails?.Dispose();

         base.Dispose();
      }

      #endregion

      protected override void OnActiveChanged_()
      {
         base.OnActiveChanged_();

         // Streaming follows the active state, so an inactive panel stops streaming.
         IsStreaming = Active;
      }

      #region IPanel

      /// <summary>
      /// Gets a value indicating if this image panel can be closed.
      /// </summary>
      public override bool CanClose => true;

      public override IChildPanel Clone()
      {
         // The clone receives its own copy of the event details, so disposing one panel does not
         // dispose the other's.
         FocusAttentionImagePanel clonedPanel = new FocusAttentionImagePanel(EventDetails.Clone())
         {
            ParentTabPanel = ParentTabPanel,
            DeviceId = DeviceId,
            StreamMode = StreamMode,
            m_vc =
            {
               InputRoi = m_vc.InputRoi
            },
            AllowUnusualFilter = AllowUnusualFilter,
         };

         return clonedPanel;
      }

      /// <summary>
      /// Gets a value indicating if this panel can be maximized.
      /// </summary>
      public override bool CanMaximize => false;

      #endregion

      #region UIElement Overrides

      protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
      {
         // do nothing since "focus/select this panel" is no longer a thing
      }

      /// <summary>
      /// Fires after the mouse enters this image panel.
      /// </summary>
      /// <param name="e"></param>
      protected override void OnMouseEnter(MouseEventArgs e)
      {
         base.OnMouseEnter(e);

         ToggleHighlight_(DeviceId, true);
      }

      /// <summary>
      /// Fires after the mouse leaves this image panel.
      /// </summary>
      /// <param name="e"></param>
      protected override void OnMouseLeave(MouseEventArgs e)
      {
         base.OnMouseLeave(e);

         ToggleHighlight_(DeviceId, false);
      }

      private void ToggleHighlight_(DeviceGid device, bool shouldHighlight)
      {
         // Highlighting is only forwarded to the observer in feed mode; otherwise it does nothing.
         if (m_isInFeedMode && m_observer != null)
         {
            m_observer.HighlightItem(device, shouldHighlight);
         }
      }

      protected override void UpdateDecoratorStack_()
      {
         // Old content is detached first because a WPF element can have only one logical parent,
         // and re-adding it while still attached throws.
         m_background.Child = null;
         m_container.Children.Clear();

         foreach (ContentControl control in m_currentDecorators)
            control.Content = null;

         m_currentDecorators.Clear();

         if (m_decorators.Count == 0)
         {
            m_container.Children.Add(m_panelItems);
         }
         else
         {
            // The first decorator is the outermost; each one wraps the next, and the last wraps
            // the panel items.
            m_container.Children.Add(m_decorators[0]);

            for (int i = 1; i < m_decorators.Count; ++i)
            {
               m_decorators[i - 1].Content = m_decorators[i];
            }

            m_decorators[m_decorators.Count - 1].Content = m_panelItems;
         }

         m_currentDecorators.Clear();
         m_currentDecorators.AddRange(m_decorators);

         // set the container as the child
         m_background.Child = m_container;
      }

      #endregion

      protected override void OnDeviceChanged_(DeviceGid deviceId)
      {
         // The highlight is removed from the old device before the switch and applied to the new
         // one afterwards.
         ToggleHighlight_(m_device, false);

         base.OnDeviceChanged_(deviceId);
         // The event details are kept on the same device the panel shows.
         EventDetails.UpdateDevice(deviceId);

         ToggleHighlight_(deviceId, true);
      }

      protected override void OnClose_()
      {
         // Closing always leaves the panel in live mode and stops listening to playback time.
         StreamMode = StreamMode.LIVE;

         if (ParentTabPanel != null)
         {
            ParentTabPanel.Playback.CurrentTimeChanged -= new TimeHandler(OnPlayBackTimeChanged_);
         }

         ToggleHighlight_(DeviceId, false);
         ReplayProgressBar.Stop();
         base.OnClose_();
      }

      private bool CanShareEvent_
      {
         get
         {
            return CanSaveSnapshot && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.PERMISSION_SHARING);
         }
      }

      protected virtual void OnEventDetailsChanged_() { }

      #region Helper Methods

      /// <summary>
      /// Get the devices that are associated with this event, which is the deviceId of this event, as well as the associated camera devices related to this image panel's alarm.
      /// </summary>
      /// <returns></returns>
      private HashSet<DeviceGid> GetAssociatedDevices_()
      {
         // Starts with the panel's own device; the set drops duplicates when that device is also
         // an associated camera.
         HashSet<DeviceGid> devices = new HashSet<DeviceGid>() { DeviceId };
         if (AlarmGid != null)
         {
            // If several alarm infos share the id, the last one in the catalog is used.
            IAlarmInfo alarm = GuiManager.Instance.SystemCatalog.AlarmInfos.LastOrDefault(a => a.Id == AlarmGid);
            if (alarm != null)
            {
               foreach (DeviceGid device in alarm.AssociatedCameras)
               {
                  devices.Add(device);
               }
            }
         }

         return devices;
      }

      /// <summary>
      /// Creates a view panel and populates it with the devices associated with the focused event.
      /// </summary>
      /// <returns></returns>
      private ViewPanel CreateViewPanelWithAssociatedDevices_()
      {
         if (DeviceId == null)
            return null;

         ViewPanel viewPanel = GuiManager.Instance.CreateViewPanel() as ViewPanel;
         if (viewPanel == null)
            return null;

         HashSet<DeviceGid> devices = GetAssociatedDevices_();
         ClientRefObjects refObjects = new ClientRefObjects();
         foreach (DeviceGid device in devices)
         {
            var refObject = new ClientRefObject(device, new ClientObjectDeviceParams(ClientObjectDeviceType_t.DEVICE));
            refObjects.objects.Add(refObject);
         }

         viewPanel.ViewMode = StreamMode.PLAYBACK;
         // The new tab opens in playback at the start of the replay margin, five seconds before
         // the event.
         viewPanel.Playback.CurrentTime = EventDetails.EventTime.AddSeconds(-k_replayBufferSeconds);
         viewPanel.Text = EventDetails.GetEventName();

         // The layout is sized to the number of unique devices.
         viewPanel.SetLayoutToMinimum(refObjects.objects.Count);
         viewPanel.AddChildren(refObjects);

         return viewPanel;
      }

      /// <summary>
      /// Calculate the replay end time of this event.
      /// </summary>
      /// <returns></returns>
      private DateTime CalculateReplayEndTime_()
      {
         // Without an end time the replay runs until the time of the call, with no trailing
         // margin.
         DateTime replayEndTime = DateTime.Now;
         if (EventDetails.EndTime.HasValue)
         {
            DateTime endTime = EventDetails.EndTime.Value;

            // Adds a five-second margin after the event end, e.g. 10:00:20 becomes 10:00:25.
            replayEndTime = endTime + TimeSpan.FromSeconds(k_replayBufferSeconds);
         }

         return replayEndTime;
      }

      /// <summary>
      /// Calculate the replay time of this event.
      /// </summary>
      /// <returns></returns>
      private DateTime CalculateReplayStartTime_()
      {
         // Starts five seconds before the event, e.g. 10:00:00 becomes 09:59:55.
         DateTime replayStartTime = EventDetails.EventTime - TimeSpan.FromSeconds(k_replayBufferSeconds);

         return replayStartTime;
      }

      /// <summary>
      /// Calculate the end time of the timeline zoom for this event.
      /// </summary>
      /// <returns></returns>
      private DateTime CalculateZoomEndTime_()
      {
         // Widens the replay end by 30 more seconds, e.g. 10:00:25 becomes 10:00:55.
         DateTime zoomEndTime = CalculateReplayEndTime_() + TimeSpan.FromSeconds(k_timelineZoomBufferSeconds);

         return zoomEndTime;
      }

      private DateTime CalculateZoomStartTime_()
      {
         // Widens the replay start by 30 more seconds, e.g. 09:59:55 becomes 09:59:25.
         DateTime zoomStartTime = CalculateReplayStartTime_() - TimeSpan.FromSeconds(k_timelineZoomBufferSeconds);

         return zoomStartTime;
      }

      /// <summary>
      /// Used to set the player to feed back to the live stream when playback reached the event end time.
      /// </summary>
      /// <param name="time"></param>
      private void OnPlayBackTimeChanged_(DateTime time)
      {
         // Playback times are converted to local time before comparing them with the replay end,
         // which is local.
         DateTime localTime = EagleClr.DateTimeOps.ToLocalTime(time);

         ReplayProgressBar.Update(localTime);

         if (localTime >= m_replayEndTime)
         {
            // Invoke runs GoLive_ on the panel's dispatcher and blocks until it finishes, since it
            // changes UI state.
            Dispatcher.Invoke(() =>
            {
               GoLive_(null);
            });
         }
      }

      private void ReplayEvent_(DateTime startTime, DateTime endTime)
      {
         if (ParentTabPanel == null)
            return;

         // Without playback access for the device the replay silently does nothing.
         if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.PLAYBACK_ACCESS, DeviceId))
            return;

         // Removed before being re-added below so repeated replays never stack duplicate time
         // handlers.
         ParentTabPanel.Playback.CurrentTimeChanged -= new TimeHandler(OnPlayBackTimeChanged_);

         if (endTime - startTime < TimeSpan.MinValue)
            return;

         // Stored so the time handler knows when to return to live.
         m_replayEndTime = endTime;

         StreamMode = StreamMode.PLAYBACK;

         ParentTabPanel.Playback.CurrentTime = startTime;
         ParentTabPanel.Playback.Play();

         // The handler is attached only after the seek and play, so it tracks the new replay.
         ParentTabPanel.Playback.CurrentTimeChanged += new TimeHandler(OnPlayBackTimeChanged_);
         ReplayProgressBar.Start(startTime, endTime);
      }

      /// <summary>
      /// Zoom to event on timeline.
      /// </summary>
      /// <param name="startZoomTime"></param>
      /// <param name="endZoomTime"></param>
      private void ZoomToEventOnTimeline_(DateTime startZoomTime, DateTime endZoomTime)
      {
         if (startZoomTime < DateTime.MinValue)
            return;

         if (endZoomTime < DateTime.MinValue)
            return;

         TimeRange range = new TimeRange(startZoomTime, endZoomTime);
         var tabPanel = ParentTabPanel;
         if (tabPanel == null)
            return;

         var playback = tabPanel.Playback;
         if (playback == null)
            return;

         // The whole computed window is shown on the timeline around the event.
         playback.SetView(range, true);
      }

      #endregion
   }
}
