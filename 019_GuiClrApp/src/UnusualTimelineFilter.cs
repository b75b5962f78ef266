using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using EagleClr;
using GuiClr.App.Enums;
using GuiClr.App.Helpers;
using GuiClr.WpfBase;
using GuiClr.WpfBase.Enums;

namespace GuiClr.App
{
    /// <summary>
    /// Playback filter that shows only unusual-activity and motion-anomaly bars. While it is set on
    /// playback, any change to its properties reapplies it.
    /// </summary>
    public class UnusualTimelineFilter : ProxyBase, IUnusualTimelineFilter
    {
        public UnusualTimelineFilter(IPlayback playback, IGuiManager guiManager)
        {
            m_playBack = playback;
            m_guiManager = guiManager;
            // The keys are localized display strings. Each maps to the anomaly types to query, and
            // the toggles applied when queried pick the UAD list, the UMD list, or both.
            m_anomalyTypeFactoryMap = new Dictionary<string, Func<IEnumerable<AnomalyType>>>()
            {
                {k_allDisplay, MakeAnomalyTypeSelector_(new[] { AnomalyType.UnusualActivityDirection, AnomalyType.UnusualActivitySpeed, AnomalyType.UnexpectedMotion }, new[] { AnomalyType.UnusualMotionPresence, AnomalyType.UnusualMotionAbsence })},
                {k_directionDisplay, MakeAnomalyTypeSelector_(Enumerable.Repeat(AnomalyType.UnusualActivityDirection, 1), Enumerable.Empty<AnomalyType>())},
                {k_speedDisplay, MakeAnomalyTypeSelector_(Enumerable.Repeat(AnomalyType.UnusualActivitySpeed, 1), Enumerable.Empty<AnomalyType>())},
                {k_presenceDisplay, MakeAnomalyTypeSelector_(Enumerable.Repeat(AnomalyType.UnexpectedMotion, 1), Enumerable.Repeat(AnomalyType.UnusualMotionPresence, 1))},
                {k_absenceDisplay, MakeAnomalyTypeSelector_(Enumerable.Empty<AnomalyType>(), Enumerable.Repeat(AnomalyType.UnusualMotionAbsence, 1))},
                {k_unknownDisplay, MakeAnomalyTypeSelector_(Enumerable.Repeat(AnomalyType.UnknownUnusual, 1), Enumerable.Repeat(AnomalyType.UnknownUnusual, 1))}
            };

            // The order of the dropdown items follows the dictionary's key order.
            m_availableAnomalies = m_anomalyTypeFactoryMap.Keys.ToList();
            m_selectedAnomaly = k_allDisplay;
            m_minimumAnomalyDuration = TimeSpan.FromSeconds(k_defaultMinimumAnomalyDurationS);
            m_rarity = k_defaultRarity; // 80 dB

            // Subscribing to its own changes lets any property setter refresh the playback filter.
            PropertyChanged += OnPropertyChanged_;
        }

        #region ITimelineFilter Support

        public void Dispose()
        {
            PropertyChanged -= OnPropertyChanged_;
            // Clears the playback filter even if another filter had been set on it.
            m_playBack.Filter = null;
            m_playBack = null;
        }

        public TimelineFilterType FilterType => TimelineFilterType.kUnusual;


        public void ApplyFilter()
        {
            // Unusual bars replace motion bars while this filter is active.
            m_playBack.ShowUnusualBars = true;
            m_playBack.ShowMotionBars = false;

            RefreshUnusualFiltersOnTimeline_();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Destination of SelectedAnomaly represents all possible ANomalyTypes that will be queried for.
        /// </summary>
        public string SelectedAnomaly
        {
            get => m_selectedAnomaly;
            set
            {
                // Usage is tracked only while a toggle is on and the value actually changes.
                if (IsUadSelected || IsUmdSelected)
                {
                    if (value != m_selectedAnomaly)
                    {
                        // The recording RecordEvent should always be at the children level when track the UI event
                        RecordTimelineFiltersEvent_(DataTrackingActions.TimelineFiltersSelectedItem,
                                                    DataTrackingTags.AnomalyType.ToString(),
                                                    value.ToString());
                    }
                }

                SetValue_(ref m_selectedAnomaly, value, () => SelectedAnomaly);
            }
        }

        /// <summary>
        /// A property to bind to a service/helper for the possible anomaly types for unusual
        /// </summary>
        public IEnumerable<string> AvailableAnomalies => m_availableAnomalies;

        /// <summary>
        /// The minimum anomaly duration to show; values less than this will be ignored.
        /// </summary>
        public TimeSpan MinimumAnomalyDuration
        {
            get => m_minimumAnomalyDuration;
            set
            {
                SetValue_(ref m_minimumAnomalyDuration, value, () => MinimumAnomalyDuration);
            }
        }

        /// <summary>
        /// This value represents the rarity filter where the value acts as a threshold that spikes much exceed to be considered. The higher that trigger is the
        /// more rare the anomaly will need to be to be filtered in. Rarity is a unique to the MU algorithm in that this is a measurement of a units of received power (dBm)
        /// measured in dBu (decibel is measured with micro watt as a reference), but at the baseband level. Most values are 60-95 dBu. UI will show the slider on this range.
        /// </summary>
        public uint Rarity
        {
            get => m_rarity;
            set
            {
                SetValue_(ref m_rarity, value, () => Rarity);
            }
        }

        /// <summary>
        /// Destination of SelectedAnomaly represents all possible ANomalyTypes that will be queried for.
        /// </summary>
        public IEnumerable<AnomalyType> SelectedAnomalyTypes
        {
            get
            {
                // An unknown or null selection logs an error and yields no types, instead of
                // throwing.
                if(SelectedAnomaly == null || m_anomalyTypeFactoryMap == null || !m_anomalyTypeFactoryMap.TryGetValue(SelectedAnomaly, out Func<IEnumerable<AnomalyType>> anomalyFactory))
                {
                    k_logger.Error("Could not find anomaly '" + SelectedAnomaly + "' in the dictionary.");
                    return new List<AnomalyType>();
                }

                return anomalyFactory();
            }
        }

        public bool IsUadSelected
        {
            get => m_isUadSelected;
            set
            {
                // Also raises SelectedAnomalyTypes, because the result of the selector depends on
                // the toggles.
                SetValue_(ref m_isUadSelected, value, nameof(IsUadSelected), nameof(SelectedAnomalyTypes));
            }
        }

        public bool IsUmdSelected
        {
            get => m_isUmdSelected;
            set
            {
                SetValue_(ref m_isUmdSelected, value, nameof(IsUmdSelected), nameof(SelectedAnomalyTypes));
            }
        }

        /// <summary>
        /// When setting true, the intent is to initiate:
        ///     1. Pause of playback once we encounter an anomaly
        ///     2. Do not resume for x seconds as defined in configuration
        /// </summary>
        public bool ShouldSkipPlay
        {
            get => m_shouldSkipPlay;
            set
            {
                if (value)
                {
                    m_guiManager.DataTrackingFacade?.RecordEvent(DataTrackingActions.TimelineFiltersSkipAnomalyChecked, DataTrackingCategories.TimelineFilters);
                }

                SetValue_(ref m_shouldSkipPlay, value, () => ShouldSkipPlay);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Changes in properties and ends up refreshing the timline assuming we already have a unusual timeline attached to playback.
        /// </summary>
        /// <param name="sender">The object making the call.</param>
        /// <param name="propertyChangedEventArgs">The name of the property that changed in the sender.</param>
        private void OnPropertyChanged_(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Reapplies only when this filter type is the one currently on playback, so changes to
            // an inactive filter do not take over playback.
            if (m_playBack != null && m_playBack.Filter is UnusualTimelineFilter)
            {
                RefreshUnusualFiltersOnTimeline_();
            }
        }

        /// <summary>
        /// Refreshes the unusual filter on the timeline by assigning "this" instance of the UnusualTimelineFilter.
        /// </summary>
        private void RefreshUnusualFiltersOnTimeline_()
        {
            if (m_playBack != null)
            {
                // Assigning the same instance again is how a refresh is triggered. Whether
                // playback requeries then depends on the setter of Filter.
                m_playBack.Filter = this;
            }
        }

        private void RecordTimelineFiltersEvent_(DataTrackingActions action, string tag, string value)
        {
            m_guiManager.DataTrackingFacade?.RecordEvent(action, new Dictionary<string, string> { { tag, value } }, DataTrackingCategories.TimelineFilters);
        }

        /// <summary>
        /// Closure factory for SelectedAnomalyTypes depending on wether UAD and/or UMD is selected
        /// </summary>
        /// <param name="uad">Enumerable of UAD types</param>
        /// <param name="umd">Enumerable of UMD types</param>
        /// <param name="both">Enumerable of UAD and UMD types</param>
        /// <returns></returns>
        private Func<IEnumerable<AnomalyType>> MakeAnomalyTypeSelector_(IEnumerable<AnomalyType> uad, IEnumerable<AnomalyType> umd, IEnumerable<AnomalyType> both = null)
        {
            // The toggles are read each time the selector is called, not when it is built, so one
            // map serves every toggle state.
            return () =>
            {
                var types = new List<AnomalyType>();
                // The constructor passes no third list, so here only the uad and umd lists
                // contribute.
                if (both != null)
                {
                    types.AddRange(both);
                }

                if (IsUadSelected)
                {
                    types.AddRange(uad);
                }

                if (IsUmdSelected)
                {
                    types.AddRange(umd);
                }

                return types;
            };
        }

        #endregion

        #region Private Members

        // Resolved anomaly types data
        private readonly Dictionary<string, Func<IEnumerable<AnomalyType>>> m_anomalyTypeFactoryMap;
        
        // For display purposes only
        private string m_selectedAnomaly;
        private readonly IList<string> m_availableAnomalies;
        private TimeSpan m_minimumAnomalyDuration;

        // For logic toggle that prevails over m_selectedAnomaly;  
        private bool m_isUadSelected;
        private bool m_isUmdSelected;
        private bool m_shouldSkipPlay;
        private uint m_rarity;

        static readonly string k_allDisplay = Localization.GetString("AnalyticUnusualAnomalyTypeAll");
        static readonly string k_directionDisplay = Localization.GetString("AnalyticUnusualAnomalyTypeDirection");
        static readonly string k_speedDisplay = Localization.GetString("AnalyticUnusualAnomalyTypeSpeed");
        static readonly string k_presenceDisplay = Localization.GetString("AnalyticUnusualAnomalyTypePresence");
        static readonly string k_absenceDisplay = Localization.GetString("AnalyticUnusualAnomalyTypeAbsence");
        static readonly string k_unknownDisplay = Localization.GetString("AnalyticUnusualAnomalyTypeUnknown");

        // unique mu spiketrain specific
        const int k_defaultMinimumAnomalyDurationS = 2;
        
        // 80 is a seems an appropriate trigger power that filters out the correct list of anomalies.
        // range is 45-95.
        const uint k_defaultRarity = 80;

        private  IPlayback m_playBack;

        private IGuiManager m_guiManager;

        private static readonly Logger k_logger = new Logger("GuiClr.App.UnusualTimelineFilter");

        #endregion
    }
}
