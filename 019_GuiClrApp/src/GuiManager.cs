/*
 * An abstract application-wide manager that extends GuiManagerBase with the subsystems a full
 * client needs, most of them abstract members a subclass supplies. The constructor publishes the
 * object as the static Instance and AppInstance, and Dispose(true) clears it again. OnInitialize_
 * runs the base initialization first and, only if that succeeds, creates the concrete managers
 * held in the private fields. Their properties therefore return null before that or after a failed
 * start. Window activity reaches subscribers through ActiveWindowChanged and WindowDeactivated,
 * which only the helpers OnActiveWindowChanged_ and OnWindowDeactivated raise.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using EagleClr;
using GuiClr.App.Enums;
using GuiClr.Configs;
using GuiClr.Controls;
using GuiClr.SavedViews;
using GuiClr.WpfBase;
using Telerik.Windows.Automation.Peers;
using NetCs.Http;
using System.Globalization;
using GuiClr.App.DataTracking;
using GuiClr.App.Export;
using GuiClr.App.ExceptionHandler;
using GuiClr.App.FocusAttention;
using GuiClr.App.Theme;
using GuiClr.App.Tranquility;
using GuiClr.App.Prodigy;
using GuiClr.App.DataTracking.Revulytics.ReachOut;

namespace GuiClr.App
{
    public abstract class GuiManager : GuiManagerBase, IGuiManager
    {
        /// <summary>
        /// Declared new, so it hides the base event of the same name: handlers attached through a
        /// GuiManagerBase reference go to the base event and are not called by
        /// OnActiveWindowChanged_.
        /// </summary>
        public new event VoidHandler ActiveWindowChanged;
        public event VoidHandler WindowDeactivated;

        public const string k_propertyDialogExpandedRegistryKey = "PropertyDialogIsExpanded";

        /// <summary>
        /// The single static slot behind both Instance and AppInstance. The most recently
        /// constructed GuiManager overwrites it, and it is null before construction and after
        /// Dispose(true).
        /// </summary>
        private static GuiManager ms_instance;

        /// <summary>
        /// Returns the same object as Instance.
        /// </summary>
        public static GuiManager AppInstance
        {
            get
            {
                return ms_instance;
            }
        }

        /// <summary>
        /// The running client's version: the window title shows its major number and DisplayHelp
        /// matches it against the servers' help files (018), and 013's map server finder prefers a server of
        /// the same major and minor version.
        /// </summary>
        public System.Version Version
        {
            get
            {
                int major = 0, minor = 0, cycle = 0, release = 0;
                // Asked again on every read, so each access builds a new Version from the four
                // parts that VersionUtils reports.
                new EagleClr.VersionUtils().GetClientVersion(ref major, ref minor, ref cycle, ref release);
                return new System.Version(major, minor, cycle, release);
            }
        }

        public static GuiManager Instance
        {
            get
            {
                return ms_instance;
            }
        }

        /// <summary>
        /// The description popup the searches share (034's SearchBase clears it before bookmarking
        /// results).
        /// </summary>
        public GuiClr.Search.ModifyDescriptionPopup ModifyDescriptionPopup { get; } = new GuiClr.Search.ModifyDescriptionPopup();

        public virtual IAlarmConfigManager AlarmConfigManager
        {
            get
            {
                return m_alarmConfigManager;
            }
        }

        /// <summary>
        /// A get-only auto property that this class never assigns, so it returns null unless a
        /// subclass overrides it.
        /// </summary>
        public virtual IAlarmManager AlarmManager
        {
            get;
        }

        /// <summary>
        /// Hidden with new, like ActiveWindowChanged: a GuiManagerBase reference still reaches the
        /// base property, not this one.
        /// </summary>
        public new abstract IViewWindow ActiveWindow
        {
            get;
            protected set;
        }

        public abstract IArmedPanelManager ArmedPanelManager
        {
            get;
        }

        public new abstract IDeviceSelectionManager DeviceSelectionManager
        {
            get;
        }

        public abstract IFocusAttentionFacade FocusAttentionFacade
        {
            get;
        }

        public abstract IMapFacade MapFacade
        {
            get;
        }

        public abstract IExportManager ExportManager
        {
            get;
        }

        public abstract IAlertManager AlertManager
        {
            get;
        }

        public abstract IDataTrackingFacade DataTrackingFacade
        {
            get;
        }

        public abstract IReachOutCampaign ReachOutCampaign
        {
            get;
        }

        public abstract IViewWindow MainViewWindow
        {
            get;
        }

        public abstract IAnalyticsManager AnalyticsManager
        {
            get;
        }

        public abstract IExternalAnalyticsManager ExternalAnalyticsManager
        {
            get;
        }

        public abstract IFaceWatchListManager FaceWatchListManager
        {
            get;
        }

        public abstract IBlobsManager BlobsManager
        {
            get;
        }

        public new abstract ISelectionManager SelectionManager
        {
            get;
        }

        public abstract ITeachMarkerViewFactory TeachMarkerViewFactory
        {
            get;
        }

        public abstract IEnumerable<IViewWindow> ViewWindows
        {
            get;
        }

        public abstract ClientDataUpgradeManager ClientDataUpgradeManager
        {
            get;
        }

        /// <summary>
        /// Like AlarmConfigManager, SavedViewCollaboration, SharedViewCollaborators,
        /// SiteLicensesInfoManager and HttpClientFactory, this returns a field that OnInitialize_
        /// fills only after base initialization succeeds.
        /// </summary>
        public ISavedLayoutsManager SavedLayoutsManager
        {
            get
            {
                return m_savedLayoutsManager;
            }
        }

        public abstract SiteViewManager SiteViewManager
        {
            get;
        }

        public Collaboration SavedViewCollaboration
        {
            get
            {
                return m_savedViewCollaboration;
            }
        }

        /// <summary>
        /// Defaults to Creator.None; subclasses override it to report another creator.
        /// </summary>
        public virtual Creator SavedViewCreator
        {
            get
            {
                return Creator.None;
            }
        }

        public virtual ISharedViewCollaborators SharedViewCollaborators
        {
            get
            {
                return m_sharedViewCollaborators;
            }
        }

        /// <summary>
        /// Assigned only in LoadThemeManager_, since the setter is private.
        /// </summary>
        public virtual IThemeManager ThemeManager { get; private set; }

        public abstract EagleCs.TaskScheduler TaskScheduler
        {
            get;
        }

        public SiteLicensesInfoManager SiteLicensesInfoManager
        {
            get
            {
                return m_siteLicensesInfoManager;
            }
        }

        /// <summary>
        /// A plain stored flag; nothing in this class reads or sets it.
        /// </summary>
        public bool IsClosingLastWindow { get; set; }

        public abstract bool BookmarkHasInstance
        {
            get;
        }

        public virtual IHttpClientFactory HttpClientFactory
        {
            get
            {
                return m_httpClientFactory;
            }
        }

        public abstract IProdigyElectronManager ProdigyElectronManager { get; }

        /// <summary>
        /// Created in OnInitialize_ from this manager and the base LoginManager; null until then.
        /// </summary>
        public virtual ITqSystemCache TqSystemCache { get; private set; }

        public abstract void AddBookmark(ClusterGid gid, DateTime startTime, DateTime endTime, IEnumerable<DeviceGid> devices);

        public abstract bool AnyWindowHasLoginPanel();

        public abstract TabPanel CreateAlarmPanel();

        public abstract IAppearanceSearchTask CreateAppearanceSearchTask(AppearanceSearchMode mode, DeviceGid sourceDevice, DateTime timestamp, uint sourceId, DateTime objectTime, IRoiGeometry roi, IEnumerable<Gid> targetDevices, EagleCs.TimeRange timeRange);

        public abstract IAppearanceSearchTask CreateAppearanceSearchTask(AppearanceSearchMode mode, DeviceGid sourceDevice, DateTime timestamp, uint sourceId, DateTime objectTime, IRoiGeometry roi, IEnumerable<Gid> targetDevices, SearchTimeRangeType rangeType);

        public abstract TabPanel CreateBackupPanel();

        public abstract TabPanel CreateCameraMgmtPanel();

        public abstract TabPanel CreateClusterMgmtPanel();

        public abstract TabPanel CreateEventAuditPanel();

        public abstract TabPanel CreateLoginManagementPanel();

        public abstract TabPanel CreateMapPanel(MapGid pMapId);

        public abstract TabPanel CreateMapPanel(Gid pId);

        public abstract IViewWindow CreateNewViewWindow();

        public abstract Task<ITabPanel> CreateSearchPanel(SearchMode mode);

        public abstract TabPanel CreateSearchPanel(SearchMode mode, EagleCs.TimeRange selection);

        public abstract TabPanel CreateSetupPanel();

        public abstract TabPanel CreateSiteHealthPanel();

        public abstract ITabPanel CreateSiteLoginPanel();

        public abstract ITabPanel CreateWatchListsPanel(ClusterGid clusterGid);

        public abstract TabPanel CreateTeachSettings(DeviceGid deviceId);

        public abstract IViewPanel CreateViewPanel();

        public abstract void DeleteMap(MapGid gid);

        public abstract void DisplayHelp();

        public abstract ICameraRoiForm CreateCameraRoiForm();

        public abstract IIdentityWatchListOptions CreateIdentityWatchListOptions(ImageSource refImage, ClusterGid device);

        public abstract IIdentityWatchListOptions CreateIdentityWatchListOptions(DeviceGid device, Rect roi, DateTime timestamp);

        public abstract IAddWatchListOptions CreateAddWatchListOptions();

        public abstract IMoveFaceToIdentityWatchListOptions CreateMoveFaceToIdentityWatchListOptions(ClusterGid clusterGid, params Gid[] watchListGid);

        public abstract void EditDevice(DeviceGid gid);

        public abstract void EditMap(Gid gid);

        public abstract void SaveMapImage(MapGid mapGid);

        public abstract void EditSavedView(SavedViewGid gid);

        public abstract void EditWebLink(Gid gid);

        public abstract Gid GetSiteGroup(Gid gid);

        public abstract bool IsWindowInViewWindow(IntPtr hwnd);

        public abstract Dictionary<ClusterGid, Controls.ICredential> GetAcmCredentials();

        public abstract void ResetInactivityTimer();

        /// <summary>
        /// Checks for subscribers first, so a call with no handlers does nothing.
        /// </summary>
        public void OnWindowDeactivated()
        {
            if (WindowDeactivated != null)
            {
                WindowDeactivated();
            }
        }

        public abstract void RunClientSettingDialog();

        public abstract void SetViewWindowHwnd(IntPtr hwnd, bool bActive);

        public abstract ISearchOptions ShowAppearanceSearchOptions(AppearanceSearchMode mode, DeviceGid sourceDevice, DateTime timestamp, uint sourceId, DateTime objectTime, IRoiGeometry roi);

        public abstract bool ShowAppearanceSearchOptions(ISearchOptions searchOptions);

        public abstract bool ShowFacetSearchOptions(Tuple<DeviceGid, Rect, DateTime> imageRequestInfo);

        public abstract void ShowLprMatches();

        public abstract Task ShowMultiBookmarkSettings(IEnumerable<Tuple<DeviceGid, EagleCs.TimeRange>> devices);

        public abstract void ShowSiteLogin();

        /// <summary>
        /// Raised when shutdown begins, before the base releases its managers.
        /// </summary>
        public event VoidHandler OnShutdown;

        /// <summary>
        /// The null-conditional call lets shutdown go on when nobody has subscribed.
        /// </summary>
        protected override void OnShutdown_()
        {
            OnShutdown?.Invoke();
            base.OnShutdown_();
        }

        /// <summary>
        /// The factory reference is dropped on every path. The static instance is cleared only when
        /// disposing, not from a finalizer, so Instance returns null once the manager is disposed
        /// explicitly, and later reads through it must expect null.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            m_exceptionHandlerViewModelFactory = null;
            base.Dispose(bDisposing);
            if (bDisposing)
            {
                ms_instance = null;
            }
        }

        protected GuiManager(AppCaps_t caps, IExceptionHandlerViewModelFactory exceptionHandlerViewModelFactory = null) : base(caps)
        {
            // Set before anything else, so that TypeOfClient, and any code reached from the
            // exception handler setup that reads Instance, sees this object.
            ms_instance = this;

            // Map window clients skip the exception handler and leave the factory field null;
            // other clients use the passed factory or a default ExceptionHandlerViewModelFactory.
            if (ms_instance.TypeOfClient != ClientType.MapWindow)
            {
                m_exceptionHandlerViewModelFactory = exceptionHandlerViewModelFactory ?? new ExceptionHandlerViewModelFactory();
                m_exceptionHandlerViewModelFactory.CreateExceptionHandlerViewModel(this, null);
            }
        }

        /// <summary>
        /// The base decides when this hook runs; this class only supplies the ThemeManager
        /// instance.
        /// </summary>
        protected override void LoadThemeManager_()
        {
            ThemeManager = new ThemeManager();
        }

        /// <summary>
        /// Protected, so only subclasses can raise ActiveWindowChanged, and they do it through this
        /// helper.
        /// </summary>
        protected void OnActiveWindowChanged_()
        {
            if (ActiveWindowChanged != null)
            {
                ActiveWindowChanged();
            }
        }

        protected override Error OnInitialize_()
        {
            Error error = base.OnInitialize_();

            // Returning here leaves every manager below uncreated, so their properties stay null
            // after a failed initialization.
            if (ErrorUtil.IsFailure(error))
            {
                return error;
            }

            // Unless the screen-reader setting is on, Telerik UI automation is turned off.
            if (!ConfigItemManager.GetBoolConfigItem(ConfigItemNames.UsingScreenReader))
            {
                AutomationManager.AutomationMode = AutomationMode.Disabled;
            }

            m_savedViewCollaboration = new Collaboration();
            m_sharedViewCollaborators = new SharedViewCollaborators();
            m_savedLayoutsManager = new SavedLayoutsManager();
            m_siteLicensesInfoManager = new SiteLicensesInfoManager();
            m_alarmConfigManager = new AlarmConfigManager();

            m_httpClientFactory = new HttpClientFactory();
            // Placed after base initialization because it takes the base LoginManager.
            TqSystemCache = new TqSystemCache(this, LoginManager);

            // Makes the current culture's IETF tag, e.g. de-DE, the default Language of every
            // FrameworkElement, so WPF formats bound dates and numbers for that culture instead of
            // en-US. WPF accepts this override only once per type, so this method must run at most
            // once per process.
            FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement), new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag)));
            return error;
        }

        private IAlarmConfigManager m_alarmConfigManager;
        private ISavedLayoutsManager m_savedLayoutsManager;
        private Collaboration m_savedViewCollaboration;
        private ISharedViewCollaborators m_sharedViewCollaborators;
        private SiteLicensesInfoManager m_siteLicensesInfoManager;
        private IHttpClientFactory m_httpClientFactory;
        /// <summary>
        /// Null for map window clients and after Dispose.
        /// </summary>
        private IExceptionHandlerViewModelFactory m_exceptionHandlerViewModelFactory;
    }
}
