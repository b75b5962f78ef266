/*
 * View model that chooses between an all-events filter and an unusual-anomaly filter for a
 * playback. Setting ActiveTimeline subscribes to its DevicesChanged event and, on the first
 * non-null timeline, builds both filters and selects the all filter. Device changes recompute
 * whether any device supports UAD or UMD, or whether the config forces it, then reselect. The UAD
 * and UMD toggles also lead to UpdateSelectedTimelineMode_, which acts only while the tab is
 * active. Selecting a mode applies its filter and may pause playback.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using GuiClr.App.Enums;
using GuiClr.Configs;
using GuiClr.WpfBase;
using GuiClr.WpfBase.Enums;

namespace GuiClr.App
{
    public class TimelineFiltersViewModel : ProxyBase, ITimelineFiltersViewModel
    {
        public TimelineFiltersViewModel(IPlayback playback, IWindowTimeline windowTimeline, IGuiManager guiManager)
        {
            m_guiManager = guiManager ?? throw new ArgumentException(nameof(guiManager));
            // Read once at construction, so later config changes are not seen by this instance.
            m_bForceUnusualTimeline = m_guiManager.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.ForceUnusualTimeline);
            m_playBack = playback;
            // Must follow the assignment of m_playBack, because building the filters in
            // InitializeTimelineFilters_ needs a non-null playback.
            ActiveTimeline = windowTimeline;
        }

        /// <summary>
        /// ITimelineFiltersVM
        /// </summary>
        public void Dispose()
        {
            if (m_activeTimeline != null)
            {
                m_activeTimeline.DevicesChanged -= DevicesChanged_;
                m_activeTimeline = null;
            }

            // TimelineModes is null if it was never created. Only setting a non-null timeline
            // creates it.
            foreach (var mode in TimelineModes ?? Enumerable.Empty<ITimelineFilter>())
            {
                // Each filter built here is disposed, so each one detaches itself from the
                // playback.
                mode?.Dispose();
            }

            m_playBack = null;
        }

        public List<ITimelineFilter> TimelineModes
        {
            get => m_timelineModes;
            private set => SetValue_(ref m_timelineModes, value, () => TimelineModes);
        }

        public bool IsTabActive
        {
            get => m_bActive;
            set => SetValue_(ref m_bActive, value, () => IsTabActive);
        }

        public bool IsUadSelected
        {
            get => m_isUadSelected;
            set
            {
                m_isUadSelected = value;
                // Recorded only when turned on. The mode is re-evaluated on every set, including a
                // repeated value.
                if (value) m_guiManager.DataTrackingFacade?.RecordEvent(DataTrackingActions.TimelineFiltersUADSelected, DataTrackingCategories.TimelineFilters);

                UpdateSelectedTimelineMode_();
            }
        }

        public bool IsUmdSelected
        {
            get => m_isUmdSelected;
            set
            {
                m_isUmdSelected = value;
                if (value) m_guiManager.DataTrackingFacade?.RecordEvent(DataTrackingActions.TimelineFiltersUMDSelected, DataTrackingCategories.TimelineFilters);
                
                UpdateSelectedTimelineMode_();
            }
        }

        public bool AreFiltersAllowed => AnyUadDevices || AnyUmdDevices;

        public bool AnyUadDevices { get; set; }

        public bool AnyUmdDevices { get; set; }

        public ITimelineFilter SelectedTimelineMode
        {
            get => m_selectedTimelineMode;
            set
            {
                SetValue_(ref m_selectedTimelineMode, value, () => SelectedTimelineMode);
                // ApplyFilter runs for any non-null value, even if the same mode is set again. A
                // null selection applies no filter.
                if (m_selectedTimelineMode != null)
                {
                    // Only pause if anomalies (Unusual Activity or Unexpected Motion) are present and selected
                    if (m_playBack != null && !m_playBack.Paused && IsUnusualSelected && AreFiltersAllowed)
                    {
                        m_playBack.Pause();
                    }
                    m_selectedTimelineMode.ApplyFilter();
                }
            }
        }

        public IWindowTimeline ActiveTimeline
        {
            get => m_activeTimeline;

            private set
            {
                // The old timeline is unsubscribed before replacement, so only the current
                // timeline drives DevicesChanged_.
                if (m_activeTimeline != null)
                {
                    m_activeTimeline.DevicesChanged -= DevicesChanged_;
                }

                SetValue_(ref m_activeTimeline, value, () => ActiveTimeline);

                if (m_activeTimeline != null)
                {
                    m_activeTimeline.DevicesChanged += DevicesChanged_;
                    // DevicesChanged_ is not called here, so AnyUadDevices and AnyUmdDevices stay
                    // false until the timeline raises DevicesChanged.
                    InitializeTimelineFilters_();
                }
            }
        }

        /// <summary>
        /// A toggle counts only when a matching device exists.
        /// </summary>
        private bool IsUnusualSelected => (m_isUadSelected && AnyUadDevices) || (m_isUmdSelected && AnyUmdDevices);

        private void DevicesChanged_()
        {
            AnyUadDevices = false;
            AnyUmdDevices = false;

            if (m_activeTimeline != null)
            {
                // The force flag from config makes both capability flags true regardless of the
                // devices.
                AnyUadDevices = m_bForceUnusualTimeline || m_activeTimeline.Devices.Any((device) => DeviceOps.HasUnusualActivityDetectionSupport(device, m_guiManager.SystemCatalog));
                // Same logic for UMD
                AnyUmdDevices = m_bForceUnusualTimeline || m_activeTimeline.Devices.Any((device) => DeviceOps.HasUnusualMotionDetectionSupport(device, m_guiManager.SystemCatalog));
            }

            // The capability setters raise no notifications of their own, so bindings are
            // refreshed here explicitly.
            RaisePropertyChanged_(() => AreFiltersAllowed);
            RaisePropertyChanged_(() => SelectedTimelineMode);
            RaisePropertyChanged_(() => IsUadSelected);
            RaisePropertyChanged_(() => IsUmdSelected);
            RaisePropertyChanged_(() => AnyUadDevices);
            RaisePropertyChanged_(() => AnyUmdDevices);

            UpdateSelectedTimelineMode_();
        }

        private void InitializeTimelineFilters_()
        {
            if (TimelineModes == null)
            {
                // Built once. If playback is null at that time, the list stays empty and nothing
                // is ever selected.
                TimelineModes = new List<ITimelineFilter>();
                if (m_playBack != null)
                {
                    TimelineModes.Add(new AllTimelineFilter(m_playBack));
                    TimelineModes.Add(new UnusualTimelineFilter(m_playBack, m_guiManager));
                    SelectedTimelineMode = TimelineModes.First();
                }
            }
        }

        private void UpdateSelectedTimelineMode_()
        {
            // Ignored while the tab is inactive. Toggles made then take effect on the next toggle
            // or device change while active.
            if (m_bActive && TimelineModes != null)
            {
                if (IsUnusualSelected && AreFiltersAllowed)
                {
                    // SingleOrDefault yields null when no such filter exists, which leaves
                    // SelectedTimelineMode null with no filter applied.
                    var unusualMode = TimelineModes.OfType<IUnusualTimelineFilter>().SingleOrDefault();
                    if (unusualMode != null)
                    {
                        // The toggles are copied into the unusual filter before selection, so it
                        // applies the current choice.
                        unusualMode.IsUadSelected = m_isUadSelected;
                        unusualMode.IsUmdSelected = m_isUmdSelected;
                    }
                    SelectedTimelineMode = unusualMode;
                }
                else
                {
                    SelectedTimelineMode = TimelineModes.OfType<IAllTimelineFilter>().SingleOrDefault();
                }
            }
        }

        // private members
        private List<ITimelineFilter> m_timelineModes;
        private ITimelineFilter m_selectedTimelineMode;
        private IPlayback m_playBack;
        private IWindowTimeline m_activeTimeline;
        private bool m_isUmdSelected, m_isUadSelected;
        private bool m_bActive;
        private bool m_bForceUnusualTimeline;

        private IGuiManager m_guiManager;
    }
}
