/*
 * Holds the analytics service's reported state and derives what a site-health panel shows: a
 * summary status, whether the row is visible, whether statistics are shown, and a tooltip.
 * ServiceState drives it: its setter recomputes AnalyticsStatus and IsVisible, then statistics
 * visibility, which also follows IsStatAvailable. The GPU and OS setters rerun the same status
 * mapping. Because each status assignment also refreshes AnalyticsStatusTooltip, the tooltip picks
 * up new GPU names. Derived properties have private setters and are changed only by these methods.
 */
using System.Linq.Expressions;

using EagleClr;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.App.Helpers;

namespace GuiClr.Audit
{
    public class SiteHealthAnalyticsServiceProxy : ProxyBase
    {
        #region Public methods

        /// <summary>
        /// Starts Unknown and hidden, with no statistics. InstalledVersion starts as the literal
        /// text "Unknown", not a localized string.
        /// </summary>
        public SiteHealthAnalyticsServiceProxy()
        {
            m_serviceState = AnalyticsServiceState.Unknown;
            m_bIsVisible = false;
            m_bIsStatAvailable = false;
            m_bIsStatVisible = false;
            m_analyticsStatus = SiteHealthAnalyticsStatus.Unknown;
            m_installedVersion = "Unknown";
        }

        /// <summary>
        /// Status and visibility are reset first, so any state not in the switch, such as Unknown,
        /// ends as Unknown and hidden. Disabled is reported as Offline but stays hidden, while a
        /// real Offline state is shown; every other listed state is visible. The mapping reads only
        /// ServiceState, so the GPU and OS setters get the same status back. Their visible effect
        /// is the tooltip refresh done by the AnalyticsStatus setter.
        /// </summary>
        public void UpdateAnalyticsStatus()
        {
            AnalyticsStatus = SiteHealthAnalyticsStatus.Unknown;
            IsVisible = false;
            switch(ServiceState)
            {
                case AnalyticsServiceState.Disabled:
                    AnalyticsStatus = SiteHealthAnalyticsStatus.Offline;
                    break;
                case AnalyticsServiceState.Online:
                    AnalyticsStatus = SiteHealthAnalyticsStatus.Online;
                    IsVisible = true;
                    break;
                case AnalyticsServiceState.Offline:
                    AnalyticsStatus = SiteHealthAnalyticsStatus.Offline;
                    IsVisible = true;
                    break;
                case AnalyticsServiceState.QueueFull:
                    AnalyticsStatus = SiteHealthAnalyticsStatus.Warning;
                    IsVisible = true;
                    break;
                case AnalyticsServiceState.IncompatibleVersion:
                    AnalyticsStatus = SiteHealthAnalyticsStatus.IncompatibleVersion;
                    IsVisible = true;
                    break;
                case AnalyticsServiceState.IncorrectGpuMode:
                    AnalyticsStatus = SiteHealthAnalyticsStatus.IncorrectGpuMode;
                    IsVisible = true;
                    break;
                case AnalyticsServiceState.IncorrectInstall:
                    AnalyticsStatus = SiteHealthAnalyticsStatus.IncorrectInstall;
                    IsVisible = true;
                    break;
                case AnalyticsServiceState.Initializing:
                    AnalyticsStatus = SiteHealthAnalyticsStatus.Initializing;
                    IsVisible = true;
                    break;
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Statistics show only for Online, QueueFull or IncorrectGpuMode, and only while
        /// IsStatAvailable is true. This runs from both setters, so the result holds whichever of
        /// the two values arrives last. For example, Online with no statistics available stays
        /// false until IsStatAvailable becomes true.
        /// </summary>
        private void UpdateStatVisible_()
        {
            IsStatVisible = false;
            switch (ServiceState)
            {
                case AnalyticsServiceState.Online:
                case AnalyticsServiceState.QueueFull:
                case AnalyticsServiceState.IncorrectGpuMode:
                    if (IsStatAvailable)
                    {
                        IsStatVisible = true;
                    }
                    break;
            }
        }
        #endregion

        #region Public Properties

        private AnalyticsServiceState m_serviceState;
        public AnalyticsServiceState ServiceState
        {
            get
            {
                return m_serviceState;
            }
            set
            {
                // Stored before the updates run, because both of them read ServiceState.
                SetValue_(ref m_serviceState, value, () => ServiceState);
                UpdateAnalyticsStatus();
                UpdateStatVisible_();
            }
        }

        public GpuArchitectureType m_systemGpuArchitecture;
        public GpuArchitectureType SystemGpuArchitecture
        {
            get
            {
                return m_systemGpuArchitecture;
            }
            set
            {
                SetValue_(ref m_systemGpuArchitecture, value, () => SystemGpuArchitecture);
                UpdateAnalyticsStatus();
            }
        }

        public OsType m_osType;
        public OsType OsType
        {
            get
            {
                return m_osType;
            }
            set
            {
                SetValue_(ref m_osType, value, () => OsType);
                UpdateAnalyticsStatus();
                // OsTypeString is computed from OsType, so its notification is raised here by
                // hand.
                RaisePropertyChanged_(() => OsTypeString);
            }
        }

        /// <summary>
        /// Read-only text for the OS type; it has no backing field.
        /// </summary>
        public string OsTypeString => OperatingSystemInfo.OperatingSystemEnumToPresentString(OsType);

        public GpuArchitectureType m_installedGpuArchitecture;
        public GpuArchitectureType InstalledGpuArchitecture
        {
            get
            {
                return m_installedGpuArchitecture;
            }
            set
            {
                SetValue_(ref m_installedGpuArchitecture, value, () => InstalledGpuArchitecture);
                UpdateAnalyticsStatus();
            }
        }

        private SiteHealthAnalyticsStatus m_analyticsStatus;
        public SiteHealthAnalyticsStatus AnalyticsStatus
        {
            get
            {
                return m_analyticsStatus;
            }
            private set
            {
                SetValue_(ref m_analyticsStatus, value, () => AnalyticsStatus);
                // The tooltip depends on AnalyticsStatus, so it is re-announced on each
                // assignment, including the reset to Unknown at the start of
                // UpdateAnalyticsStatus.
                RaisePropertyChanged_(() => AnalyticsStatusTooltip);
            }
        }

        /// <summary>
        /// A plain value; no other property depends on it.
        /// </summary>
        private decimal m_serviceLoad;
        public decimal ServiceLoad
        {
            get
            {
                return m_serviceLoad;
            }
            set
            {
                SetValue_(ref m_serviceLoad, value, () => ServiceLoad);
            }
        }

        private bool m_bIsStatAvailable;
        public bool IsStatAvailable
        {
            get
            {
                return m_bIsStatAvailable;
            }
            set
            {
                SetValue_(ref m_bIsStatAvailable, value, () => IsStatAvailable);
                // Rechecks statistics visibility against the current ServiceState.
                UpdateStatVisible_();
            }
        }

        private bool m_bIsStatVisible;
        public bool IsStatVisible
        {
            get
            {
                return m_bIsStatVisible;
            }
            private set
            {
                SetValue_(ref m_bIsStatVisible, value, () => IsStatVisible);
            }
        }

        private string m_installedVersion;
        public string InstalledVersion
        {
            get
            {
                return m_installedVersion;
            }
            set
            {
                SetValue_(ref m_installedVersion, value, () => InstalledVersion);
            }
        }

        /// <summary>
        /// The Offline text covers both the Offline and Disabled service states, since both map to
        /// that status. Unknown, and any status not listed, gives an empty string.
        /// </summary>
        public string AnalyticsStatusTooltip
        {
            get
            {
                switch(AnalyticsStatus)
                {
                    case SiteHealthAnalyticsStatus.Offline: return Localization.GetString("ServerStatusAuditPanelAnalyticsServiceErrorTooltip");
                    case SiteHealthAnalyticsStatus.IncorrectInstall:
                        // An Unknown system GPU (one the server did not name) gets its own message; otherwise the message is
                        // filled with the system and installed GPU names, in that order.
                        if(SystemGpuArchitecture == GpuArchitectureType.Unknown)
                        {
                            return Localization.GetString("ServerStatusAuditPanelAnalyticsServiceUnsupportedGpu");
                        }
                        return Localization.GetString("ServerStatusAuditPanelAnalyticsServiceBadInstall") % SystemGpuArchitecture.ToString() % InstalledGpuArchitecture.ToString();
                    case SiteHealthAnalyticsStatus.IncompatibleVersion: return Localization.GetString("ServerStatusAuditPanelAnalyticsServiceIncompatibleVersionTooltip");
                    case SiteHealthAnalyticsStatus.IncorrectGpuMode: return Localization.GetString("ServerStatusAuditPanelAnalyticsServiceGpuModeWarningTooltip");
                    case SiteHealthAnalyticsStatus.Warning: return Localization.GetString("ServerStatusAuditPanelAnalyticsServiceWarningTooltip");
                    case SiteHealthAnalyticsStatus.Initializing: return Localization.GetString("ServerStatusAuditPanelAnalyticsServiceInitializingTooltip");
                    case SiteHealthAnalyticsStatus.Online: return Localization.GetString("ServerStatusAuditPanelAnalyticsServiceHealthyTooltip");
                }
                return string.Empty;
            }
        }

        private bool m_bIsVisible;
        public bool IsVisible
        {
            get
            {
                return m_bIsVisible;
            }
            // Set only by UpdateAnalyticsStatus.
            private set
            {
                SetValue_(ref m_bIsVisible, value, () => IsVisible);
            }
        }
        #endregion
    }
}
