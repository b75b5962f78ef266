/*
 * Backs a client settings page whose bound properties edit private copies of values read once from
 * the client settings manager in the constructor. OkCommand runs SaveSettings_, which checks and
 * adjusts those copies, writes them back to the manager, then saves on a background task and
 * closes the page. EncryptAllSitesVideo is different: each accepted change goes to the manager at
 * once, and CancelCommand restores the value captured at construction. Changing
 * DisableHardwareRendering asks for confirmation, saves everything and restarts the client through
 * the application proxy. The GUI manager sits in a static field shared by every instance and by
 * the static capability helpers.
 */
#region Namespaces

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms.Integration;
using WindowsFormsHost = System.Windows.Forms.Integration.WindowsFormsHost;
using System.Xaml;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Base.Helpers;
using GuiClr.Configs;
using GuiClr.Containers;
using GuiClr.Controls;
using GuiClr.ImagePanel;
using GuiClr.WpfBase.Enums;
using Skin = GuiClr.WpfBase.Enums.Skin;
using InputSetupPage = GuiClr.Client.SetupWindows.InputSetupPage;
using Localization = EagleClr.Localization;
using LocalizationHelper = GuiClr.App.LocalizationHelper;

#endregion

namespace GuiClr.ViewWindow
{
    public class ClientSettingsSetupPage : ProxyBase, IClosable, IDisposable
    {
        #region Public API

        /// <summary>
        /// The proxy and dialog service parameters can be replaced for testing. When they are null,
        /// default ApplicationProxy and DialogService objects are created. The GUI manager must
        /// also implement IGuiManagerBase, because the constructor casts it to read the settings
        /// manager and the application type.
        /// </summary>
        public ClientSettingsSetupPage(IGuiManager guiManager, IApplicationProxy applicationProxy = null, IDialogService dialogService = null)
        {
            m_guiManager = guiManager;
            // When this is null, the fields below keep their defaults and m_displayAdjustments
            // stays null. The save and cancel paths use the manager without a null check, so they
            // need it to be set.
            m_clientSettingsManager = ((IGuiManagerBase)guiManager).ClientSettingsManager;
            m_applicationProxy = applicationProxy ?? new ApplicationProxy();
            m_dialogService = dialogService ?? new DialogService();

            // Each locale is keyed by its display name. The map's Comparison compares items by
            // Name.
            var observableLocales = new ObservableMap<string, LocaleInfoItem>
            {
                Comparison = (s1, s2) => s1.Name.CompareTo(s2.Name)
            };

            foreach (var localeInfo in LocalizationHelper.AvailableLocales)
            {
                observableLocales.Add(localeInfo.pName, new LocaleInfoItem(localeInfo.pName, localeInfo.pCode));
            }

            // Add auto option
            var autoDetectLocale = (string)Localization.GetString("ClientSetupLocaleAuto");
            // The auto-detect entry is added before the map's items, so it is always first in
            // Locales. Its empty code stands for no fixed locale.
            m_locales.Add(new LocaleInfoItem(autoDetectLocale, ""));

            foreach (var item in observableLocales)
            {
                m_locales.Add(item);
            }

            // Player mode and the quality button labels below both depend on the StreamReview
            // application type.
            IsInPlayerMode = ((IGuiManagerBase)guiManager).ApplicationType == ApplicationType.StreamReview;

            if (m_clientSettingsManager != null)
            {
                m_bEnableStreamingLoopback = m_clientSettingsManager.EnableLoopPlayback;
                m_bSaveWindowLayout = m_clientSettingsManager.SaveViewLayout;
                m_bAutoFullScreenLaunch = m_clientSettingsManager.OpenFullScreen;
                m_bDisplayOnScreenMessages = m_clientSettingsManager.DisplayNotifications;
                m_bGlobalSyncTab = m_clientSettingsManager.GlobalSyncTab;
                m_cycleDwellTime = m_clientSettingsManager.CycleDwellTime;
                m_locale = m_clientSettingsManager.Locale;
                m_bEnableAutoLogin = m_clientSettingsManager.AutoLoginParams.Enabled;
                // Windows authentication is inferred from an empty saved user name. For example,
                // User "" sets Windows auth on and saved credentials off, and any non-empty user
                // sets the reverse. These two flags always start as opposites.
                m_bUseWindowsAuthentication = m_clientSettingsManager.AutoLoginParams.User.Length == 0;
                m_bUseSavedCredentials = !m_bUseWindowsAuthentication;
                m_savedUsername = m_clientSettingsManager.AutoLoginParams.User;
                m_savedPassword = m_clientSettingsManager.AutoLoginParams.Password;
                // The two bandwidth flags start as opposites of LimitRxDataRate. On save, only
                // UseUnlimitedMaxBandwidth is written back.
                m_bUseUnlimitedMaxBandwidth = !m_clientSettingsManager.LimitRxDataRate;
                m_bUseOtherMaxBandwidth = m_clientSettingsManager.LimitRxDataRate;
                // MaxBandwidth holds the manager's RxDataRate divided by 128. SaveSettings_
                // multiplies it by 128 again, so an RxDataRate of 1280 is shown as 10 and saved as
                // 1280.
                m_maxBandwidth = m_clientSettingsManager.RxDataRate / 128;
                m_bias = m_clientSettingsManager.QualityBias;
                m_imageOverlays = m_clientSettingsManager.ImagePanelOverlays;
                m_bDeinterlace = m_clientSettingsManager.DeinterlaceImages;
                m_bMicrophoneFullDuplex = m_clientSettingsManager.MicrophoneFullDuplex;
                m_fipsMode = m_clientSettingsManager.FipsMode;
                m_defaultCaTrust = m_clientSettingsManager.DefaultCaTrust;
                m_encryptAllSitesVideo = m_clientSettingsManager.EncryptAllSitesVideo;
                // This snapshot is what CancelVolatileSettings_ writes back. EncryptAllSitesVideo
                // edits reach the manager before OK is pressed, so cancelling has to undo them.
                m_oldEncryptAllSitesVideo = m_encryptAllSitesVideo;
                m_disableDiscovery = m_clientSettingsManager.DisableDiscovery;
                m_bDeviceTimeZones = m_clientSettingsManager.DeviceTimeZones;
                m_bDisplayLogicalId = m_clientSettingsManager.DisplayLogicalId;

                // The proxy wraps the manager's display adjustments and is limited to colour
                // options. SaveSettings_ copies its gamma, white level, black level and
                // auto-contrast into a new DisplayAdjustmentSettings.
                m_displayAdjustments = new DisplayAdjustmentProxy(m_clientSettingsManager, null);
                m_displayAdjustments.Options = DisplayAdjustmentOptions.Color;
                m_bShowImagePreviewEnabled = m_clientSettingsManager.ImagePreviewEnabled;
                m_bShouldCycleThroughCamerasAcrossSites = m_clientSettingsManager.ShouldCycleThroughCamerasAcrossSites;
                m_viewLiveAnalytics = m_clientSettingsManager.ViewLiveAnalytics;
                m_shouldSendUsageData = m_clientSettingsManager.ShouldSendUsageData;
                // The usage-data option is enabled only for the Prinolio application type.
                m_IsUsageDataEnabled = ((IGuiManagerBase)guiManager).ApplicationType == ApplicationType.Prinolio;
                m_selectedTheme = m_clientSettingsManager.SelectedSkin;
                m_bDisableHardwareRendering = m_clientSettingsManager.DisableHardwareRendering;
                m_showSettingsOnMouseMove = m_clientSettingsManager.ShowSettingsOnMouseMove;
            }

            if (((IGuiManagerBase)guiManager).ApplicationType == ApplicationType.StreamReview)
            {
                MaxQualityButtonLabel = (string)Localization.GetString("DecompressorBiasMaxQualityPlayerButtonText");
                HighQualityButtonLabel = (string)Localization.GetString("DecompressorBiasHighQualityPlayerButtonText");
            }
            else
            {
                MaxQualityButtonLabel = (string)Localization.GetString("DecompressorBiasMaxQualityButtonText");
                HighQualityButtonLabel = (string)Localization.GetString("DecompressorBiasHighQualityButtonText");
            }
        }

        #endregion

        #region ViewCommands

        /// <summary>
        /// Each get returns a new Command that runs the full save. A save can stop early, leaving
        /// the page open, when auto-login with saved credentials has no user name.
        /// </summary>
        public Command OkCommand
        {
            get
            {
                return new Command(() =>
                {
                    SaveSettings_();
                });
            }            
        }

        /// <summary>
        /// Cancel only undoes the encryption setting that was already pushed to the manager. All
        /// other edits live only in this object and are simply not written.
        /// </summary>
        public Command CancelCommand
        {
            get
            {
                return new Command(() =>
                {
                    CancelVolatileSettings_();
                });
            }
        }

        #endregion

        #region ViewProperties

        /// <summary>
        /// Used as the caption of every message box this page shows.
        /// </summary>
        public string MainWindowTitleText
        {
            get { return (string)Localization.GetString("MainWindowTitle"); }
        }

        public string ConfirmDisableHardwareRenderingText
        {
            get { return (string)Localization.GetString("ConfirmDisableHardwareRendering"); }
        }
        public string ConfirmEnableHardwareRenderingText
        {
            get { return (string)Localization.GetString("ConfirmEnableHardwareRendering"); }
        }

        public Skin SelectedTheme
        {
            get => m_selectedTheme;
            // The new skin is applied to the theme manager only when SaveSettings_ runs, and only
            // if it differs from the current one.
            set => SetValue_(ref m_selectedTheme, value, () => SelectedTheme);
        }
        
        public bool IsSavingSettings
        {
            get => m_bIsSavingSettings;

            // Set inside the background save task and cleared in its continuation, so it is true
            // while the manager's Save runs.
            private set => SetValue_(ref m_bIsSavingSettings, value, () => IsSavingSettings);
        }

        public bool IsInPlayerMode { get; }

        public IEnumerable Locales
        {
            get { return m_locales; }
        }

        /// <summary>
        /// Created lazily on first access. SaveSettings_ reads its Sites only when it exists, so
        /// per-site connection types are written only after this panel has been requested.
        /// </summary>
        public SiteNetworkingSetupPanel SiteNetworkingSetupPage => m_siteNetworkSetupPage ?? (m_siteNetworkSetupPage = new SiteNetworkingSetupPanel());

        public string MaxQualityButtonLabel { get; private set; }

        public string HighQualityButtonLabel { get; private set; }

        /// <summary>
        /// Lazily builds a WinForms host that wraps the input setup page. The null check is on the
        /// page, and both objects are created together, so each is made at most once. Dispose
        /// releases both.
        /// </summary>
        public WindowsFormsHost InputSetupPageHost
        {
            get
            {
                if (m_inputSetupPage == null)
                {
                    m_inputSetupPageHost = new WindowsFormsHost();
                    m_inputSetupPageHost.Margin = new Thickness(5);
                    m_inputSetupPageHost.VerticalAlignment = VerticalAlignment.Top;
                    m_inputSetupPage = new InputSetupPage();
                    m_inputSetupPageHost.Child = m_inputSetupPage;
                }

                return m_inputSetupPageHost;
            }
        }

        public bool SaveWindowLayout
        {
            get { return m_bSaveWindowLayout; }
            set { SetValue_(ref m_bSaveWindowLayout, value, () => SaveWindowLayout); }
        }

        public bool AutoFullScreenLaunch
        {
            get { return m_bAutoFullScreenLaunch; }
            set { SetValue_(ref m_bAutoFullScreenLaunch, value, () => AutoFullScreenLaunch); }
        }

        public bool DisplayOnScreenMessages
        {
            get { return m_bDisplayOnScreenMessages; }
            set { SetValue_(ref m_bDisplayOnScreenMessages, value, () => DisplayOnScreenMessages); }
        }

        public bool GlobalSyncTabs
        {
            get { return m_bGlobalSyncTab; }
            set { SetValue_(ref m_bGlobalSyncTab, value, () => GlobalSyncTabs); }
        }

        public bool ShouldCycleThroughCamerasAcrossSites
        {
            get => m_bShouldCycleThroughCamerasAcrossSites;
            set { SetValue_(ref m_bShouldCycleThroughCamerasAcrossSites, value, () => ShouldCycleThroughCamerasAcrossSites); }
        }

        public bool ShouldSendUsageData
        {
            get => m_shouldSendUsageData;
            set { SetValue_(ref m_shouldSendUsageData, value, () => ShouldSendUsageData); }
        }

        public bool IsUsageDataEnabled
        {
            get { return m_IsUsageDataEnabled; }
        }

        /// <summary>
        /// Reads the config item on every get, so the value tracks the current configuration and is
        /// not cached.
        /// </summary>
        public Visibility DebugOverlayVisible
        {
            get
            {
                return m_guiManager.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.AllowSessionDebugOverlay) ?
                    Visibility.Visible : Visibility.Collapsed;
            }
        }

        public Visibility ArbitraryTextVisible
        {
            get
            {
                return m_guiManager.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.EnableArbitraryTextOverlayPrototype) ?
                    Visibility.Visible : Visibility.Collapsed; ;
            }
        }

        public Visibility TradeShowOverlayVisible
        {
            get
            {
                return m_guiManager.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.AllowTradeShowOverlay) ?
                    Visibility.Visible : Visibility.Collapsed; ;
            }
        }

        /// <summary>
        /// Stored as decimal for binding. SaveSettings_ casts it to int, which drops any fraction,
        /// so 5.9 is saved as 5.
        /// </summary>
        public decimal CycleDwelltime
        {
            get { return m_cycleDwellTime; }
            set { SetValue_(ref m_cycleDwellTime, value, () => CycleDwelltime); }
        }

        public string Locale
        {
            get { return m_locale; }
            set { SetValue_(ref m_locale, value, () => Locale); }
        }

        public bool EnableAutoLogin
        {
            get { return m_bEnableAutoLogin; }
            set { SetValue_(ref m_bEnableAutoLogin, value, () => EnableAutoLogin); }
        }

        public bool UseWindowsAuthentication
        {
            get { return m_bUseWindowsAuthentication; }
            set { SetValue_(ref m_bUseWindowsAuthentication, value, () => UseWindowsAuthentication); }
        }

        public bool UseSavedCredentials
        {
            get { return m_bUseSavedCredentials; }
            set { SetValue_(ref m_bUseSavedCredentials, value, () => UseSavedCredentials); }
        }

        public string SavedUsername
        {
            get { return m_savedUsername; }
            set { SetValue_(ref m_savedUsername, value, () => SavedUsername); }
        }

        public string SavedPassword
        {
            get { return m_savedPassword; }
            set { SetValue_(ref m_savedPassword, value, () => SavedPassword); }
        }

        public bool UseUnlimitedMaxBandwidth
        {
            get { return m_bUseUnlimitedMaxBandwidth; }
            set { SetValue_(ref m_bUseUnlimitedMaxBandwidth, value, () => UseUnlimitedMaxBandwidth); }
        }

        public bool UseOtherMaxBandwidth
        {
            get { return m_bUseOtherMaxBandwidth; }
            set { SetValue_(ref m_bUseOtherMaxBandwidth, value, () => UseOtherMaxBandwidth); }
        }

        /// <summary>
        /// Units are the manager's RxDataRate divided by 128. On save the value is cast to ulong
        /// before multiplying, so 10.7 is stored as 1280.
        /// </summary>
        public decimal MaxBandwidth
        {
            get { return m_maxBandwidth; }
            set { SetValue_(ref m_maxBandwidth, value, () => MaxBandwidth); }
        }

        public bool MicrophoneFullDuplex
        {
            get { return m_bMicrophoneFullDuplex; }
            set { SetValue_(ref m_bMicrophoneFullDuplex, value, () => MicrophoneFullDuplex); }
        }

        public FipsModeOption FipsMode
        {
            get { return m_fipsMode; }
            set { SetValue_(ref m_fipsMode, value, () => FipsMode); }
        }

        public bool DefaultCaTrust
        {
            get { return m_defaultCaTrust; }
            set { SetValue_(ref m_defaultCaTrust, value, () => DefaultCaTrust); }
        }

        /// <summary>
        /// Pushes the current field to the manager straight away, outside the OK flow. This is why
        /// CancelVolatileSettings_ exists.
        /// </summary>
        private void UpdateEncryptAllSitesVideo()
        {
            m_clientSettingsManager.EncryptAllSitesVideo = m_encryptAllSitesVideo;
        }

        public bool EncryptAllSitesVideo
        {
            get {
                return m_encryptAllSitesVideo;
            }
            set 
            {
                // Turning encryption on needs a Yes in the warning box. Answering No leaves both
                // the field and the manager unchanged. Turning it off is applied without a prompt.
                if (value)
                {
                    if (m_dialogService.ShowModalMessageBox(Localization.GetString("SecuritySetupClientWarnEncryptAll"), MainWindowTitleText, DialogManager.Buttons.YesNo, DialogManager.Icon.Warning))
                    {
                        SetValue_(ref m_encryptAllSitesVideo, value, () => EncryptAllSitesVideo);
                        UpdateEncryptAllSitesVideo();
                    }
                }
                else
                {
                    SetValue_(ref m_encryptAllSitesVideo, value, () => EncryptAllSitesVideo);
                    UpdateEncryptAllSitesVideo();
                }
            }
        }

        public bool DisableDiscovery
        {
            get { return m_disableDiscovery; }
            set { SetValue_(ref m_disableDiscovery, value, () => DisableDiscovery); }
        }

        public bool DeinterlaceImages
        {
            get { return m_bDeinterlace; }
            set { SetValue_(ref m_bDeinterlace, value, () => DeinterlaceImages); }
        }

        public bool EnableStreamingLoopback
        {
            get { return m_bEnableStreamingLoopback; }
            set { SetValue_(ref m_bEnableStreamingLoopback, value, () => EnableStreamingLoopback); }
        }

        public bool DeviceTimeZones
        {
            get { return m_bDeviceTimeZones; }
            set { SetValue_(ref m_bDeviceTimeZones, value, () => DeviceTimeZones); }
        }

        public bool DisplayLogicalId
        {
            get { return m_bDisplayLogicalId; }
            set { SetValue_(ref m_bDisplayLogicalId, value, () => DisplayLogicalId); }
        }

        public bool ShowImagePreviewEnabled
        {
            get => m_bShowImagePreviewEnabled;
            set { SetValue_(ref m_bShowImagePreviewEnabled, value, () => ShowImagePreviewEnabled); }
        }

        public IDisplayAdjustmentProxy DisplayAdjustments
        {
            get { return m_displayAdjustments; }
            set { SetValue_(ref m_displayAdjustments, value, () => DisplayAdjustments); }
        }

        public bool DisableHardwareRendering
        {
            get => m_bDisableHardwareRendering;
            set
            {
                // Setting the current value again does nothing, so no prompt, log, tracking event,
                // save or restart happens.
                if (m_bDisableHardwareRendering != value)
                {
                    // If the user cancels the confirmation, the field keeps its old value and
                    // nothing else runs.
                    if (!ConfirmHardwareRenderingChange_(value))
                        return;

                    var action = value ? "disabled" : "enabled";
                    // Logs the change, records a tracking event and stores the field before
                    // saving. The save writes m_bDisableHardwareRendering to the manager, so the
                    // field must be set first.
                    m_logger.ForceInfo(true, "Hardware Rendering " + action + " by user from Graphics Settings.");

                    TrackHardwareRenderingChangeInRevulytics_(value);
                    SetValue_(ref m_bDisableHardwareRendering, value, () => DisableHardwareRendering);
                    // The new rendering mode is applied by restarting the client through the
                    // proxy once the save has finished; with no proxy, or when the save stops
                    // early, the change is only kept.
                    SaveSettings_()?.ContinueWith(task => Application.Current.Dispatcher.BeginInvoke((Action)(() => m_applicationProxy?.RestartApplication())));
                }
            }
        }

        public bool ShowEnableStreamingLoopback
        {
            // Shown only when the GUI manager reports the stream loopback capability.
            get { return HasCap_(AppCaps_t.AppCap_CLIENT_UI_STREAM_LOOPBACK); }
        }

        public ImageOverlayTypes ImageOverlay
        {
            get { return m_imageOverlays; }
            // Acts as a toggle for the flags in value, not as plain assignment. With overlays =
            // TIMESTAMP, setting TIMESTAMP clears it and leaves none. Setting TIMESTAMP again adds
            // it back. A combined value is cleared only when all of its bits are already set.
            set
            {
                if (m_imageOverlays.HasFlag(value))
                    SetValue_(ref m_imageOverlays, m_imageOverlays & ~value, () => ImageOverlay);
                else
                    SetValue_(ref m_imageOverlays, m_imageOverlays | value, () => ImageOverlay);
            }
        }

        public QualityBias ImageQualityBias
        {
            get { return m_bias; }
            set { SetValue_(ref m_bias, value, () => ImageQualityBias); }
        }

		public ViewLiveAnalyticsOption ViewLiveAnalytics
		{
			get { return m_viewLiveAnalytics; }
			set { SetValue_(ref m_viewLiveAnalytics, value, () => ViewLiveAnalytics); }
		}

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region IClosable support

        public event BoolHandler RequestClose;

        #endregion

        #region IDisposable support

        /// <summary>
        /// Releases the lazily created child pages and drops the manager reference. The save and
        /// cancel paths dereference the manager, so they must not run after this.
        /// </summary>
        public void Dispose()
        {
            m_inputSetupPage?.Dispose();
            m_inputSetupPageHost?.Dispose();
            m_siteNetworkSetupPage?.Dispose();
            m_clientSettingsManager = null;
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Editable copies of the manager's settings. They are read in the constructor and written
        /// back only by SaveSettings_, except the encryption flag.
        /// </summary>
        private bool m_bEnableStreamingLoopback;

        private bool m_bSaveWindowLayout;
        private bool m_bAutoFullScreenLaunch;
        private bool m_bDisplayOnScreenMessages;
        private bool m_bGlobalSyncTab;
        private decimal m_cycleDwellTime;
        private string m_locale;
        private bool m_bDeviceTimeZones;
        private bool m_bDisplayLogicalId;

        private bool m_bShowImagePreviewEnabled;
        private bool m_shouldSendUsageData;
        private bool m_IsUsageDataEnabled;

        private Skin m_selectedTheme;
        /// <summary>
        /// The bound locale list: the auto-detect entry first, then the available locales. It is
        /// filled only in the constructor.
        /// </summary>
        private readonly List<LocaleInfoItem> m_locales = new List<LocaleInfoItem>();

        private bool m_bEnableAutoLogin;
        private bool m_bUseWindowsAuthentication;
        private bool m_bUseSavedCredentials;
        private string m_savedUsername;
        private string m_savedPassword;
        private bool m_bUseUnlimitedMaxBandwidth;
        private bool m_bUseOtherMaxBandwidth;
        private decimal m_maxBandwidth;
        private bool m_bMicrophoneFullDuplex;

        private FipsModeOption m_fipsMode;
        private bool m_defaultCaTrust;
        private bool m_encryptAllSitesVideo;
        /// <summary>
        /// Value of EncryptAllSitesVideo when the page was built, used to undo immediate edits on
        /// cancel.
        /// </summary>
        private bool m_oldEncryptAllSitesVideo;
        private bool m_disableDiscovery;

        private ImageOverlayTypes m_imageOverlays;
        private QualityBias m_bias;
        private ViewLiveAnalyticsOption m_viewLiveAnalytics;
        private bool m_bDeinterlace;
        
        private WindowsFormsHost m_inputSetupPageHost;
        private InputSetupPage m_inputSetupPage;
        private IDisplayAdjustmentProxy m_displayAdjustments;

        private bool m_bDisableHardwareRendering;

        private IClientSettingsManager m_clientSettingsManager;
        private IApplicationProxy m_applicationProxy;
        private IDialogService m_dialogService;
        private SiteNetworkingSetupPanel m_siteNetworkSetupPage;
        private readonly IRalvibexLogger m_logger = new Logger("GuiClr.ViewWindow.ClientSettingsSetupPage");
        /// <summary>
        /// Backing field for IsSavingSettings. It is changed only by the background save and its
        /// continuation.
        /// </summary>
        private bool m_bIsSavingSettings;
        private bool m_bShouldCycleThroughCamerasAcrossSites;
        /// <summary>
        /// Static, so each new page overwrites it and all instances, Caps and HasCap_ share the
        /// latest GUI manager. Static callers need a page to have been constructed first.
        /// </summary>
        private static IGuiManager m_guiManager;
        private bool m_showSettingsOnMouseMove;

        #endregion

        /// <summary>
        /// Builds a mask by testing each AppCaps_t value against the GUI manager and ORing in those
        /// it reports. The result depends on the static manager set by the last constructed page.
        /// </summary>
        public static AppCaps_t Caps
        {
            get
            {
                AppCaps_t caps = 0;
                foreach (AppCaps_t cap in Enum.GetValues(typeof(AppCaps_t)))
                {
                    if (HasCap_(cap))
                        caps |= cap;
                }
                return caps;
            }
        }

        public void Closed()
        {
        }

        public void Close()
        {
            // Raises RequestClose with true. SaveSettings_ calls this on the UI dispatcher after
            // the background save.
            RequestClose?.Invoke(true);
        }

        /// <summary>
        /// Static so Caps can use it. It goes through the static m_guiManager rather than an
        /// instance field.
        /// </summary>
        private static bool HasCap_(AppCaps_t cap)
        {
            return m_guiManager.HasCap(cap);
        }

        private void CancelVolatileSettings_()
        {
            m_clientSettingsManager.EncryptAllSitesVideo = m_oldEncryptAllSitesVideo;
        }

        /// <summary>
        /// The steps run in order: warn if the locale changed (without stopping), stop with a
        /// warning and return null if auto-login uses saved credentials with an empty user name,
        /// then normalise fields, apply the theme, opt out of tracking if needed, copy every field
        /// to the manager and record overlay events. It returns the save task. A null result means
        /// nothing was written and the page stays open.
        /// </summary>
        private Task SaveSettings_()
        {
            // Ordinal comparison, so a locale differing only in letter case still counts as a
            // change and shows the restart notice.
            if (string.Compare(m_clientSettingsManager.Locale, m_locale, StringComparison.Ordinal) != 0)
            {
                m_dialogService.ShowModalMessageBox(Localization.GetString("ClientSetupLocaleChangeWarning"), MainWindowTitleText, DialogManager.Buttons.Ok, DialogManager.Icon.Information);
            }

            if (m_bEnableAutoLogin && m_bUseSavedCredentials && m_savedUsername.Length == 0)
            {
                m_dialogService.ShowModalMessageBox(Localization.GetString("ClientSetupMissingUsername"), MainWindowTitleText, DialogManager.Buttons.Ok, DialogManager.Icon.Warning);
                return null;
            }

            // With Windows authentication, the saved credentials are blanked before they are
            // written into AutoLoginParams. The manager then stores an empty user name, which the
            // constructor reads back as Windows authentication.
            if (m_bUseWindowsAuthentication)
            {
                m_savedUsername = "";
                m_savedPassword = "";
            }

            // Opening full screen depends on saving the layout. Clearing SaveWindowLayout also
            // clears AutoFullScreenLaunch in the field and in what gets saved.
            if (!m_bSaveWindowLayout)
            {
                m_bAutoFullScreenLaunch = false;
            }

            if (m_guiManager.ThemeManager.SelectedSkin != SelectedTheme)
            {
                m_guiManager.ThemeManager.SelectedSkin = SelectedTheme;
            }

            // Only opting out happens here. When sending is on, only the ShouldSendUsageData flag
            // is written below.
            if (m_shouldSendUsageData == false)
            {
                m_guiManager.DataTrackingFacade?.OptOut();
            }

            m_clientSettingsManager.EnableLoopPlayback = m_bEnableStreamingLoopback;
            m_clientSettingsManager.SaveViewLayout = m_bSaveWindowLayout;
            m_clientSettingsManager.OpenFullScreen = m_bAutoFullScreenLaunch;
            m_clientSettingsManager.DisplayNotifications = m_bDisplayOnScreenMessages;
            m_clientSettingsManager.GlobalSyncTab = m_bGlobalSyncTab;
            m_clientSettingsManager.ShouldCycleThroughCamerasAcrossSites = m_bShouldCycleThroughCamerasAcrossSites;
            m_clientSettingsManager.CycleDwellTime = (int)m_cycleDwellTime;
            m_clientSettingsManager.Locale = m_locale;
            m_clientSettingsManager.AutoLoginParams = new AutoLoginParams_t(m_bEnableAutoLogin, m_savedUsername, m_savedPassword);
            // Only the unlimited flag decides LimitRxDataRate. UseOtherMaxBandwidth is never
            // written back.
            m_clientSettingsManager.LimitRxDataRate = !m_bUseUnlimitedMaxBandwidth;
            m_clientSettingsManager.RxDataRate = (ulong)m_maxBandwidth * 128;
            m_clientSettingsManager.MicrophoneFullDuplex = m_bMicrophoneFullDuplex;
            m_clientSettingsManager.FipsMode = m_fipsMode;
            m_clientSettingsManager.DefaultCaTrust = m_defaultCaTrust;
            m_clientSettingsManager.EncryptAllSitesVideo = m_encryptAllSitesVideo;
            m_clientSettingsManager.DisableDiscovery = m_disableDiscovery;
            m_clientSettingsManager.QualityBias = m_bias;

            m_clientSettingsManager.ImagePanelOverlays = m_imageOverlays;
            // These tracking events are recorded on every save from the current overlay flags,
            // whether or not they changed. Two events are recorded each time: one for the
            // timestamp overlay and one for retention info.
            if (m_imageOverlays.HasFlag(ImageOverlayTypes.IMAGE_OVERLAY_TIMESTAMP))
                RecordClientSettingsEvent_(DataTrackingActions.ImageSettingsDateEnable);
            else
                RecordClientSettingsEvent_(DataTrackingActions.ImageSettingsDateDisable);

            if (m_imageOverlays.HasFlag(ImageOverlayTypes.IMAGE_OVERLAY_NATIVE_RETENTION_INFO))
                RecordClientSettingsEvent_(DataTrackingActions.RetentionInfoDeletionDateEnable);
            else
                RecordClientSettingsEvent_(DataTrackingActions.RetentionInfoDeletionDateDisable);

            m_clientSettingsManager.DeinterlaceImages = m_bDeinterlace;
            m_clientSettingsManager.DeviceTimeZones = m_bDeviceTimeZones;
            m_clientSettingsManager.DisplayLogicalId = m_bDisplayLogicalId;
            m_clientSettingsManager.ImagePreviewEnabled = m_bShowImagePreviewEnabled;
            m_clientSettingsManager.ViewLiveAnalytics = m_viewLiveAnalytics;
            m_clientSettingsManager.ShouldSendUsageData = m_shouldSendUsageData;
            m_clientSettingsManager.DisableHardwareRendering = m_bDisableHardwareRendering;
            m_clientSettingsManager.ShowSettingsOnMouseMove = m_showSettingsOnMouseMove;
            
            m_clientSettingsManager.DisplayAdjustments = new DisplayAdjustmentSettings(m_displayAdjustments.Gamma,
                m_displayAdjustments.WhiteLevel,
                m_displayAdjustments.BlackLevel, 
                m_displayAdjustments.EnableAutoContrast);

            // Sites are present only if the networking panel was created. When it was not, the
            // empty sequence skips this loop and no connection type is written.
            var sites = m_siteNetworkSetupPage?.Sites;
            foreach (var site in sites ?? Enumerable.Empty<NetworkedSiteProxy>())
            {
                m_clientSettingsManager.SetConnectionType(site.Id, site.ConnectionType);
            }

            // Save runs on a background task. The continuation runs whether or not Save throws, so
            // saved input settings are committed, the busy flag is cleared and the page closes in
            // either case. The returned task ends after that continuation.
            return Task.Factory.StartNew(() =>
            {
                IsSavingSettings = true;
                m_clientSettingsManager.Save();
            }).ContinueWith((task) =>
            {
                // The input page exists only once its tab has been shown.
                m_inputSetupPage?.CommitSettings();
                IsSavingSettings = false;
                Application.Current.Dispatcher.BeginInvoke((Action)Close);
            });
        }

        private void RecordClientSettingsEvent_(DataTrackingActions action)
        {
            // Every tracking event from this page is filed under the ClientSettings category.
            // Unlike the opt-out call, this uses DataTrackingFacade without a null check.
            m_guiManager.DataTrackingFacade.RecordEvent(action, DataTrackingCategories.ClientSettings);
        }

        /// <summary>
        /// Picks the disable or enable warning text from the requested new value and returns the
        /// OK/Cancel dialog result. The DisableHardwareRendering setter goes on only when this
        /// returns true.
        /// </summary>
        private bool ConfirmHardwareRenderingChange_(bool bDisableHardwareRendering)
        {
            var confirmStringToShow = bDisableHardwareRendering 
                ? ConfirmDisableHardwareRenderingText 
                : ConfirmEnableHardwareRenderingText;

            return m_dialogService.ShowModalMessageBox(confirmStringToShow, MainWindowTitleText, DialogManager.Buttons.OkCancel, DialogManager.Icon.Warning);
        }

        /// <summary>
        /// Maps the requested hardware-rendering value to one of two tracking actions: disabling
        /// records the Enable action and enabling records the Disable action.
        /// </summary>
        private void TrackHardwareRenderingChangeInRevulytics_(bool bDisableHardwareRendering)
        {
            if (bDisableHardwareRendering)
            {
                RecordClientSettingsEvent_(DataTrackingActions.DisableHardwareRenderingEnable);
            }
            else
            {
                RecordClientSettingsEvent_(DataTrackingActions.DisableHardwareRenderingDisable);
            }
        }

        public bool ShowSettingsOnMouseMove
        {
            get => m_showSettingsOnMouseMove;
            set
            {
                SetValue_(ref m_showSettingsOnMouseMove, value, () => ShowSettingsOnMouseMove);
            }
        }
    }
}
