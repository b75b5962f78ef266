using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using EagleCs;
using GuiClr.App;

namespace GuiClr.Timeline
{
    /// <summary>
    /// The timeline at the bottom of a view window (ViewWindowUI's m_timeline): the tabs of the
    /// window share it through TabPanel.ParentWindowTimeline. It keeps the visible range (View),
    /// the selection, the marker (the playback's current time) and the display options, and raises
    /// the changes; zoom and pan move the view about its centre.
    /// </summary>
    public class TimelinePanel : UserControl, IWindowTimeline
    {
        private readonly TextBlock m_viewText = new TextBlock();
        private IViewWindow m_viewWindow;
        private IStreamGroupVC m_playbackVC;
        private TimeRange m_view;
        private TimeRange? m_selection;
        private ITimelineHilight m_hilight;
        private List<BaseMarker> m_markers = new List<BaseMarker>();
        private ITimelineFilterParams m_filter;
        private bool m_bIsGloballySynced;
        private bool m_bGlobalSyncEnabled = true;

        public TimelinePanel()
        {
            var now = DateTime.UtcNow;
            m_view = new TimeRange(now.AddHours(-1), now);
            Content = CreateTransport_();
            TimelineControl = new TimelineControl(this);
            ShowBookmarks = ShowMarkers = ShowMotionBars = true;
            UpdateViewText_();
        }

        public TimelineControl TimelineControl { get; }

        /// <summary>
        /// The window whose tabs the timeline serves.
        /// </summary>
        public IViewWindow ViewWindow
        {
            get { return m_viewWindow; }
            set
            {
                if (m_viewWindow != null)
                {
                    m_viewWindow.FocusedPanelChanged -= OnFocusedPanelChanged_;
                }
                m_viewWindow = value;
                if (m_viewWindow != null)
                {
                    m_viewWindow.FocusedPanelChanged += OnFocusedPanelChanged_;
                }
                OnFocusedPanelChanged_();
            }
        }

        public IStreamGroupVC PlaybackVC
        {
            get { return m_playbackVC; }
            set
            {
                if (m_playbackVC == value)
                {
                    return;
                }
                m_playbackVC = value;
                OnPropertyChanged_(nameof(PlaybackVC));
                DevicesChanged?.Invoke();
            }
        }

        public bool IsPaused => m_playbackVC?.IsPaused() ?? true;

        public IEnumerable<DeviceGid> Devices => Enumerable.Empty<DeviceGid>();

        #region Range, view and selection
        /// <summary>
        /// The whole range the timeline can show: from the start of the view to now.
        /// </summary>
        public TimeRange Range
        {
            get
            {
                var now = DateTime.UtcNow;
                return new TimeRange(m_view.StartTime < now ? m_view.StartTime : now, m_view.EndTime > now ? m_view.EndTime : now);
            }
        }

        public TimeRange View
        {
            get { return m_view; }
            set { SetView(value, false); }
        }

        public void SetView(TimeRange range, bool bZoom)
        {
            if (range == m_view || !range.HasDuration)
            {
                return;
            }
            m_view = range;
            UpdateViewText_();
            OnPropertyChanged_(nameof(View));
            ViewChanged?.Invoke(m_view);
        }

        public TimeRange? Selection
        {
            get { return m_selection; }
            set { SetSelection(value, false); }
        }

        /// <summary>
        /// With bZoom the view is moved to show the whole selection.
        /// </summary>
        public void SetSelection(TimeRange? range, bool bZoom)
        {
            if (range == m_selection)
            {
                return;
            }
            IsSelectionChanging = true;
            m_selection = range;
            IsSelectionChanging = false;
            OnPropertyChanged_(nameof(Selection));
            SelectionChanged?.Invoke(m_selection);

            if (bZoom && range.HasValue && range.Value.HasDuration)
            {
                SetView(range.Value, true);
            }
        }

        public TimeRange? DefaultSelection => null;

        public event NullableTimeRangeHandler SelectionChanged;
        public event NullableTimeRangeHandler ViewChanged;

        /// <summary>
        /// Zooms about the centre of the view: a positive percentage shows that much less time.
        /// </summary>
        public void Zoom(float pct)
        {
            var duration = TimeSpan.FromTicks((long)(m_view.Duration.Ticks * (1.0 - pct / 100.0)));
            if (duration <= TimeSpan.Zero)
            {
                return;
            }
            var centre = m_view.StartTime + TimeSpan.FromTicks(m_view.Duration.Ticks / 2);
            SetView(new TimeRange(centre - TimeSpan.FromTicks(duration.Ticks / 2), centre + TimeSpan.FromTicks(duration.Ticks / 2)), true);
        }

        /// <summary>
        /// Moves the view by a percentage of its length; a positive one moves it later.
        /// </summary>
        public void Pan(float pct)
        {
            var offset = TimeSpan.FromTicks((long)(m_view.Duration.Ticks * (pct / 100.0)));
            SetView(new TimeRange(m_view.StartTime + offset, m_view.EndTime + offset), false);
        }

        public void PanToBounds(bool bStart)
        {
            var range = Range;
            var duration = m_view.Duration;
            SetView(bStart ? new TimeRange(range.StartTime, range.StartTime + duration) : new TimeRange(range.EndTime - duration, range.EndTime), false);
        }

        /// <summary>
        /// Puts the marker (the playback's current time) in the middle of the view.
        /// </summary>
        internal void CenterOnMarker()
        {
            if (m_playbackVC == null)
            {
                return;
            }
            var half = TimeSpan.FromTicks(m_view.Duration.Ticks / 2);
            var marker = m_playbackVC.CurrentTime;
            SetView(new TimeRange(marker - half, marker + half), false);
        }
        #endregion

        #region Bookmarks, hilights and markers
        /// <summary>
        /// Bookmarks are kept per site: the range is bookmarked on the site of the first device.
        /// </summary>
        public void AddBookmark(TimeRange timeRange, IEnumerable<DeviceGid> devices)
        {
            var deviceList = (devices ?? Enumerable.Empty<DeviceGid>()).ToList();
            if (deviceList.Count == 0)
            {
                return;
            }
            GuiClr.App.GuiManager.Instance.AddBookmark(deviceList[0].ToClusterGid, timeRange.StartTime, timeRange.EndTime, deviceList);
        }

        /// <summary>
        /// A bookmark opens in the bookmark dialog (BookmarkSettings). No bookmark (the add-bookmark
        /// key) bookmarks the selection, or the marker padded by BookmarkTimePaddingSeconds, on the
        /// devices the window plays back.
        /// </summary>
        public void EditBookmark(BookmarkGid id)
        {
            if (id != null)
            {
                GuiClr.Bookmarks.BookmarkSettings.EditBookmark(id);
                return;
            }
            if (m_viewWindow == null)
            {
                return;
            }
            var range = m_selection;
            if (range == null && m_playbackVC != null)
            {
                var padding = TimeSpan.FromSeconds(GuiClr.App.GuiManager.Instance.ConfigItemManager.GetIntConfigItem(GuiClr.Configs.ConfigItemNames.BookmarkTimePaddingSeconds));
                range = new TimeRange(m_playbackVC.CurrentTime - padding, m_playbackVC.CurrentTime + padding);
            }
            if (range != null)
            {
                AddBookmark(range.Value, m_viewWindow.ActiveObjectTracker.GetActive(TrackingType.playback).OfType<DeviceGid>());
            }
        }

        public void SetHilight(ITimelineHilight hilight, bool bZoom)
        {
            m_hilight = hilight;
            OverlaysChanged?.Invoke();
        }

        public void SetMarkers(IEnumerable<BaseMarker> markers)
        {
            m_markers = (markers ?? Enumerable.Empty<BaseMarker>()).ToList();
            OverlaysChanged?.Invoke();
        }
        #endregion

        #region Options
        public bool IsScrubbing { get; private set; }
        public bool IsSelectionChanging { get; private set; }

        public bool ShowBookmarks { get; set; }
        public bool ShowMarkers { get; set; }
        public bool ShowMotionBars { get; set; }
        public bool ShowUnusualBars { get; set; }
        public bool ShowArchiveData { get; set; }
        public bool ShowFailoverData { get; set; }
        public bool SortByMarkers { get; set; }
        public bool AllowTimelineFilters { get; set; }

        public ITimelineFilterParams Filter
        {
            get { return m_filter; }
            set
            {
                if (m_filter == value)
                {
                    return;
                }
                m_filter = value;
                OnPropertyChanged_(nameof(Filter));
                FilterChanged?.Invoke();
            }
        }

        public event VoidHandler FilterChanged;
        public event VoidHandler DevicesChanged;
        public event VoidHandler OverlaysChanged;
        #endregion

        #region Global synchronization
        public bool IsGloballySynced
        {
            get { return m_bIsGloballySynced; }
            set { SetGlobalSynchronization(value); }
        }

        /// <summary>
        /// Ignored while global synchronization is disabled.
        /// </summary>
        public void SetGlobalSynchronization(bool bIsGloballySynchronized)
        {
            if (!m_bGlobalSyncEnabled || m_bIsGloballySynced == bIsGloballySynchronized)
            {
                return;
            }
            m_bIsGloballySynced = bIsGloballySynchronized;
            OnPropertyChanged_(nameof(IsGloballySynced));
            GlobalSyncChanged?.Invoke(m_bIsGloballySynced);
        }

        /// <summary>
        /// Disabling also ends a global synchronization in force.
        /// </summary>
        public void SetGlobalSynchronizationEnable(bool bIsEnabled)
        {
            if (!bIsEnabled)
            {
                SetGlobalSynchronization(false);
            }
            m_bGlobalSyncEnabled = bIsEnabled;
        }

        public event BoolHandler GlobalSyncChanged;
        #endregion

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged_(string name)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }

        private void UpdateViewText_()
        {
            m_viewText.Text = m_view.StartTime.ToLocalTime() + " - " + m_view.EndTime.ToLocalTime();
            UpdateSeekBar_();
        }

        #region Transport
        /// <summary>
        /// The transport of the focused panel's playback, as the keyboard's transport actions
        /// drive it: step back, play/pause, step forward, the speed, and a seek bar over the view
        /// that follows and sets the playback's current time.
        /// </summary>
        private System.Windows.FrameworkElement CreateTransport_()
        {
            var buttons = new StackPanel { Orientation = Orientation.Horizontal };
            buttons.Children.Add(CreateTransportButton_("\u23EE", playback => playback.Step(false)));
            buttons.Children.Add(CreateTransportButton_("\u23EF", playback => playback.TogglePlayPause()));
            buttons.Children.Add(CreateTransportButton_("\u23ED", playback => playback.Step(true)));
            foreach (double speed in ms_speeds)
            {
                m_speedBox.Items.Add(speed);
            }
            m_speedBox.SelectionChanged += (sender, e) =>
            {
                var playback = FocusedPlayback_;
                if (playback != null && m_speedBox.SelectedItem is double speed && playback.Speed != speed)
                {
                    playback.Speed = speed;
                }
            };
            buttons.Children.Add(m_speedBox);
            m_viewText.Margin = new System.Windows.Thickness(8, 0, 8, 0);
            m_viewText.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            buttons.Children.Add(m_viewText);

            m_seekBar.Minimum = 0.0;
            m_seekBar.Maximum = 1.0;
            m_seekBar.ValueChanged += (sender, e) =>
            {
                var playback = FocusedPlayback_;
                if (m_bUpdatingSeekBar || playback == null)
                {
                    return;
                }
                playback.SetCurrentTime(m_view.StartTime + TimeSpan.FromTicks((long)(m_view.Duration.Ticks * e.NewValue)));
            };

            var panel = new DockPanel();
            DockPanel.SetDock(buttons, Dock.Left);
            panel.Children.Add(buttons);
            panel.Children.Add(m_seekBar);
            return panel;
        }

        private Button CreateTransportButton_(string text, Action<IPlayback> action)
        {
            var button = new Button { Content = text, MinWidth = 28 };
            button.Click += (sender, e) =>
            {
                var playback = FocusedPlayback_;
                if (playback != null)
                {
                    action(playback);
                }
            };
            return button;
        }

        /// <summary>
        /// The playback of the window's focused panel, when it has one (as TimelineAction).
        /// </summary>
        private IPlayback FocusedPlayback_
        {
            get
            {
                ITabPanel panel = m_viewWindow?.FocusedPanel;
                return panel != null && panel.HasPlayback ? panel.Playback : null;
            }
        }

        private void OnFocusedPanelChanged_()
        {
            if (m_focusedPanel != null)
            {
                m_focusedPanel.HasPlaybackChanged -= OnPlaybackChanged_;
            }
            m_focusedPanel = m_viewWindow?.FocusedPanel;
            if (m_focusedPanel != null)
            {
                m_focusedPanel.HasPlaybackChanged += OnPlaybackChanged_;
            }
            OnPlaybackChanged_();
        }

        /// <summary>
        /// Follows the focused panel's playback (made when the panel first plays back).
        /// </summary>
        private void OnPlaybackChanged_()
        {
            if (m_playback != null)
            {
                m_playback.CurrentTimeChanged -= OnPlaybackTimeChanged_;
                m_playback.SpeedChanged -= OnPlaybackSpeedChanged_;
            }
            m_playback = FocusedPlayback_;
            if (m_playback != null)
            {
                m_playback.CurrentTimeChanged += OnPlaybackTimeChanged_;
                m_playback.SpeedChanged += OnPlaybackSpeedChanged_;
                OnPlaybackSpeedChanged_(m_playback.Speed);
            }
            UpdateSeekBar_();
        }

        private void OnPlaybackTimeChanged_(DateTime time)
        {
            Dispatcher.BeginInvoke((Action)UpdateSeekBar_);
        }

        private void OnPlaybackSpeedChanged_(double speed)
        {
            Dispatcher.BeginInvoke((Action)(() => m_speedBox.SelectedItem = ms_speeds.Contains(speed) ? (object)speed : null));
        }

        /// <summary>
        /// Puts the seek bar at the playback's current time within the view.
        /// </summary>
        private void UpdateSeekBar_()
        {
            var playback = m_playback;
            if (playback == null || !m_view.HasDuration)
            {
                return;
            }
            m_bUpdatingSeekBar = true;
            m_seekBar.Value = Math.Max(0.0, Math.Min(1.0, (double)(playback.CurrentTime - m_view.StartTime).Ticks / m_view.Duration.Ticks));
            m_bUpdatingSeekBar = false;
        }

        private static readonly double[] ms_speeds = { -1.0, 0.25, 0.5, 1.0, 2.0, 4.0, 8.0 };
        private readonly ComboBox m_speedBox = new ComboBox { MinWidth = 56 };
        private readonly Slider m_seekBar = new Slider { VerticalAlignment = System.Windows.VerticalAlignment.Center };
        private ITabPanel m_focusedPanel;
        private IPlayback m_playback;
        private bool m_bUpdatingSeekBar;
        #endregion
    }

    /// <summary>
    /// The time axis of a TimelinePanel, which the timeline actions drive.
    /// </summary>
    public class TimelineControl
    {
        private readonly TimelinePanel m_panel;

        public TimelineControl(TimelinePanel panel)
        {
            m_panel = panel;
        }

        public void CenterOnMarker()
        {
            m_panel.CenterOnMarker();
        }

        /// <summary>
        /// A null bookmark means the one under the marker.
        /// </summary>
        public void EditBookmark(BookmarkGid id)
        {
            m_panel.EditBookmark(id);
        }
    }
}
