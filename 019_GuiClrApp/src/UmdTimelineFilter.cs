/*
 * Holds user-editable UMD anomaly filter settings and pushes them onto a playback timeline.
 * Construction builds a map from localized display names to anomaly type sets, picks a starting
 * selection, sets duration and rarity defaults, and then subscribes to its own PropertyChanged.
 * ApplyFilter switches the playback to UMD bars and installs this object as its filter. After
 * that, each notifying setter re-assigns the filter so the timeline redraws. Dispose unsubscribes
 * and clears the playback's filter.
 */
using System;
using System.Collections;
using System.Linq.Expressions;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using EagleCs;
using EagleClr;
using GuiClr;

namespace GuiClr.App
{
    /// <summary>
    /// Represents a filter that contains UMD Anomaly Parameters that users can setup
    /// </summary>
    public class UmdTimelineFilter : ProxyBase, IUmdTimelineFilter
    {
        /// <summary>
        /// Seconds; the constructor turns 2 into a TimeSpan of 00:00:02.
        /// </summary>
        private const int k_defaultMinimumAnomalyDurationS = 2;
        /// <summary>
        /// Falls inside the 0-100 range described for Rarity; the setter does not clamp values.
        /// </summary>
        private const uint k_defaultRarity = 80;
        /// <inheritdoc />
        public TimelineFilterType FilterType => TimelineFilterType.UmdFilter;
        /// <inheritdoc />
        public string FilterName => k_filterName;
        /// <inheritdoc />
        public string FilterDescription => k_filterDescription;
        /// <summary>
        /// Read once per instance. These strings become dictionary keys, so SelectedAnomaly must
        /// match one of them exactly to resolve to anomaly types.
        /// </summary>
        private readonly string k_allDisplay = (string)EagleClr.Localization.GetString("AnalyticUmdAnomalyTypeAll");
        private readonly string k_directionDisplay = (string)EagleClr.Localization.GetString("AnalyticUmdAnomalyTypeDirection");
        private readonly string k_speedDisplay = (string)EagleClr.Localization.GetString("AnalyticUmdAnomalyTypeSpeed");
        private readonly string k_presenceDisplay = (string)EagleClr.Localization.GetString("AnalyticUmdAnomalyTypePresence");
        private readonly string k_absenceDisplay = (string)EagleClr.Localization.GetString("AnalyticUmdAnomalyTypeAbsence");
        private readonly string k_unknownDisplay = (string)EagleClr.Localization.GetString("AnalyticUmdAnomalyTypeUnknown");
        private readonly string k_filterName = (string)EagleClr.Localization.GetString("TimelineFilterUmdName");
        private readonly string k_filterDescription = (string)EagleClr.Localization.GetString("TimelineFilterUmdDescription");
        private IPlayback m_playBack;
        /// <summary>
        /// Constructor
        /// </summary>
        public UmdTimelineFilter(IPlayback playback)
        {
            // The map and list must be built before First() runs. The initializer always adds four
            // entries, so First() never sees an empty list.
            m_playBack = playback;
            m_availableAnomalies = LoadAvailableAnomalyTypes_();
            // Assigned through the notifying setter, but OnPropertyChanged_ is not attached until
            // the end of the constructor, so no playback refresh happens here.
            SelectedAnomaly = m_availableAnomalies.First();

            // Both fields are written directly, bypassing SetValue_ and its notification.
            m_minimumAnomalyDuration = new TimeSpan(0, 0, k_defaultMinimumAnomalyDurationS);
            m_rarity = k_defaultRarity;

            // Attaching to its own event is what makes every later setter call push this filter
            // back onto the playback.
            PropertyChanged += OnPropertyChanged_;
        }

        /// <summary>
        /// Apply the filter onto the playback.
        /// </summary>
        public void ApplyFilter()
        {
            // The bar flags are set before the filter is re-assigned, so the redraw shows UMD bars
            // instead of motion bars.
            m_playBack.ShowUmdBars = true;
            m_playBack.ShowMotionBars = false;
            RefreshUmdFiltersOnTimeline_();
        }

        /// <summary>
        /// Unsubscribes first. It then clears the playback's filter whichever filter is installed,
        /// and drops the reference so later refresh calls do nothing.
        /// </summary>
        public void Dispose()
        {
            PropertyChanged -= OnPropertyChanged_;
            m_playBack.Filter = null;
            m_playBack = null;
        }

        /// <summary>
        /// Gets or sets the selected Anomaly Types
        /// </summary>
        public string SelectedAnomaly
        {
            get { return m_selectedAnomaly; }
            set { SetValue_(ref m_selectedAnomaly, value, () => SelectedAnomaly); }
        }

        /// <inheritdoc />
        public IEnumerable<String> AvailableAnomalies => m_availableAnomalies;

        /// <summary>
        /// Gets or sets the minimum length of time an anomaly needs to be detected for it to be valid.
        /// </summary>
        public TimeSpan MinimumAnomalyDuration
        {
            get { return m_minimumAnomalyDuration; }
            set { SetValue_(ref m_minimumAnomalyDuration, value, () => MinimumAnomalyDuration); }
        }

        /// <summary>
        /// Gets or sets the rarity of the UMD anomaly. This can be a value from 0-100.
        /// </summary>
        public uint Rarity
        {
            get { return m_rarity; }
            set { SetValue_(ref m_rarity, value, () => Rarity); }
        }

        /// <inheritdoc />
        public IEnumerable<AnomalyType> SelectedAnomalyTypes
        {
            get
            {
                // Falls back to an empty list with an error log when no selection is set or the
                // name is not a key. Choosing the "all" display name yields every AnomalyType
                // value.
                if (SelectedAnomaly == null || m_anomalyTypeDisplayMap == null || !m_anomalyTypeDisplayMap.TryGetValue(SelectedAnomaly, out var anomalyTypes))
                {
                    k_logger.Error($"Could not find anomaly '{SelectedAnomaly}' in the dictionary.");
                    return new List<AnomalyType>();
                }

                return anomalyTypes;
            }
        }

        /// <inheritdoc />
        public bool ShouldSkipPlay
        {
            get { return m_shouldSkipPlay; }
            set { SetValue_(ref m_shouldSkipPlay, value, () => ShouldSkipPlay); }
        }


        private void OnPropertyChanged_(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // The check tests the type, not identity. A change here therefore replaces any
            // UmdTimelineFilter currently installed, but never a filter of another type.
            if (m_playBack != null && m_playBack.Filter is UmdTimelineFilter)
            {
                RefreshUmdFiltersOnTimeline_();
            }
        }

        /// <summary>
        /// Calls play back to redraw UMD bars after a filter is edited
        /// </summary>
        private void RefreshUmdFiltersOnTimeline_()
        {
            if (m_playBack != null)
            {
                // Re-assigning the same instance is the only redraw trigger in this class.
                m_playBack.Filter = this;
            }
        }

        private ObservableCollection<String> LoadAvailableAnomalyTypes_()
        {
            // The collection initializer calls Add, so two localized names that are equal would
            // throw ArgumentException.
            m_anomalyTypeDisplayMap = new Dictionary<string, IEnumerable<AnomalyType>>
            {
                { k_allDisplay, Enum.GetValues(typeof(AnomalyType)).Cast<AnomalyType>() },
                { k_directionDisplay, Enumerable.Repeat(AnomalyType.DirectionChange, 1) },
                { k_speedDisplay, Enumerable.Repeat(AnomalyType.SpeedChange, 1) },
                { k_presenceDisplay, Enumerable.Repeat(AnomalyType.Presence, 1) }
            };
            // Both config flags default to false, so Absence and Unknown are offered only when
            // enabled. Indexer assignment overwrites rather than throws on a matching key.
            if (ConfigItems.GetBoolConfigItem("GuiClr", "ShowAbsenceUmdFilter", defaultValue: false))
                m_anomalyTypeDisplayMap[k_absenceDisplay] = Enumerable.Repeat(AnomalyType.Absence, 1);
            if (ConfigItems.GetBoolConfigItem("GuiClr", "ShowUnknownUmdFilter", defaultValue: false))
                m_anomalyTypeDisplayMap[k_unknownDisplay] = Enumerable.Repeat(AnomalyType.Unknown, 1);
            // Copies the keys into a new collection, so the available list is fixed at
            // construction.
            return new ObservableCollection<String>(m_anomalyTypeDisplayMap.Keys);
        }
        private static readonly Logger k_logger = new Logger("GuiClr.App.UmdTimelineFilter");
        private readonly IList<String> m_availableAnomalies;

        private String m_selectedAnomaly;
        private TimeSpan m_minimumAnomalyDuration;
        private bool m_shouldSkipPlay;
        private UInt32 m_rarity;
        private Dictionary<string, IEnumerable<AnomalyType>> m_anomalyTypeDisplayMap;
    }

    /// <summary>
    /// Definition of methods made available to the filters controlling the umd timeline filters.
    /// </summary>
    public interface IUmdTimelineFilter: IUmdTimelineFilterParams, ITimelineFilter, IDisposable
    {
        /// <summary>
        /// Selection is made by localized display name; implementers resolve it to anomaly types
        /// through SelectedAnomalyTypes.
        /// </summary>
        String SelectedAnomaly { get; set; }
        IEnumerable<String> AvailableAnomalies { get; }
    }
}
