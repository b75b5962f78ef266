/*
 * Per-tab timeline playback that connects a stream-group controller (IStreamGroupVC) with the
 * window's timeline control. The controller owns current time, speed and play/pause. The timeline
 * control draws the view, selection, markers and filters. While globally synced, the controller is
 * the shared one from the GUI manager; otherwise it is a private StreamGroupVC, and it is swapped
 * whenever the sync state changes. The window timeline counts as active only while this playback
 * is Active; until then the view, selection, highlight, markers and display flags are cached here
 * and pushed to it in UpdateActiveTimeline_. Controller and timeline events are re-raised as this
 * object's own events.
 */
using System;
using System.Collections.Generic;
using EagleClr;
using EagleCs;
using GuiClr.Utils;
using GuiClr.SavedViews;

namespace GuiClr.App
{
    public class TabPanelPlayback : ProxyBase, IPlayback
    {
        /// <summary>
        /// The window timeline while Active, otherwise null; forwarding members check it, so calls
        /// made while inactive only update the cached fields or are dropped.
        /// </summary>
        private IWindowTimeline m_activeTimeline;
        private bool m_bActive;
        /// <summary>
        /// Whether global sync may be switched on; starts true and is pushed to each newly active
        /// timeline.
        /// </summary>
        private bool m_bGlobalSyncEnabled = true;
        private IWindowTimeline m_windowTimeline;
        private TimeRange m_view;
        /// <summary>
        /// Null means no selection; WindowTimeline and ApplyDefaults may replace a non-null but
        /// empty range with a default one.
        /// </summary>
        private TimeRange? m_selection;
        private ITimelineHilight m_hilight;
        private IEnumerable<BaseMarker> m_markers;

        private bool m_bShowBookmarks = true;
        private bool m_bShowMarkers = true;
        private bool m_bShowMotionBars = true;

        /// <summary>
        /// Controller this playback is attached to, with handlers and a counted reference; null
        /// before SetStreamGroupVC runs and after Dispose.
        /// </summary>
        private IStreamGroupVC m_playbackVC;
        /// <summary>
        /// Set once any current time has been applied, so later window timelines and defaults no
        /// longer overwrite it.
        /// </summary>
        private bool m_bCurrentTimeSet;
        private bool m_bIsGloballySynced;
        private bool m_bSortByMarkers;

        private IGuiManagerBase m_guiManager;
        private ITimelineFiltersViewModel m_timelineFilterViewModel;
        private bool m_bAllowTimelineFilters = true;

        private bool m_bShowUnusualBars;
        private bool m_bShowArchiveData;
        private bool m_bShowFailoverData;

        private bool m_bUpdate = true; //used to ignore calls that were triggered by the UI so we don't call back into the UI

        public TabPanelPlayback(IGuiManagerBase guiManager = null)
        {
            m_guiManager = guiManager ?? GuiManager.Instance;

            // No controller is attached yet, so GlobalSyncValueChanged_ returns early; this only
            // decides which controller SetStreamGroupVC picks next.
            IsGloballySynced = m_guiManager.ClientSettingsManager.GlobalSyncTab;
            SetStreamGroupVC();

            // A PlaybackCount of 1 means no other playback shares the controller, so seeding it
            // with the current time disturbs no other tab.
            if (m_bGlobalSyncEnabled && PlaybackCount == 1)
            {
                m_playbackVC.CurrentTime = DateTime.Now;
            }

            m_guiManager.ClientSettingsManager.LoopPlaybackChanged += OnLoopPlaybackChanged_;
        }

        /// <summary>
        /// Reverses construction and attachment: unhooks the active timeline, detaches from the
        /// controller (dropping its reference and playback count), disposes the filter view model
        /// and unhooks the loop setting. m_guiManager is null afterwards, and SetStreamGroupVC
        /// reads it, so it must not be called after this.
        /// </summary>
        public void Dispose()
        {
            if (m_activeTimeline != null)
            {
                m_activeTimeline.SelectionChanged -= OnSelectionChanged_;
                m_activeTimeline.ViewChanged -= OnViewChanged_;
                m_activeTimeline.GlobalSyncChanged -= OnGlobalSyncChanged_;
            }
            DetachStreamGroupVcHandlers_();
            TimelineFilterViewModel?.Dispose();
            TimelineFilterViewModel = null;
            if (m_guiManager != null)
            {
                m_guiManager.ClientSettingsManager.LoopPlaybackChanged -= OnLoopPlaybackChanged_;
                m_guiManager = null;
            }
        }

        public void SetStreamGroupVC()
        {
            // Detaching first lowers the old controller's reference and playback counts before the
            // new one's rise, keeping both balanced when sync is toggled back and forth.
            DetachStreamGroupVcHandlers_();
            m_playbackVC = m_bIsGloballySynced ? m_guiManager.GetPlaybackStreamGroupVC() : new StreamGroupVC();
            AttachStreamGroupVcHandlers_();
        }

        private void AttachStreamGroupVcHandlers_()
        {
            if (m_playbackVC == null)
            {
                return;
            }
            // Each attach adds one reference and one playback; DetachStreamGroupVcHandlers_ undoes
            // both, so a shared controller's counts track how many playbacks use it.
            m_playbackVC.IncreaseRefCount();
            m_playbackVC.Initialize();
            m_playbackVC.PlaybackCount++;
            m_playbackVC.SpeedChanged += OnSpeedChanged_;
            m_playbackVC.SpeedChangedByUser += OnSpeedChangedByUser_;
            m_playbackVC.CurrentTimeChanged += OnCurrentTimeChanged_;
            m_playbackVC.CurrentTimeChangedByUser += OnCurrentTimeChangedByUser_;
            m_playbackVC.PlayPauseChanged += OnPlayPauseChanged_;
            m_playbackVC.PlayPauseChangedByUser += OnPlayPauseChangedByUser_;
            m_playbackVC.EnsureTimeVisible += OnEnsureTimeVisible_;

            // Loop playback is applied only when the ReplayRepeat capability is present;
            // OnLoopPlaybackChanged_ repeats this when the setting changes.
            if (m_guiManager.HasCap(AppCaps.ReplayRepeat))
            {
                m_playbackVC.SetRepeat(m_guiManager.ClientSettingsManager.EnableLoopPlayback);
            }
        }

        private void DetachStreamGroupVcHandlers_()
        {
            if (m_playbackVC == null)
            {
                return;
            }
            m_playbackVC.SpeedChanged -= OnSpeedChanged_;
            m_playbackVC.SpeedChangedByUser -= OnSpeedChangedByUser_;
            m_playbackVC.CurrentTimeChanged -= OnCurrentTimeChanged_;
            m_playbackVC.CurrentTimeChangedByUser -= OnCurrentTimeChangedByUser_;
            m_playbackVC.PlayPauseChanged -= OnPlayPauseChanged_;
            m_playbackVC.PlayPauseChangedByUser -= OnPlayPauseChangedByUser_;
            m_playbackVC.EnsureTimeVisible -= OnEnsureTimeVisible_;
            m_playbackVC.DecreaseRefCount();
            --m_playbackVC.PlaybackCount;
            // Cleared so that a second detach returns early.
            m_playbackVC = null;
        }

        public int PlaybackCount
        {
            get
            {
                // 0 with no controller; otherwise the controller's count, which includes this
                // playback while it is attached.
                return m_playbackVC?.PlaybackCount ?? 0;
            }
        }

        public bool Active
        {
            get
            {
                return m_bActive;
            }
            set
            {
                if (m_bActive == value)
                {
                    return;
                }

                m_bActive = value;

                // Activating hands the cached state to the window timeline; deactivating saves its
                // view back into m_view.
                UpdateActiveTimeline_();

                if (TimelineFilterViewModel != null)
                {
                    TimelineFilterViewModel.IsTabActive = value;
                }

                //NOTE: We are currently pausing the timeline of
                //a tab when it is no longer active. This may be temporary
                //because we may unify the globally synchronized timeline
                //function.
                if (m_playbackVC != null && !value)
                {
                    // Pause playback only if not synced or if it's the last one on sync.
                    if (!m_bIsGloballySynced || PlaybackCount == 1)
                    {
                        // Example: three synced tabs share one controller (count 3); deactivating
                        // one leaves playback running for the other two, while a private
                        // controller or a lone synced playback is paused.
                        m_playbackVC.Pause();
                    }
                }
            }
        }

        public IWindowTimeline WindowTimeline
        {
            set
            {
                if (m_windowTimeline == value)
                {
                    return;
                }

                m_windowTimeline = value;
                if (m_windowTimeline != null)
                {
                    // Adopts the window's view only when the cached view converts to false, so a
                    // view already held is kept.
                    if (!m_view)
                    {
                        m_view = m_windowTimeline.View;
                    }

                    // Seeds the controller with the current time on the first window timeline that
                    // has a PlaybackVC. m_bCurrentTimeSet is set afterwards even if this was
                    // skipped, so no later timeline seeds it again.
                    if (m_windowTimeline.PlaybackVC != null && !m_bCurrentTimeSet && m_playbackVC != null)
                    {
                        m_playbackVC.CurrentTime = DateTime.Now;
                    }
                    m_bCurrentTimeSet = true;

                    // A selection without duration is swapped for the window's default and
                    // announced directly; UpdateActiveTimeline_ below pushes it to the timeline if
                    // active.
                    if (m_selection != null && !m_selection.Value.HasDuration)
                    {
                        m_selection = m_windowTimeline.DefaultSelection;
                        if (SelectionChanged != null)
                        {
                            SelectionChanged(m_selection);
                        }
                    }
                }

                // Also runs for a null timeline, which deactivates the old one and saves its view.
                UpdateActiveTimeline_();
            }
        }

        public bool IsScrubbing
        {
            // Both report false without a window timeline and read it even while this playback is
            // inactive.
            get { return m_windowTimeline != null && m_windowTimeline.IsScrubbing; }
        }
        public bool IsSelectionChanging
        {
            get { return m_windowTimeline != null && m_windowTimeline.IsSelectionChanging; }
        }

        public bool AllowTimelineFilters
        {
            get { return m_bAllowTimelineFilters; }
            set
            {
                if (m_bAllowTimelineFilters == value)
                {
                    return;
                }
                m_bAllowTimelineFilters = value;
                // Re-evaluates whether a filter view model should exist.
                UpdateActiveTimeline_();
            }
        }

        public bool ShowBookmarks
        {
            get { return m_bShowBookmarks; }
            set
            {
                if (m_bShowBookmarks == value)
                {
                    return;
                }

                m_bShowBookmarks = value;
                if (m_activeTimeline != null)
                {
                    m_activeTimeline.ShowBookmarks = m_bShowBookmarks;
                }
            }
        }

        public bool ShowMarkers
        {
            get { return m_bShowMarkers; }
            set
            {
                if (m_bShowMarkers == value)
                {
                    return;
                }

                m_bShowMarkers = value;
                if (m_activeTimeline != null)
                {
                    m_activeTimeline.ShowMarkers = m_bShowMarkers;
                }
            }
        }

        public bool ShowMotionBars
        {
            get { return m_bShowMotionBars; }
            set
            {
                if (m_bShowMotionBars == value)
                {
                    return;
                }

                m_bShowMotionBars = value;
                if (m_activeTimeline != null)
                {
                    m_activeTimeline.ShowMotionBars = m_bShowMotionBars;
                }
            }
        }

        public bool ShowUnusualBars
        {
            get { return m_bShowUnusualBars; }
            set
            {
                // No equality guard, unlike the flags above: every assignment is forwarded to an
                // active timeline.
                m_bShowUnusualBars = value;
                if (m_activeTimeline != null)
                {
                    m_activeTimeline.ShowUnusualBars = value;
                }
            }
        }

        public bool ShowUmdBars { get; set; }

        public bool ShowArchiveData
        {
            get { return m_bShowArchiveData; }
            set
            {
                m_bShowArchiveData = value;
                if (m_activeTimeline != null)
                {
                    m_activeTimeline.ShowArchiveData = value;
                }
            }
        }

        public bool ShowFailoverData
        {
            get { return m_bShowFailoverData; }
            set
            {
                m_bShowFailoverData = value;
                if (m_activeTimeline != null)
                {
                    m_activeTimeline.ShowFailoverData = value;
                }
            }
        }

        public bool SortByMarkers
        {
            get
            {
                return m_bSortByMarkers;
            }
            set
            {
                if (m_bSortByMarkers == value)
                {
                    return;
                }

                m_bSortByMarkers = value;

                if (m_activeTimeline != null)
                {
                    m_activeTimeline.SortByMarkers = m_bSortByMarkers;
                }
            }
        }

        public ITimelineFilterParams Filter
        {
            get
            {
                // Reads return null and writes are dropped while inactive; the filter is not
                // cached here, unlike the display flags.
                return m_activeTimeline != null ? m_activeTimeline.Filter : null;
            }

            set
            {
                if (m_activeTimeline != null)
                {
                    m_activeTimeline.Filter = value;
                }
            }
        }

        protected virtual void OnGlobalSyncChanged_(bool bIsGloballySynced)
        {
            // Handler for the active timeline's GlobalSyncChanged; the IsGloballySynced setter
            // ignores equal values, so an echo of a change made here ends there.
            IsGloballySynced = bIsGloballySynced;
        }

        private void UpdateActiveTimeline_()
        {
            // The window timeline counts as active only while Active.
            var newActiveTimeline = m_bActive && m_windowTimeline != null ? m_windowTimeline : null;

            // Handlers come off the old timeline before the swap, so a timeline that is no longer
            // active stops driving this object.
            if (m_activeTimeline != null)
            {
                m_activeTimeline.SelectionChanged -= OnSelectionChanged_;
                m_activeTimeline.ViewChanged -= OnViewChanged_;
                m_activeTimeline.GlobalSyncChanged -= OnGlobalSyncChanged_;
            }

            var oldActiveTimeline = m_activeTimeline;
            m_activeTimeline = newActiveTimeline;

            // The filter view model is created once, for the first active timeline, and is kept
            // across deactivation; turning AllowTimelineFilters off clears it.
            if (m_bAllowTimelineFilters && TimelineFilterViewModel == null && m_activeTimeline != null)
            {
                TimelineFilterViewModel = new TimelineFiltersViewModel(this, m_activeTimeline, GuiManager.Instance);
            }
            else if(!m_bAllowTimelineFilters && TimelineFilterViewModel != null)
            {
                TimelineFilterViewModel = null;
            }

            if (m_activeTimeline != null)
            {
                // Replays the cached state with bZoom false. This happens before the handlers
                // below are attached, so change events raised by these calls do not reach this
                // object.
                m_activeTimeline.SetView(m_view, false);
                m_activeTimeline.SetSelection(m_selection, false);
                m_activeTimeline.SetMarkers(m_markers);
                m_activeTimeline.SetHilight(m_hilight, false);
                m_activeTimeline.SetGlobalSynchronizationEnable(m_bGlobalSyncEnabled);
                m_activeTimeline.SetGlobalSynchronization(m_bIsGloballySynced);
                m_activeTimeline.ShowBookmarks = ShowBookmarks;
                m_activeTimeline.ShowMarkers = ShowMarkers;
                m_activeTimeline.ShowMotionBars = ShowMotionBars;
                m_activeTimeline.ShowUnusualBars = ShowUnusualBars;
                m_activeTimeline.ShowArchiveData = ShowArchiveData;
                m_activeTimeline.ShowFailoverData = ShowFailoverData;
                m_activeTimeline.SortByMarkers = SortByMarkers;
                // The timeline gets the controller currently attached here, which changes when
                // sync is toggled.
                m_activeTimeline.PlaybackVC = m_playbackVC;


                m_activeTimeline.SelectionChanged += OnSelectionChanged_;
                m_activeTimeline.ViewChanged += OnViewChanged_;
                m_activeTimeline.GlobalSyncChanged += OnGlobalSyncChanged_;
            }
            else if(oldActiveTimeline != null)
            {
                // On deactivation the old timeline's live view is saved, so the next activation
                // restores it.
                m_view = oldActiveTimeline.View;
            }
        }

        public ITimelineFiltersViewModel TimelineFilterViewModel
        {
            get
            {
                return m_timelineFilterViewModel;
            }
            set
            {
                SetValue_(ref m_timelineFilterViewModel, value, () => TimelineFilterViewModel);
            }
        }

        //ITimeline
        public TimeRange Range
        {
            get
            {
                // default(TimeRange) when no window timeline is set.
                return m_windowTimeline != null ? m_windowTimeline.Range : default(TimeRange);
            }
        }

        public TimeRange View
        {
            get
            {
                if (m_activeTimeline != null)
                {
                    // Refreshes the cache from the active timeline, so pans and zooms made there
                    // are reflected.
                    m_view = m_activeTimeline.View;
                }

                return m_view;
            }

            set
            {
                // No equality check here, unlike SetView.
                m_view = value;

                if (m_activeTimeline != null)
                {
                    m_activeTimeline.View = m_view;
                }
            }
        }

        public void SetView(TimeRange range, bool bZoom)
        {
            // Equal ranges return early without touching the timeline.
            if (range == m_view)
            {
                return;
            }

            m_view = range;

            if (m_activeTimeline != null)
            {
                m_activeTimeline.SetView(range, bZoom);
            }
        }

        public TimeRange? Selection
        {
            get
            {
                return m_selection;
            }

            set
            {
                // Assigning Selection always passes bZoom true.
                SetSelection(value, true);
            }
        }

        //! Called to set the current selection range of this playback.
        public void SetSelection(TimeRange? range, bool bZoom)
        {
            // Equal values, including two nulls, return early without raising SelectionChanged.
            if (m_selection == range)
            {
                return;
            }

            m_selection = range;

            if (m_activeTimeline != null)
            {
                m_activeTimeline.SetSelection(m_selection, bZoom);
            }

            // Raised even while inactive, so listeners see selections set before the tab is shown.
            if (SelectionChanged != null)
            {
                SelectionChanged(range);
            }
        }


        public TimeRange? DefaultSelection
        {
            get
            {
                return m_windowTimeline != null ? m_windowTimeline.DefaultSelection : (TimeRange?)null;
            }
        }


        public event BoolHandler GlobalSyncChanged;
        public bool IsGloballySynced
        {
            get { return m_bIsGloballySynced; }
            set
            {
                // Only a real change swaps controllers and raises GlobalSyncChanged.
                if (m_bIsGloballySynced != value)
                {
                    m_bIsGloballySynced = value;
                    GlobalSyncValueChanged_();
                    GlobalSyncChanged?.Invoke(m_bIsGloballySynced);
                }
            }
        }

        /// <summary>
        /// Moves this playback between the shared controller and a private one while keeping the
        /// user's position. Time and view are read before SetStreamGroupVC. Leaving sync restores
        /// both. Joining sync as the only playback restores the time. Joining a shared controller
        /// already in use restores both if the previous view was empty; otherwise the shared time
        /// wins and the view is re-centred on it.
        /// </summary>
        private void GlobalSyncValueChanged_()
        {
            // During construction there is no controller yet, so there is nothing to move.
            if (m_playbackVC == null)
            {
                return;
            }

            var previousTime = CurrentTime;
            var previousView = View;

            SetStreamGroupVC();
            // Snapshot of this playback taken after the swap; ApplyDefaults also runs
            // UpdateActiveTimeline_, so an active timeline receives the new controller.
            ApplyDefaults(new PlaybackDefaults(this));

            // If we are locally synchronized (i.e. globally synchronized off) 
            // or if we are globally synchronized and we have more than one playback open and the View is not set yet then keep the times as they are just now and set the view.
            if (!m_bIsGloballySynced || (m_bIsGloballySynced && PlaybackCount > 1 && previousView.Duration.Equals(TimeSpan.Zero)))
            {
                CurrentTime = previousTime;
                SetView(previousView, false);
            }
            // If we are globally synchronized and we have only one playback open just set the CurrentTime using the previous value.
            else if(m_bIsGloballySynced && PlaybackCount == 1)
            {
                CurrentTime = previousTime;
            }
            // If we are globally synchronized and we have more than one playback open and the View was set before.
            else if(m_bIsGloballySynced)
            {
                if (!View.Duration.Equals(TimeSpan.Zero))
                {
                    // Example: a view of 10:00–10:10 with a shared time of 12:00 gives a 5-minute
                    // half and a new view of 11:55–12:05.
                    CenterTimelineMarker_(CurrentTime);
                }
            }
        }

        private void CenterTimelineMarker_(DateTime time)
        {
            // Integer tick division keeps the duration, except for one tick when it is odd. While
            // inactive, View and SetView touch only the cached m_view.
            var halfDuration = new TimeSpan(View.Duration.Ticks / 2);
            var newStartTime = time.Subtract(halfDuration);
            var newEndTime = time.Add(halfDuration);
            SetView(new TimeRange(newStartTime, newEndTime), false);
        }

        public void ApplyDefaults(PlaybackDefaults defaults)
        {
            // Only fills in an unset view; a view already held is never overwritten by defaults.
            if (!m_view && defaults.View)
            {
                m_view = defaults.View;
            }

            // DateTime.MinValue marks defaults with no time; the time is applied at most once,
            // after which m_bCurrentTimeSet blocks later defaults.
            if (!m_bCurrentTimeSet && defaults.CurrentTime != DateTime.MinValue && m_playbackVC != null)
            {
                m_playbackVC.CurrentTime = defaults.CurrentTime;
                m_bCurrentTimeSet = true;
            }

            // Only a non-null selection that converts to false is replaced; a null selection stays
            // null.
            if (m_selection != null && !m_selection.Value)
            {
                if (defaults.Selection.HasValue) // Called by TabPanel.PlaybackDefaults Setter.
                {
                    m_selection = defaults.Selection;
                    if (SelectionChanged != null)
                    {
                        SelectionChanged(m_selection);
                    }
                }
            }

            // Pushes the possibly updated cache to the active timeline, if any.
            UpdateActiveTimeline_();
        }

        public void Zoom(float pct)
        {
            // Zoom, Pan, PanToBounds and the bookmark calls act only on an active timeline; while
            // inactive they are dropped, not cached.
            if (m_activeTimeline != null)
            {
                m_activeTimeline.Zoom(pct);
            }
        }

        public void Pan(float pct)
        {
            if (m_activeTimeline != null)
            {
                m_activeTimeline.Pan(pct);
            }
        }

        public void PanToBounds(bool bStart)
        {
            if (m_activeTimeline != null)
            {
                m_activeTimeline.PanToBounds(bStart);
            }
        }

        public void AddBookmark(TimeRange timeRange, IEnumerable<DeviceGid> devices)
        {
            if (m_activeTimeline != null)
            {
                m_activeTimeline.AddBookmark(timeRange, devices);
            }
        }

        public void EditBookmark(BookmarkGid id)
        {
            if (m_activeTimeline != null)
            {
                m_activeTimeline.EditBookmark(id);
            }
        }

        public void SetHilight(ITimelineHilight hilight, bool bZoom)
        {
            // Reference comparison: a different highlight object is forwarded even if its content
            // is equal; the same applies to SetMarkers.
            if (m_hilight == hilight)
            {
                return;
            }

            m_hilight = hilight;
            if (m_activeTimeline != null)
            {
                m_activeTimeline.SetHilight(m_hilight, bZoom);
            }
        }

        public void SetMarkers(IEnumerable<BaseMarker> markers)
        {
            if (m_markers == markers)
            {
                return;
            }

            m_markers = markers;
            if (m_activeTimeline != null)
            {
                m_activeTimeline.SetMarkers(m_markers);
            }
        }

        //! Called when "Global Sync" is enabled or disabled for this panel.
        //! - It doesn't matter if the timeline is currently active or not. The
        //! placed timelines must be completely in sync, even if the timeline
        //! isn't currently visible with respect to tab switching.
        //! - If the timeline is turning on synchronization, it assumes that the
        //! timeline markers are correctly positioned and the command time is
        //! only adjusted within the current timeline range if needed.
        public void SetGlobalSynchronization(bool bIsGloballySynchronized)
        {
            // Setting IsGloballySynced moves this playback to the matching controller before the
            // active timeline is told the new state.
            if (IsGloballySynced == bIsGloballySynchronized)
            {
                return;
            }

            IsGloballySynced = bIsGloballySynchronized;

            if (m_activeTimeline != null)
            {
                m_activeTimeline.SetGlobalSynchronization(m_bIsGloballySynced);
            }
        }

        public void SetGlobalSynchronizationEnable(bool bIsEnabled)
        {
            if (m_bGlobalSyncEnabled == bIsEnabled)
            {
                return;
            }

            // Cached so that a timeline activated later receives it in UpdateActiveTimeline_.
            m_bGlobalSyncEnabled = bIsEnabled;

            if (m_activeTimeline != null)
            {
                m_activeTimeline.SetGlobalSynchronizationEnable(bIsEnabled);
            }
        }

        public event NullableTimeRangeHandler ViewChanged;

        private void OnViewChanged_(TimeRange? timeRange)
        {
            // Null ranges are dropped; m_view is not updated here because the View getter reads
            // the active timeline directly.
            if (timeRange != null && ViewChanged != null)
            {
                ViewChanged(timeRange);
            }
        }

        public event NullableTimeRangeHandler SelectionChanged;

        private void OnSelectionChanged_(TimeRange? timeRange)
        {
            // Caches changes driven by the timeline, including null, so Selection matches what the
            // timeline shows.
            m_selection = timeRange;
            if (SelectionChanged != null)
            {
                SelectionChanged(timeRange);
            }
        }

        private void OnLoopPlaybackChanged_()
        {
            // Re-applies the loop setting on change, under the same capability check as at attach
            // time.
            if (m_guiManager.HasCap(AppCaps.ReplayRepeat) && m_playbackVC != null)
            {
                m_playbackVC.SetRepeat(m_guiManager.ClientSettingsManager.EnableLoopPlayback);
            }
        }

        //ITimeline Playback Overrides
        public bool Paused => m_playbackVC?.IsPaused() ?? true;

        public double Speed
        {
            // 0 without a controller, and writes are dropped then.
            get => m_playbackVC?.GetSpeed() ?? 0f;
            set => m_playbackVC?.SetSpeed(value);
        }

        public event DoubleHandler SpeedChanged;

        public void OnSpeedChanged_(double speed)
        {
            SpeedChanged?.Invoke(speed);
        }

        public event DoubleTimeTimeHandler SpeedChangedByUser;

        public void OnSpeedChangedByUser_(double speed, DateTime groupTime, DateTime nowTime)
        {
            SpeedChangedByUser?.Invoke(speed, groupTime, nowTime);
        }

        public DateTime CurrentTime
        {
            // Falls back to DateTime.Now without a controller.
            get => m_playbackVC?.CurrentTime ?? DateTime.Now;
            set
            {
                // m_bUpdate is cleared during the push, so a nested CurrentTime or SetCurrentTime
                // call made while the controller updates, for example from a CurrentTimeChanged
                // handler, is ignored instead of recursing.
                if (!m_bUpdate)
                {
                    return;
                }

                m_bUpdate = false;
                // Logged in local time, with milliseconds.
                ms_logger.Debug($"CurrentTime setter: {value.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss.fff")}");
                if (m_playbackVC != null)
                {
                    m_playbackVC.CurrentTime = value;
                }
                // Marked as set even without a controller, so later defaults do not replace it.
                m_bCurrentTimeSet = true;
                m_bUpdate = true;
            }
        }

        public void SetCurrentTime(DateTime time, SetTimeType type, bool bEnsureVisible)
        {
            if (!m_bUpdate)
            {
                return;
            }

            m_bUpdate = false;

            if (m_playbackVC != null)
            {
                ms_logger.Debug($"SetCurrentTime(dt, type, b) setter: {time.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss.fff")}");
                m_playbackVC.SetCurrentTime(time, type, bEnsureVisible);
                // Unlike the CurrentTime setter, this marks the time as set only when a controller
                // exists.
                m_bCurrentTimeSet = true;
            }

            m_bUpdate = true;
        }

        public void SetCurrentTimeToAdjacentEvent(DeviceGid device, bool bForward)
        {
            m_playbackVC?.SetCurrentTimeToAdjacentEvent(device, bForward);
            // Marked as set even when there is no controller to move.
            m_bCurrentTimeSet = true;
        }

        public void Step(bool bForward)
        {
            // Stepping does not mark the time as set.
            m_playbackVC?.Step(bForward);
        }

        public event TimeHandler CurrentTimeChanged;
        public void OnCurrentTimeChanged_(DateTime time)
        {
            CurrentTimeChanged?.Invoke(time);
        }

        public event TimeTimeTypeHandler CurrentTimeChangedByUser;
        public void OnCurrentTimeChangedByUser_(DateTime time, DateTime nowTime, SetTimeType type)
        {
            CurrentTimeChangedByUser?.Invoke(time, nowTime, type);
        }

        public void OnEnsureTimeVisible_(DateTime time)
        {
            // Only while inactive: View and SetView then act on the cached view, so the hidden
            // tab's saved view is re-centred on the time and shown on its next activation.
            if (!Active)
            {
                CenterTimelineMarker_(time);
            }
        }

        public void Play()
        {
            m_playbackVC?.Play();
        }

        public void Pause()
        {
            m_playbackVC?.Pause();
        }

        public void TogglePlayPause()
        {
            m_playbackVC?.TogglePlayPause();
        }

        public event BoolHandler PlayPauseChanged;
        public void OnPlayPauseChanged_(bool bPaused)
        {
            PlayPauseChanged?.Invoke(bPaused);
        }

        public event BoolTimeHandler PlayPauseChangedByUser;
        public void OnPlayPauseChangedByUser_(bool bPaused, DateTime nowTime)
        {
            PlayPauseChangedByUser?.Invoke(bPaused, nowTime);
        }

        public TimeRange PlaybackBounds
        {
            get
            {
                // Without a controller both ends stay default(DateTime), that is
                // DateTime.MinValue.
                DateTime startTime = new DateTime();
                DateTime endTime = new DateTime();
                m_playbackVC?.GetTimeBounds(ref startTime, ref endTime);
                return new TimeRange(startTime, endTime);
            }
            set
            {
                // Ignored without a controller.
                m_playbackVC?.SetTimeBounds(value.StartTime, value.EndTime);
            }
        }

        /// <summary>
        /// Null when there is no controller or it is not an IStreamGroupSource.
        /// </summary>
        public StreamGroupManagedPtr_t StreamGroupModel
            => (m_playbackVC as IStreamGroupSource)?.StreamGroupModel;

        public void SetFocusedStream(ImagePanelManagedPtr_t imagePanelM)
        {
            m_playbackVC?.SetFocusedStream(imagePanelM);
        }

        /// <summary>
        /// Falls back to StreamMode.None in the same cases.
        /// </summary>
        public StreamMode StreamMode => (m_playbackVC as IStreamGroupSource)?.StreamMode ?? StreamMode.None;

        //! Specifies whether gap detection is enabled.
        public bool GapDetectionMode
        {
            // Write-only; dropped without a controller.
            set => m_playbackVC?.SetGapDetectionMode(value);
        }

        /// <summary>
        /// One logger shared by all instances, used by the current-time setters.
        /// </summary>
        private static Logger ms_logger = new Logger("GuiClr.App");
    }
}
