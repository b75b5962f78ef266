/*
 * Tracks which of three event severities (info, warning, error) the user wants shown and turns
 * that choice into a list of severities for filtering. Each flag setter acts only on a real
 * change. It then re-announces the combined ShowAllEventSeverities state and raises
 * SelectedSeverityLevelsChanged, so listeners can re-read SelectedSeverityLevels.
 * ShowAllEventSeverities works as a tri-state master switch over the three flags.
 */
namespace GuiClr.Audit
{
    using System.Collections.Generic;
    using GuiClr.Conv;
    using EagleClr;
    using GuiClr;

    public class EventSeverityLevelFilter : ProxyBase, IEventSeverityLevelFilter
    {
        private bool m_showInfoEvents;
        private bool m_showWarningEvents;
        private bool m_showErrorEvents;

        public bool ShowInfoEvents
        {
            get { return m_showInfoEvents; }

            set
            {
                // The equality guard stops a no-op assignment, such as the master switch
                // re-setting a flag that is already true, from firing any notifications.
                if (m_showInfoEvents != value)
                {
                    SetValue_(ref m_showInfoEvents, value, () => ShowInfoEvents);
                    // The combined state is derived from all three flags, so it has to be
                    // re-announced whenever any one of them changes.
                    RaisePropertyChanged_("ShowAllEventSeverities");
                    SelectedSeverityLevelsChanged?.Invoke();
                }
            }
        }

        public bool ShowWarningEvents
        {
            get { return m_showWarningEvents; }

            set
            {
                if (m_showWarningEvents != value)
                {
                    SetValue_(ref m_showWarningEvents, value, () => ShowWarningEvents);
                    RaisePropertyChanged_("ShowAllEventSeverities");
                    SelectedSeverityLevelsChanged?.Invoke();
                }
            }
        }

        public bool ShowErrorEvents
        {
            get { return m_showErrorEvents; }

            set
            {
                if (m_showErrorEvents != value)
                {
                    SetValue_(ref m_showErrorEvents, value, () => ShowErrorEvents);
                    RaisePropertyChanged_("ShowAllEventSeverities");
                    SelectedSeverityLevelsChanged?.Invoke();
                }
            }
        }

        /// <summary>
        /// Returns true when all three flags are on, false when all are off, and null for a mix.
        /// For example, info on, warning off and error on gives null.
        /// </summary>
        public bool? ShowAllEventSeverities
        {
            get
            {
                if (ShowInfoEvents && ShowWarningEvents && ShowErrorEvents)
                {
                    return true;
                }
                else if (!ShowInfoEvents && !ShowWarningEvents && !ShowErrorEvents)
                {
                    return false;
                }
                return null;
            }

            // Null is ignored, so assigning it leaves the flags as they are. True or false goes
            // through each flag setter, so SelectedSeverityLevelsChanged fires once for each flag
            // that actually changes, from zero to three times.
            set
            {
                if (value == true)
                {
                    ShowInfoEvents = true;
                    ShowWarningEvents = true;
                    ShowErrorEvents = true;
                }
                else if (value == false)
                {
                    ShowInfoEvents = false;
                    ShowWarningEvents = false;
                    ShowErrorEvents = false;
                }
            }
        }

        public IEnumerable<Severity> SelectedSeverityLevels
        {
            get
            {
                // Severities are added in the fixed order info, warning, error. With all flags
                // off, the converter receives an empty list.
                List<Severity> selectedSeverityLevels = new List<Severity>();

                if (ShowInfoEvents)
                {
                    selectedSeverityLevels.Add(Severity.P_INFO);
                }

                if (ShowWarningEvents)
                {
                    selectedSeverityLevels.Add(Severity.P_WARNING);
                }

                if (ShowErrorEvents)
                {
                    selectedSeverityLevels.Add(Severity.P_ERROR);
                }

                return (IEnumerable<Severity>)SeverityConverter.UserFacingToEagleSeverities(selectedSeverityLevels);
            }
        }

        public event SelectedSeverityLevelsChangedHandler SelectedSeverityLevelsChanged;

        public void InitializeSelectedSeverityLevels()
        {
            // Turns on all three flags. Starting from all off, this raises
            // SelectedSeverityLevelsChanged three times.
            ShowAllEventSeverities = true;
        }
    }
}
