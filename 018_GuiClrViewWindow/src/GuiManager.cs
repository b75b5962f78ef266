/*
 * Runs the desktop client's shell: it builds the client's managers and wires their events, then
 * tracks the open view windows and which one is active. OnInitialize_ must run first, because the
 * task scheduler, selection manager and alarm manager are created before the base initialization,
 * and the other managers after the main window exists. Windows are kept in creation order, the
 * first one counting as main, and closing the last one while attached shuts the application down.
 * The rest is factories for panels, dialogs and search tasks, edit flows for web links, maps and
 * saved views, and the help document lookup by server, locale and version.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using EagleClr;
using EagleCs;
using GuiClr.ViewWindow.Export;
using GuiClr.ViewWindow.FocusAttention;
using Res = GuiClr.Res;
using WinWindow = System.Windows.Window;
using GuiClr.App;
using GuiClr.Audit;
using GuiClr.Bookmarks;
using GuiClr.Configs;
using GuiClr.Containers;
using GuiClr.Controls;
using GuiClr.Forms;
using GuiClr.ImagePanel;
using GuiClr.MapComponent;
using GuiClr.Maps;
using GuiClr.Rpc;
using GuiClr.SavedViews;
using GuiClr.Search;
using GuiClr.Search.SearchProviders;
using GuiClr.SystemTree;
using GuiClr.Utils;
using GuiClr.ViewWindow.WebBrowser;
using GuiClr.WpfBase.Dialogs;
using GuiClr.Win32;
using GuiClr.App.Helpers;
using GuiClr.App.DataTracking;
using GuiClr.App.DataTracking.Revulytics;
using GuiClr.App.DataTracking.Revulytics.ReachOut;
using GuiClr.App.Prodigy;
using GuiClr.App.Bookmarks;
using GuiClr.App.Enums;
using Localization = EagleClr.Localization;
using Convert = System.Convert;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// View-window implementation of the application manager. The properties below mostly hand out
    /// managers built once in OnInitialize_, so reading them before initialization yields null.
    /// </summary>
    public abstract class GuiManager : App.GuiManager
    {
        /// <summary>
        /// Created first in OnInitialize_, so managers can queue work on it during their own
        /// initialization.
        /// </summary>
        private EagleCs.TaskScheduler m_taskScheduler;
        /// <summary>
        /// Open view windows in creation order. Index 0 is treated as the main window, and
        /// OnWindowClosed_ re-marks it after every removal.
        /// </summary>
        private List<App.IViewWindow> m_viewWindows = new List<App.IViewWindow>();
        /// <summary>
        /// Current active window plus the host window handle that was registered with DialogManager
        /// for it. The setter keeps the two in step so the old handle can be unregistered.
        /// </summary>
        private App.IViewWindow m_activeWindow;
        private IntPtr m_activeWindowHwnd;
        private App.ISelectionManager m_selectionManager;
        private ArmedPanelManager m_armedPanelManager;
        private IVideoIntercomController m_videoIntercomController;
        private App.IAlarmManager m_alarmManager;
        private DeviceSelectionManager m_deviceSelectionManager;
        private App.IAccessControlManager m_accessControlManager;
        private App.SiteViewManager m_siteViewManager;
        private FocusAttentionFacade m_focusAttentionFacade;
        private MapFacade m_mapFacade;
        private App.Export.IExportManager m_exportManager;
        private App.IAnalyticsManager m_analyticsManager;
        private App.IExternalAnalyticsManager m_externalAnalyticsManager;
        private App.IFaceWatchListManager m_faceWatchListManager;
        private App.IBlobsManager m_blobsManager;
        private App.Prodigy.IProdigyElectronManager m_prodigyElectronManager;
        private App.DataTracking.IDataTrackingFacade m_dataTrackerFacade;
        private App.DataTracking.Revulytics.ReachOut.IReachOutCampaign m_reachOutCampaign;
        /// <summary>
        /// Native handles reported through SetViewWindowHwnd. IsWindowInViewWindow tests ancestor
        /// handles against this set.
        /// </summary>
        private HashSet<IntPtr> m_viewWindowHwnds = new HashSet<IntPtr>();
        private App.IAlertManager m_alertManager;
        private SiteLogin m_siteLoginTab;
        private WebBrowserMetadataHandler m_webBrowserMetadataHandler;
        private App.IReadOnlyDirectoryViewFactory m_readOnlyDirectoryViewFactory;
        private Controls.IDispatcherService m_dispatcherService;
        private LicensePlateMatch m_licensePlateMatch;
        private bool m_bIsLprMatchOpen;
        private Res.ResourceAutoLoader m_resourceAutoLoader;
        /// <summary>
        /// OnRendering_ logs an average frame rate once more than this many seconds have passed.
        /// </summary>
        private const int k_fpsLogIntervalSec = 20;
        private IRuleActionManager m_ruleActionManager;
        /// <summary>
        /// Created, and OnRendering_ subscribed, only when the performance logger has info enabled
        /// at initialization. Otherwise both stay unused.
        /// </summary>
        private Stopwatch m_renderStopwatch;
        private int m_renderCounter;
        /// <summary>
        /// True while RunModal_ is inside its dispatcher loop. ExitModal_ reads it to decide
        /// whether there is a loop to leave.
        /// </summary>
        private bool m_bRunningModal;

        private static readonly EagleClr.Logger sr_perfLogger = new EagleClr.Logger("Performance.FPS");
        private static readonly EagleClr.Logger sr_logger = new EagleClr.Logger("GuiClr.ViewWindow.GuiManager");

        #region Tunables
        /// <summary>
        /// Fractions of a screen's working area used for the width and height of a new secondary
        /// window. The window is centered, so a margin of (1 - 0.8) / 2 = 0.1 of the area is left
        /// on each side.
        /// </summary>
        private const double k_windowWidthPct = 0.8;
        private const double k_windowHeightPct = 0.8;
        /// <summary>
        /// Step in units by which a secondary window is moved down and right when another window
        /// already has the same top-left corner.
        /// </summary>
        private const int k_windowLocationOffset = 25;
        /// <summary>
        /// Registry value name handed to the "don't show again" message box that CheckTier_ shows.
        /// </summary>
        private const string k_hardwareAvailableRegKey = "HardwareAvailableShowOnStartup";
        /// <summary>
        /// Lowest render tier, taken from the high word of RenderCapability.Tier, accepted without
        /// the video card warning.
        /// </summary>
        private const int k_minTier = 1;
        #endregion

        // some constants
        private const string k_defaultLocale = "en";
        /// <summary>
        /// Page appended to the help URL that CreateHelpDocument_ builds.
        /// </summary>
        private const string k_defaultHelpIndex = "index.htm";


        #region Public Constructors
        public GuiManager(App.AppCaps_t caps)
            : base(caps)
        {
            // The resource loader and the dispatcher service are made at construction, before
            // OnInitialize_, so that fields read early are already set.
            m_resourceAutoLoader = new Res.ResourceAutoLoader();

            m_dispatcherService = new DispatcherService();
               
        }
        #endregion

        #region IDisposable Interface
        /// <summary>
        /// The export manager is disposed only on the disposing path.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            // On the disposing path the resource loader is disposed before the reference is
            // cleared. The reference is cleared on both paths.
            if (bDisposing)
            {
                m_resourceAutoLoader.Dispose();
                m_exportManager?.Dispose();
            }
            m_resourceAutoLoader = null;

            base.Dispose(bDisposing);
        }
        #endregion


        #region Initialization
        /// <summary>
        /// Builds the managers in a fixed order around the base initialization. The error from
        /// base.OnInitialize_ is kept and returned at the end, and the steps after that call run
        /// whatever its value.
        /// </summary>
        protected override EagleClr.Error OnInitialize_()
        {
            // setup our task schedulers first
            // then tasks can be added to the scheduler
            // regardless of when they are enabled
            // this is necessary for managers that use the
            // task scheduler during their initialization
            m_taskScheduler = new EagleCs.TaskScheduler();

            // The selection and alarm managers are created before base.OnInitialize_, so they are
            // in place for anything the base sets up.
            m_selectionManager = new SelectionManager();

            m_alarmManager = new AlarmManager(new RpcClient(), new EagleClr.Logger("GuiClr.ViewWindow.AlarmManager"));

            var error = base.OnInitialize_();

            // The main window (and with it the site login tab) comes with the managers of the
            // base: the alert manager anchors to the active window from its constructor on, and
            // the login tab's handler is hooked below.
            if (AutoCreateMainWindow)
            {
                // DoCreateMainWindow_ creates the first view window, as main, only if none is open
                // yet.
                DoCreateMainWindow_();
            }

            m_alertManager = new DesktopAlertManager();

            m_blobsManager = new BlobsManager();

            // Several managers are built with null collaborators. Their constructors decide how
            // those nulls are handled.
            m_analyticsManager = new AnalyticsManager(null, null);

            m_externalAnalyticsManager = new ExternalAnalyticsManager(null);

            m_faceWatchListManager = new FaceWatchListManager(m_dispatcherService, null, null, null);

            m_armedPanelManager = new ArmedPanelManager(
                PanelAlertType.ColorAndNotification,
                UnarmedPanelAlertBehaviour.AddToUnarmedPanel,
                null, null, null, null);
            m_videoIntercomController = new VideoIntercomController(null, null);
            m_licensePlateMatch = new LicensePlateMatch();

            // The web browser metadata handler and the read-only directory factory are made for
            // every application type except the site controller. For the site controller,
            // GetAcmCredentials has no handler to read from.
            if (GuiClr.App.GuiManager.Instance.ApplicationType
                != ApplicationType.SiteController)
            {
                m_readOnlyDirectoryViewFactory = new App.ReadOnlyDirectoryViewFactory();
                m_webBrowserMetadataHandler = new WebBrowserMetadataHandler(guiManager: App.GuiManager.Instance,
                        directoryViewFactory: m_readOnlyDirectoryViewFactory,
                        userManager: null);
                // A login tab made before this point was created while the handler was still null,
                // so CreateSiteLoginPanel could not hook it. It is hooked here instead. Later tabs
                // are hooked by CreateSiteLoginPanel itself.
                if (m_siteLoginTab != null)
                {
                    m_siteLoginTab.LoginCompleted += m_webBrowserMetadataHandler.LoginCredentialHandler;
                }
            }

            // MapAlarmTracker requires alarm infrastructure to be
            // be created prior to instantiation.
            MapAlarmTrackerImpl.Create();

            // Registers the action sets for windows, image panels, transport and timeline, then
            // the camera selection actions, with the input manager.
            ViewWindowActions.Register();
            ImagePanelActions.Register();
            TransportActions.Register();
            TimelineActions.Register();

            InputManager.Register(new SelectPanelAction());
            InputManager.Register(new AddCameraAction());
            InputManager.Register(new NextCameraAction());
            InputManager.Register(new PreviousCameraAction());

            
            // Collaboration, forced logout and notification events are subscribed here. None of
            // them is unsubscribed in this class.
            SavedViewCollaboration.RequestMade += OnCollaborationRequest_;
            SavedViewCollaboration.ResponseReceived += OnCollaborationResponse_;

            LoginManager.ForceLoggedOut += OnForceLoggedOut_;

            GuiClr.App.GuiManager.Instance.NotificationManager.OnNotifyLicenseAttention += OnNotifyLicenseAttention_;
            GuiClr.App.GuiManager.Instance.NotificationManager.OnNotifyLicenseReactivation += OnNotifyLicenseReactivation_;
            GuiClr.App.GuiManager.Instance.NotificationManager.OnNotifyAccessControlCertChanged += OnNotifyAccessControlCertChanged_;

            // The license plate match handler is attached only when the application has the LPR
            // capability, so OnLprMatchEvent_ never fires otherwise.
            if (GuiClr.App.GuiManager.Instance.HasCap(AppCaps_t.LprSupport))
            {
                this.NotificationManager.LprMatchEvent += OnLprMatchEvent_;
            }

            // Checks the render tier once now, and again on every TierChanged event.
            CheckTier_();
            RenderCapability.TierChanged += OnTierChanged_;

            // Per-frame counting is wired only when performance info logging is on, because
            // OnRendering_ runs on every composed frame.
            if (sr_perfLogger.IsInfoEnabled())
            {
                m_renderStopwatch = Stopwatch.StartNew();
                CompositionTarget.Rendering += OnRendering_;
            }

            m_ruleActionManager = new RuleActionManager(null);

            m_deviceSelectionManager = new DeviceSelectionManager();
            m_accessControlManager = new AccessControlManager();
            m_siteViewManager = new SiteViewManager();
            // The export manager comes from a factory, and Dispose disposes it on the disposing
            // path.
            m_exportManager = ExportManagerFactory.Create();

            // Data Tracking
            RevulyticsDataEntryFactory revulyticsDataEntryFactory = new RevulyticsDataEntryFactory();

            // The data tracking facade gets its reporting SDK proxy later, in the
            // DataTrackingFacade getter, and not here.
            m_dataTrackerFacade = new DataTrackingFacade(revulyticsDataEntryFactory, this,
                                    new DataTrackingContext(this));

            m_reachOutCampaign = new ReachOutCampaign(m_dataTrackerFacade);

            // The launch manager is created only when its boolean config item is on. Otherwise
            // ProdigyElectronManager returns null.
            if (IsProdigyPlatformLaunchEnabled_())
            {
                m_prodigyElectronManager = new ProdigyElectronManager();
            }

            return error;
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// The running manager as the view window's: the views and actions of this part reach its
        /// members through it (the concrete client and Virtual Matrix managers derive from it).
        /// </summary>
        public static new GuiManager Instance
        {
            // Null when the running application manager is not of this type.
            get { return App.GuiManager.Instance as GuiManager; }
        }

        public override EagleCs.TaskScheduler TaskScheduler
        {
            get { return m_taskScheduler; }
        }

        public override App.IViewWindow MainViewWindow
        {
            get
            {
                // With no window open, reading this creates one through CreateNewViewWindow. That
                // path passes false for the main flag, so the new window is placed by the
                // secondary-window rules.
                return m_viewWindows.Count > 0 ? m_viewWindows[0] : CreateNewViewWindow();
            }
        }

        public override IEnumerable<App.IViewWindow> ViewWindows
        {
            get
            {
                // Returns the live list, not a copy, so it reflects windows added or closed
                // afterwards.
                return m_viewWindows;
            }
        }

        public override App.FocusAttention.IFocusAttentionFacade FocusAttentionFacade
        {
            get
            {
                // Created on the first read and reused afterwards.
                if (m_focusAttentionFacade == null)
                {
                    m_focusAttentionFacade = new FocusAttentionFacade();
                }

                return m_focusAttentionFacade;
            }
        }

        public override App.IMapFacade MapFacade
        {
            get
            {
                // Created on the first read, with this manager passed in, and reused afterwards.
                if(m_mapFacade == null)
                {
                    m_mapFacade = new MapFacade(this);
                }

                return m_mapFacade;
            }
        }

        public override App.IViewWindow CreateNewViewWindow()
        {
            // Windows created through this public method are never flagged as main. Only
            // DoCreateMainWindow_ passes true.
            return CreateNewViewWindow_(false);
        }

        /// <summary>
        /// Creates a window and its hosting form, shows it, then places it. Handlers are attached
        /// before the form is shown so that the first activation already updates ActiveWindow.
        /// </summary>
        private App.IViewWindow CreateNewViewWindow_(bool bMainWindow)
        {
            var window = CreateViewWindow_(bMainWindow);
            window.Closing += OnWindowClosing_;
            window.Closed += OnWindowClosed_;
            window.Activated += OnWindowActivated_;

            var form = CreateViewForm_(window);
            form.Show();
            
            // The window is added to m_viewWindows only after positioning.
            // SetSecondaryWindowPosition_ therefore compares against the windows that were already
            // open and never against the new one.
            SetInitialPosition_(window, bMainWindow);

            m_viewWindows.Add(window);
            
            return window;
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Virtual so derived managers can host the window in another form. The form is initialized
        /// with the window before Show is called.
        /// </summary>
        protected virtual Form CreateViewForm_(ViewWindow window)
        {
            var form = new ViewForm();
            form.Initialize(window);
            return form;
        }

        protected virtual ViewWindow CreateViewWindow_(bool bMainWindow)
        {
            // Windows validate credentials at login when the application has
            // InvalidCredentialsSupport, and defer validation otherwise.
            var window = new ViewWindow(loginMode: HasCap(AppCaps_t.InvalidCredentialsSupport)
                                            ? App.Enums.LoginMode.Validate
                                            : App.Enums.LoginMode.Defer,
                                    isMainViewWindow: bMainWindow);
            return window;
        }

        protected override void DoCreateMainWindow_()
        {
            // Guard so repeated calls never create a second main window.
            if (0 < m_viewWindows.Count)
            {
                return;
            }

            CreateNewViewWindow_(true);
        }
        #endregion


        #region App.GuiManager Members
        public override App.ISelectionManager SelectionManager
        {
            get { return m_selectionManager; }
        }

        public override App.Export.IExportManager ExportManager
        {
            get { return m_exportManager; }
        }

        public override App.IAlertManager AlertManager
        {
            get { return m_alertManager; }
        }

        public override App.IAnalyticsManager AnalyticsManager
        {
            get { return m_analyticsManager; }
        }

        public override App.IExternalAnalyticsManager ExternalAnalyticsManager
        {
            get { return m_externalAnalyticsManager; }
        }

        public override App.IFaceWatchListManager FaceWatchListManager
        {
            get { return m_faceWatchListManager; }
        }

        public override App.IBlobsManager BlobsManager
        {
            get { return m_blobsManager; }
        }

        public override App.Prodigy.IProdigyElectronManager ProdigyElectronManager
        {
            get
            {
                return m_prodigyElectronManager;
            }
        }

        /// <summary>
        /// The main window keeps whatever position it was created with. Only secondary windows are
        /// placed here.
        /// </summary>
        protected virtual void SetInitialPosition_(App.IViewWindow window, bool bMainWindow)
        {
            if (false == bMainWindow)
            {
                SetSecondaryWindowPosition_(window);
            }
        }

        #region Converters

        /// <summary>
        /// Converts Windows Forms integer rectangles to WPF double rectangles without loss.
        /// </summary>
        private Rect ToRect_(Rectangle rect)
        {
            return new Rect(rect.Left, rect.Top, rect.Width, rect.Height);
        }

        /// <summary>
        /// The int casts drop the fractional part, so a Left of 10.7 becomes 10. This is only used
        /// to find which screen a window is on.
        /// </summary>
        private Rectangle ToWf_(Rect rect)
        {
            return new Rectangle((int)rect.Left, (int)rect.Top,
                (int)rect.Width, (int)rect.Height);
        }

        #endregion Converters

        /// <summary>
        /// Places a new secondary window. It prefers a monitor that shows no open view window, and
        /// otherwise centers and cascades the window on one screen. With no screens at all, nothing
        /// is set.
        /// </summary>
        private void SetSecondaryWindowPosition_(App.IViewWindow window)
        {
            var screens = Screen.AllScreens;
            var targetScreen = (Screen)null;

            // On several monitors it looks for the first screen whose bounds differ from the
            // screen of every open view window, meaning a monitor with no view window yet.
            if (screens.Length > 1)
            {
                var otherMonitor = Screen.AllScreens.FirstOrDefault(screen
                    => ViewWindows.All(viewWindow => Screen.FromRectangle(ToWf_(viewWindow.Bounds))
                    .Bounds != screen.Bounds));


                if (otherMonitor != null)
                {
                    Rectangle workspace = otherMonitor.WorkingArea;
                    // Sets the restore bounds to the 80% rectangle centered in that monitor's
                    // working area, then maximizes the window there. For a 1920 by 1040 area at
                    // the origin, the rectangle is at 192,104 with size 1536 by 832, before
                    // DeScale.
                    window.Bounds = GeometryOps.DeScale(new Rect(workspace.Left + (1 - k_windowWidthPct) / 2 * workspace.Width, workspace.Top + (1 - k_windowHeightPct) / 2 * workspace.Height, workspace.Width * k_windowWidthPct, workspace.Height * k_windowHeightPct));

                    window.WindowState = WindowState.Maximized;
                }
                else
                {
                    // Every monitor already has a view window, so the window goes to the first
                    // screen in the list and is cascaded there.
                    targetScreen = Screen.AllScreens.FirstOrDefault();
                }
            }

            if (targetScreen == null && screens.Length == 1)
            {
                targetScreen = screens[0];
            }

            if (targetScreen != null)
            {
                // The working area is descaled before computing the centered 80% rectangle, so all
                // later comparisons and offsets use the same units as window.Bounds.
                var screenWorkspace = Utils.GeometryOps.DeScale(GeometryOps.ToRect(targetScreen.WorkingArea));
                var centeredBounds = new Rect(screenWorkspace.Left + (1 - k_windowWidthPct) / 2 * screenWorkspace.Width,
                                                screenWorkspace.Top + (1 - k_windowHeightPct) / 2 * screenWorkspace.Height,
                                                screenWorkspace.Width * k_windowWidthPct,
                                                screenWorkspace.Height * k_windowHeightPct);


                var bounds = centeredBounds;
                // Moves the window down and right by 25 units while another window has the same
                // top-left corner. An edge that passes the workspace resets that coordinate to the
                // workspace origin. For example, with a centered rectangle spanning 192 to 1728 on
                // a 1920-wide area, the eighth step gives a right edge of 1928, so X resets to 0.
                while (ViewWindows.Any(viewWindow => viewWindow.Bounds.TopLeft == bounds.TopLeft))
                {
                    bounds.X += k_windowLocationOffset;
                    bounds.Y += k_windowLocationOffset;
                    // Stops if stepping ever brings the rectangle back to the centered one, so the
                    // loop cannot cycle forever.
                    if (bounds == centeredBounds)
                        break;

                    if (bounds.Right > screenWorkspace.Right)
                    {
                        bounds.X = screenWorkspace.X;
                    }
                    if (bounds.Bottom > screenWorkspace.Bottom)
                    {
                        bounds.Y = screenWorkspace.Y;
                    }
                }

                window.Bounds = bounds;
                // Cascaded windows are left in Normal state, unlike the maximized window placed on
                // a free monitor.
                window.WindowState = WindowState.Normal;
            }
        }

        /// <summary>
        /// Returns the native handle of the WPF window that hosts the view window's UI, or
        /// IntPtr.Zero when there is no UI or no hosting window.
        /// </summary>
        private IntPtr GetHostHwnd_(App.IViewWindow window)
        {
            if (window.UI == null)
                return IntPtr.Zero;

            var parent = WinWindow.GetWindow(window.UI);
            if (parent == null)
                return IntPtr.Zero;

            return new WindowInteropHelper(parent).Handle;
        }

        private void OnWindowActivated_(App.IViewWindow window)
        {
            // Activating any view window makes it the application's active window.
            ActiveWindow = window;
        }

        public override App.IViewWindow ActiveWindow
        {
            get
            {
                return m_activeWindow;
            }

            // Unregisters the old window's host handle from DialogManager, stores the new window,
            // then registers its handle if there is one. Setting the same window again returns
            // early, so OnActiveWindowChanged_ is not raised twice.
            protected set
            {
                if (m_activeWindow == value)
                {
                    return;
                }

                if (m_activeWindow != null && m_activeWindowHwnd != IntPtr.Zero)
                {
                    DialogManager.RemoveActiveWindow(m_activeWindowHwnd);
                }

                m_activeWindow = value;
                // The handle is looked up once here and kept, so the same value is later passed to
                // RemoveActiveWindow even if the window's host changes.
                m_activeWindowHwnd = m_activeWindow != null ? GetHostHwnd_(m_activeWindow) : IntPtr.Zero;

                if (m_activeWindowHwnd != IntPtr.Zero)
                {
                    DialogManager.AddActiveWindow(m_activeWindowHwnd);
                }

                OnActiveWindowChanged_();
            }
        }

        public override App.IArmedPanelManager ArmedPanelManager
        {
            get { return m_armedPanelManager; }
        }

        public IVideoIntercomController VideoIntercomController
        {
            get { return m_videoIntercomController; }
        }

        public override App.IAlarmManager AlarmManager
        {
            get { return m_alarmManager; }
        }

        public override App.IDeviceSelectionManager DeviceSelectionManager
        {
            get { return m_deviceSelectionManager; }
        }

        public override App.IAccessControlManager AccessControlManager
        {
            get { return m_accessControlManager; }
        }

        public override App.SiteViewManager SiteViewManager
        {
            get { return m_siteViewManager; }
        }

        public override App.DataTracking.IDataTrackingFacade DataTrackingFacade
        {
            get
            {
                // Attaches the reporting SDK proxy when the facade reports itself not initialized.
                // The SDK path is the application base directory joined with a path from the app
                // settings, and usage sending follows the client settings.
                if (m_dataTrackerFacade != null && !m_dataTrackerFacade.IsInitialized())
                {
                    RevulyticsProxy revulyticsProxy = new RevulyticsProxy
                                                                    (new RevulyticsSdkProxy(false, AppDomain.CurrentDomain.BaseDirectory + ConfigurationManager.AppSettings["revulyticsPath"], ClientSettingsManager.ShouldSendUsageData),
                                                                        this,
                                                                        ClientSettingsManager,
                                                                        new EnvironmentVariables(),
                                                                        new RegistryHelperDeprecated(),
                                                                        new VersionUtils());

                    m_dataTrackerFacade.AttachReportingSdkProxy(revulyticsProxy);
                }

                return m_dataTrackerFacade;
            }
         }

        public override App.DataTracking.Revulytics.ReachOut.IReachOutCampaign ReachOutCampaign
        {
            get
            {
                return m_reachOutCampaign;
            }
        }

        public override App.ClientDataUpgradeManager ClientDataUpgradeManager
        {
            // Returns null in this manager, and so do the unsupported panel factories below.
            // Callers must handle null.
            get { return null; }
        }

        public override ITeachMarkerViewFactory TeachMarkerViewFactory
        {
            get { return null; }
        }
        #endregion


        #region Protected Methods
        /// <summary>
        /// Only closing the last window while attached asks PreShutdownQuery. A false answer
        /// cancels the close. Closing any other window is never blocked here.
        /// </summary>
        protected virtual void OnWindowClosing_(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_viewWindows.Count == 1 &&
                State_ == State.Attached)
            {
                if (!PreShutdownQuery())
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Removes the window and hands the active role to the first remaining window. The first
        /// window is re-marked as main, so closing the main window promotes the next oldest. When
        /// none remain and the state is still Attached, the application shuts down.
        /// </summary>
        protected virtual void OnWindowClosed_(App.IViewWindow window)
        {
            m_viewWindows.Remove(window);

            if (m_activeWindow == window)
            {
                ActiveWindow = m_viewWindows.Count > 0
                                ? m_viewWindows[0]
                                : null;
            }

            if (m_viewWindows.Any())
            {
                // if we remove a window, we need to make sure there is at least one main window still open.
                // Assuming the order of m_viewWindows is in which window was created (sequentially)
                // set the first one in the list to be the main window.
                m_viewWindows[0].IsMainViewWindow = true;
            }
            else if (!m_viewWindows.Any() && State_ == State.Attached)
            {
                Shutdown();
            }
        }

        protected override App.IInputManager CreateInputManager_()
        {
            return new InputManager();
        }

        /// <summary>
        /// Disposes and clears the tracking facade, the campaign and the launch manager before the
        /// base shutdown runs. The null checks cover managers that were never created.
        /// </summary>
        protected override void OnShutdown_()
        {
            m_dataTrackerFacade?.Dispose();
            m_dataTrackerFacade = null;

            m_reachOutCampaign?.Dispose();
            m_reachOutCampaign = null;

            m_prodigyElectronManager?.Dispose();
            m_prodigyElectronManager = null;

            base.OnShutdown_();
        }
        #endregion


        #region Private Methods
        #region Modal Dialogs
        /// <summary>
        /// Blocks in a nested dispatcher loop until ExitAllFrames is requested. The flag is cleared
        /// once the loop returns.
        /// </summary>
        protected override void RunModal_()
        {
            m_bRunningModal = true;
            Dispatcher.Run();
            m_bRunningModal = false;
        }

        /// <summary>
        /// Returns false when no modal loop is running, so callers can tell that nothing was
        /// exited.
        /// </summary>
        protected override bool ExitModal_()
        {
            if (m_bRunningModal)
            {
                Dispatcher.ExitAllFrames();
                return true;
            }

            return false;
        }
        #endregion
        #endregion

        public override App.IViewPanel CreateViewPanel()
        {
            return new ViewPanel();
        }

        #region Forms

        public override App.ICameraRoiForm CreateCameraRoiForm()
        {
            return new CameraRoiForm();
        }

        public override App.IIdentityWatchListOptions CreateIdentityWatchListOptions(ImageSource refImage, App.ClusterGid cluster)
        {
            return new IdentityWatchListOptions(refImage, cluster);
        }
        public override App.IIdentityWatchListOptions CreateIdentityWatchListOptions(DeviceGid device, Rect roi, DateTime timestamp)
        {
            return new IdentityWatchListOptions(device, roi, timestamp);
        }

        public override App.IAddWatchListOptions CreateAddWatchListOptions()
        {
            return new AddWatchListOptions();
        }

        public override App.IMoveFaceToIdentityWatchListOptions CreateMoveFaceToIdentityWatchListOptions(App.ClusterGid clusterGid, params App.Gid[] watchListGids)
        {
            return new MoveFaceToIdentityWatchListOptions(clusterGid, watchListGids);
        }

        public override Dictionary<App.ClusterGid, ICredential> GetAcmCredentials()
        {
            // Reads the handler created in OnInitialize_. That handler is not created for the site
            // controller.
            return m_webBrowserMetadataHandler.Credentials;
        }

        public override bool BookmarkHasInstance
        {
            get
            {
                return BookmarkSettings.HasInstance;
            }
        }

        #endregion

        #region Tab Panels

        /// <summary>
        /// Maps a search mode to a new panel, and returns null for any mode not listed. For
        /// bookmark search the bookmarks are loaded on a thread-pool task that is not awaited, so
        /// the panel is returned before loading finishes.
        /// </summary>
        public async override Task<App.ITabPanel> CreateSearchPanel(App.Enums.SearchMode mode)
        {
            TabPanel searchPanel = null;

            if(mode == App.Enums.SearchMode.EventSearch)
            {
                searchPanel = new EventSearchPanel();
            }
            else if(mode == App.Enums.SearchMode.PixelSearch)
            {
                searchPanel = new PixelSearchPanel();
            }
            else if (mode == App.Enums.SearchMode.LicensePlateSearch)
            {
                searchPanel = new LprSearchPanel();
            }
            else if (mode == App.Enums.SearchMode.ThumbnailSearch)
            {
                searchPanel = ThumbnailSearchPanel.Create();
            }
            else if (mode == App.Enums.SearchMode.PosTxnSearch)
            {
                searchPanel = new PosSearchPanel();
            }
            else if (mode == App.Enums.SearchMode.AlarmSearch)
            {
                searchPanel = new AlarmSearchPanel(App.GuiManager.Instance.AlarmConfigManager);
            }
            else if (mode == App.Enums.SearchMode.BookmarkSearch)
            {
                var bookmarkSearchPanel = new BookmarkSearchPanel(m_dispatcherService, new DialogService(), null, null);
                _ = Task.Run(async () =>
                {
                    await bookmarkSearchPanel.InitializeBookmarks();
                });
                searchPanel = bookmarkSearchPanel;
            }

            return searchPanel;
        }

        /// <summary>
        /// Same mapping with a preset time range. There is no bookmark branch here, so
        /// BookmarkSearch, like any unlisted mode, returns null.
        /// </summary>
        public override TabPanel CreateSearchPanel(App.Enums.SearchMode mode, TimeRange selection)
        {
            TabPanel searchPanel = null;

            if (mode == App.Enums.SearchMode.EventSearch)
            {
                searchPanel = new EventSearchPanel(selection);
            }
            else if (mode == App.Enums.SearchMode.PixelSearch)
            {
                searchPanel = new PixelSearchPanel(selection);
            }
            else if (mode == App.Enums.SearchMode.LicensePlateSearch)
            {
                searchPanel = new LprSearchPanel(selection);
            }
            else if (mode == App.Enums.SearchMode.ThumbnailSearch)
            {
                searchPanel = ThumbnailSearchPanel.Create(selection);
            }
            else if (mode == App.Enums.SearchMode.PosTxnSearch)
            {
                searchPanel = new PosSearchPanel(selection);
            }
            else if (mode == App.Enums.SearchMode.AlarmSearch)
            {
                searchPanel = new AlarmSearchPanel(App.GuiManager.Instance.AlarmConfigManager, selection);
            }

            return searchPanel;
        }

        public override App.IAppearanceSearchTask CreateAppearanceSearchTask(AppearanceSearchMode mode,
                                                DeviceGid sourceDevice,
                                                DateTime timestamp,
                                                uint sourceId,
                                                DateTime objectTime,
                                                App.IRoiGeometry roi,
                                                IEnumerable<App.Gid> targetDevices,
                                                SearchTimeRangeType rangeType)

        {
            return new AppearanceSearchTask(mode,
                                            sourceDevice,
                                            targetDevices,
                                            rangeType,
                                            timestamp,
                                            sourceId,
                                            objectTime,
                                            roi);
        }

        public async override Task ShowMultiBookmarkSettings(IEnumerable<Tuple<DeviceGid,TimeRange>> devices)
        {
            // Wraps each device and time-range pair in a BookmarkDeviceTimeRange, then awaits the
            // settings dialog.
            var range = new MultiBookmarkSettings(devices.Select(item => new BookmarkDeviceTimeRange(item.Item1, item.Item2)).ToList());
            await range.Show();
        }

        public override void AddBookmark(ClusterGid gid, DateTime startTime, DateTime endTime, IEnumerable<DeviceGid> devices)
        {
            BookmarkSettings.AddBookmark(gid, startTime, endTime, devices);
        }

        public override App.IAppearanceSearchTask CreateAppearanceSearchTask(AppearanceSearchMode mode,
                                                                            DeviceGid sourceDevice,
                                                                            DateTime timestamp,
                                                                            uint sourceId,
                                                                            DateTime objectTime,
                                                                            App.IRoiGeometry roi,
                                                                            IEnumerable<App.Gid> targetDevices,
                                                                            TimeRange timeRange)

        {
            // Unlike the other overload, this one fixes the range type to Before and passes the
            // explicit time range.
            return new AppearanceSearchTask(mode, sourceDevice, targetDevices, SearchTimeRangeType.Before, timestamp, sourceId, objectTime, roi, timeRange);
        }

        public override App.ISearchOptions ShowAppearanceSearchOptions(AppearanceSearchMode mode, DeviceGid sourceDevice, DateTime timestamp, uint sourceId, DateTime objectTime, App.IRoiGeometry roi)
        {
            return new AppearanceSearchOptions(mode, sourceDevice, timestamp, sourceId, objectTime, roi);
        }

        public override bool ShowAppearanceSearchOptions(App.ISearchOptions searchOptions)
        {
            return DialogManager.ShowModal(searchOptions);
        }

        public override bool ShowFacetSearchOptions(Tuple<DeviceGid, Rect, DateTime> imageRequestInfo)
        {
            var facetSearchOptions = new FacetSearchOptionsFactory().Create(imageRequestInfo);
            // Shows the facet options dialog with the "WindowStyleWithoutMargin" style and returns
            // the dialog's result.
            return DialogManager.ShowModalWithStyle(facetSearchOptions, "WindowStyleWithoutMargin");
        }

        public override App.TabPanel CreateBackupPanel()
        {
            return new ArchiveTask();
        }

        public override App.TabPanel CreateAlarmPanel()
        {
            return new AlarmTask();
        }

        public override App.TabPanel CreateMapPanel(App.MapGid mapId)
        {
            return new MapEditorTabPanel(mapId);
        }

        /// <summary>
        /// Starts a new map under the given gid's cluster. The user edits its properties first, and
        /// only a confirmed edit yields a panel. Cancelling returns null.
        /// </summary>
        public override App.TabPanel CreateMapPanel(App.Gid gid)
        {
            var newMap = new MapProperties(gid: App.MapGid.Generate(gid.ToClusterGid),
                                         name: Localization.GetString("MapDefaultName"),
                                         parent: gid);

            // The location field is shown only if some authenticated, connected server of the
            // cluster has domain map support.
            newMap.ShowLocation = App.GuiManager.Instance.SystemCatalog.GetServers(gid.ToClusterGid)
                                    .Any(s => s.IsAuthenticated && s.IsConnected && s.Caps[App.ServerCap.DomainMapSupport]);
            if (MapEditorTabPanel.EditProperties(ref newMap))
            {
                return new MapEditorTabPanel(newMap);
            }

            return null;
        }

        public override App.TabPanel CreateSetupPanel()
        {
            return null;
        }

        public override App.TabPanel CreateCameraMgmtPanel()
        {
            return null;
        }

        public override App.TabPanel CreateClusterMgmtPanel()
        {
            return null;
        }

        public override App.TabPanel CreateTeachSettings(App.DeviceGid deviceId)
        {
            return null;
        }

        public override App.TabPanel CreateEventAuditPanel()
        {
            return new EventAuditPanel();
        }

        public override App.TabPanel CreateLoginManagementPanel()
        {
             return new UserLoginManagementPanel();
        }

        public override App.TabPanel CreateSiteHealthPanel()
        {
            return new SiteHealth();
        }

        public override App.ITabPanel CreateSiteLoginPanel()
        {
            m_siteLoginTab = new SiteLogin();
            // Each login tab hands its credentials to the web browser handler (made in
            // OnInitialize_, none for the site controller).
            if (m_webBrowserMetadataHandler != null)
            {
                m_siteLoginTab.LoginCompleted += m_webBrowserMetadataHandler.LoginCredentialHandler;
            }
            return m_siteLoginTab;
        }

        public override App.ITabPanel CreateWatchListsPanel(App.ClusterGid clusterGid)
        {
            return null;
        }

        /// <summary>
        /// True if any open view window currently holds a site login panel.
        /// </summary>
        public override bool AnyWindowHasLoginPanel()
        {
            return m_viewWindows.Any(w => w.HasSiteLoginPanel);
        }

        #endregion Tab Panels

        /// <summary>
        /// Opens the web link properties dialog. A cluster or site group gid starts a new link with
        /// default name and location under that parent. A web link gid loads the existing link and
        /// its site group as parent.
        /// </summary>
        public override void EditWebLink(App.Gid gid)
        {
            using (new App.WebLinksManager(gid.ToClusterGid))
            {
                var dataObject = new WebLink();

                if (gid is App.ClusterGid || gid is App.SiteGroupGid)
                {
                    var webLinkGid = App.WebLinkGid.Generate(gid.ToClusterGid);
                    var webLinkName = Localization.GetString("WebLinkDefaultName");
                    var location = Localization.GetString("WebLinkPropertiesDefaultLocation");
                    var webLinkInfo = new App.WebLinkInfo(pId: webLinkGid,
                        pName: webLinkName,
                        pURL: location,
                        bCanEditUrl: true,
                        zoomLevel: -1f);

                    dataObject.LoadFromWebLinkInfo(webLinkInfo);
                    dataObject.ParentGid = gid;
                }

                if (gid is App.WebLinkGid)
                {
                    dataObject.LoadFromWebLinkGid(gid as App.WebLinkGid);
                    dataObject.ParentGid = GetSiteGroup(gid);
                    dataObject.IsExistingItem = true;
                }

                // The location field is shown only if an authenticated, connected server of the
                // cluster reports the link-support capability named here.
                dataObject.ShowLocation = GuiClr.App.GuiManager.Instance.SystemCatalog.GetServers(gid.ToClusterGid)
                                        .Any(s => s.IsAuthenticated && s.IsConnected && s.Caps[App.ServerCap.SharePointLinkSupport]);

                if (DialogManager.ShowModal(dataObject))
                {
                    var wlUpdated = dataObject.ToWebLinkInfo();
                    // Without a connected server that has config item support, the link is saved
                    // directly. Otherwise it is first added to the site view, and saved only if
                    // that call reports Error.None. A failure shows an error naming the link.
                    if (!GuiClr.App.GuiManager.Instance.SystemCatalog.GetServers(gid.ToClusterGid).Any(s => s.IsAuthenticated && s.IsConnected && s.Caps[App.ServerCap.ConfigItemSupport]))
                    {
                        using (var  webLinkManager = new App.WebLinksManager(gid.ToClusterGid))
                        {
                            webLinkManager.AddUpdate(wlUpdated);
                        }
                    }
                    else
                    {
                        GuiClr.App.GuiManager.Instance.ClusterManager.AddSiteViewItem(dataObject.ClusterGid, new List<App.AddSiteViewItem_t>()
                            {
                                new App.AddSiteViewItem_t(wlUpdated.Id, wlUpdated.Name,
                                    dataObject.ParentGid, dataObject.SiblingGid)
                            }, (e) =>
                            {
                                if (e == Error.None)
                                {
                                    using (var webLinkManager = new App.WebLinksManager(gid.ToClusterGid))
                                    {
                                        webLinkManager.AddUpdate(wlUpdated);
                                    }
                                }
                                else
                                {
                                    DialogManager.ShowModalMessageBox(Localization.GetString("WebLinkSaveFailureText") % dataObject.DisplayName,
                                        Localization.GetString("MainWindowTitle"),
                                        DialogManager.Buttons.Ok, DialogManager.Icon.Error);
                                }
                            });
                    }
                }
            }
        }

        /// <summary>
        /// Returns the site group that contains the gid in the cluster's primary site view. It
        /// falls back to the cluster gid when there is no site view, the item is not found, or the
        /// item sits directly under the site view.
        /// </summary>
        public override App.Gid GetSiteGroup(App.Gid gid)
        {
            App.Gid siteGroup = gid.ToClusterGid;
            App.SiteView siteView = null;
            using (var sm = new App.SiteViewM(gid.ToClusterGid))
            {
                siteView = sm.GetSiteView(App.SiteViewGid.CreatePrimary(gid.ToClusterGid));
            }

            if (siteView != null)
            {
                var gidSiteGroup = FindSiteGroup_(siteView, siteView, gid);
                if (!(gidSiteGroup is App.SiteViewGid) && gidSiteGroup != null)
                    siteGroup = gidSiteGroup;
            }

            return siteGroup;
        }

        /// <summary>
        /// Depth-first search of the site tree that returns the Id of the parent of the first child
        /// whose Id equals objItem, or null when none matches.
        /// </summary>
        private App.Gid FindSiteGroup_(App.SiteObject siteView, App.SiteObject siteObject, App.Gid objItem)
        {
            foreach (IHierarchicalObject siteTreeItem in siteObject.Children)
            {
                App.SiteObject siteTreeItemTemp = siteTreeItem as App.SiteObject;
                if (siteTreeItemTemp.Id == objItem)
                {
                    return siteObject.Id;
                }
                else if (siteTreeItemTemp.Children.Count() > 0)
                {
                    var gidSiteGroup = FindSiteGroup_(siteObject, siteTreeItemTemp, objItem);
                    if (gidSiteGroup != null)
                        return gidSiteGroup;
                }
            }
            return null;
        }

        /// <summary>
        /// Null gids are ignored. An open map editor for the same id in any window is focused
        /// instead of opening a second editor for that map.
        /// </summary>
        public override void EditMap(App.Gid gid)
        {
            if (gid == null)
            {
                return;
            }

            //If a mapeditor already open that has that mapid, just activate that mapeditor to avoid errors
            //when trying to create a new mapeditor with the same mapid information
            ITabPanel mapTabPanel = ViewWindows.SelectMany(window => window.TabPanels,
                (window, tab) => new { window, tab })
                .Where(a => a.tab is MapEditorTabPanel && ((MapEditorTabPanel)a.tab).MapId == gid)
                .Select(a => a.tab)
                .FirstOrDefault();

            if (mapTabPanel != null)
            {
                mapTabPanel.ParentViewWindow.ShowAndActivate();
                mapTabPanel.ParentViewWindow.FocusedPanel = mapTabPanel;
            }
            else
            {
                TabPanel tabPanel;
                // A MapGid opens that map in an editor. Any other gid starts a new map in its
                // cluster through the properties dialog, and a cancelled dialog adds no panel.
                if (gid is App.MapGid)
                {
                    tabPanel = GuiClr.App.GuiManager.Instance.CreateMapPanel((gid as App.MapGid));
                }
                else
                {
                    tabPanel = GuiClr.App.GuiManager.Instance.CreateMapPanel(gid.ToClusterGid);
                }

                if (tabPanel != null)
                {
                    GuiClr.App.GuiManager.Instance.ActiveWindow.AddPanelWithFocus(tabPanel);
                }
            }

        }

        public override void SaveMapImage(App.MapGid mapGid)
        {
            if (mapGid == null)
            {
                return;
            }

            // MapSaveImage does its work from its constructor with these helpers. An
            // ArgumentNullException from it is logged and nothing is saved.
            EagleClr.Logger logger = new EagleClr.Logger("GuiClr.Maps.MapSaveImage");

            SaveFileDialogProxy saveProxy = new SaveFileDialogProxy();
            DialogService dialogProxy = new DialogService();

            try
            {
                //Do not save as member variable, instance must be garbage collected after save is complete.
                new MapSaveImage(mapGid, saveProxy, logger, dialogProxy);
            }
            catch (ArgumentNullException e)
            {
                sr_logger.Error("MapSaveImage not created because " + e.Message);
            }
        }

        public override void DeleteMap(App.MapGid gid)
        {
            if (gid == null)
            {
                return;
            }

            // A map missing from the catalog is still deleted after confirmation, with an empty
            // name in the prompt.
            var mapQuerying = App.GuiManager.Instance.SystemCatalog.GetMap(gid);
            var mapName = "";

            if (mapQuerying != null)
            {
                mapName = mapQuerying.Name;
            }

            var result = DialogManager.ShowModalMessageBox(Localization.GetString("MapDeleteQueryText") % mapName,
                Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OkCancel, DialogManager.Icon.Question);

            // Proceeds only on an explicit true answer. Any other result leaves the map alone.
            if (true != result) return;

            // The site view item is removed before the map itself is deleted. A failed delete
            // shows an error, but the site view removal stays in place.
            GuiClr.App.GuiManager.Instance.ClusterManager.RemoveSiteViewItem(gid.ToClusterGid, new List<App.Gid>() { gid });
            if (Map.Delete(gid) != Error.None)
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("MapDeleteImageError"),
                    Localization.GetString("MainWindowTitle"), DialogManager.Buttons.Ok, DialogManager.Icon.Error);
            }
        }

        public override void EditDevice(App.DeviceGid gid)
        {
            if (gid != null)
            {
                DialogManager.ShowModal(new DevicePropertiesForm(gid));
            }
        }

        /// <summary>
        /// Edits the name and logical id of an existing saved view. Null gids and views that are no
        /// longer found are ignored.
        /// </summary>
        public override void EditSavedView(App.SavedViewGid gid)
        {
            if (gid == null)
            {
                return;
            }

            var sv = GuiClr.SavedViews.SavedViewM.GetSavedView(gid);
            if (sv == null)
            {
                return;
            }

            App.ClusterInfo cluster = GuiClr.App.GuiManager.Instance.SystemCatalog.GetCluster(sv.SavedViewGid.ToClusterGid);

            var siteGroup = GuiClr.App.GuiManager.Instance.GetSiteGroup(gid);

            var dataObject = new SavedViewPanelSettings(sv.SavedViewGid)
            {
                DisplayName = sv.Name,
                LogicalId = sv.LogicalId,
                SelectedCluster = cluster,
                NumRows = (int)sv.Layout.Rows,
                NumCols = (int)sv.Layout.Columns,
                Clusters = new BindingList<App.ClusterInfo>(new List<App.ClusterInfo>() { cluster }),
                ParentGid = siteGroup,
                ShowLocation = App.GuiManager.Instance.SystemCatalog.GetServers(gid.ToClusterGid)
                                .Any(s => s.IsAuthenticated && s.IsConnected && s.Caps[App.ServerCap.DomainMapSupport]),
            };

            dataObject.IsExistingItem = true;

            if (DialogManager.ShowModal(dataObject, Localization.GetString("SaveMenuItemUpdateSavedViewText")))
            {
                // Copies every field of the stored view and replaces only the display name and
                // logical id from the dialog.
                var modifiedView = new SavedView(sv.SavedViewGid, sv.CreatingApplication, sv.CreatingClientAppGid, sv.ChildPanels, sv.Layout, sv.TransportSettings, sv.MaximizedPanel,
                    dataObject.DisplayName, sv.LastEditingUser, sv.LastEditingUserName, sv.LastStateChangeId, sv.StateSequenceNumber, sv.ArmedPanels, dataObject.LogicalId);

                // Same save path as web links: a direct save without config item support,
                // otherwise a site view update first and a save only on Error.None.
                if (!App.GuiManager.Instance.SystemCatalog.GetServers(gid.ToClusterGid).Any(s => s.IsAuthenticated && s.IsConnected && s.Caps[App.ServerCap.ConfigItemSupport]))
                {
                    GuiClr.SavedViews.SavedViewM.SetSavedView(modifiedView);
                }
                else
                {
                    GuiClr.App.GuiManager.Instance.ClusterManager.AddSiteViewItem(dataObject.ClusterGid, new List<App.AddSiteViewItem_t>()
                        {
                            new App.AddSiteViewItem_t(modifiedView.SavedViewGid, modifiedView.Name,
                                dataObject.ParentGid, dataObject.SiblingGid)
                        }, (e) =>
                        {
                            if (e == Error.None)
                            {
                                GuiClr.SavedViews.SavedViewM.SetSavedView(modifiedView);
                            }
                            else
                            {
                                DialogManager.ShowModalMessageBox(Localization.GetString("SaveViewSaveFailureText") % dataObject.DisplayName,
                                    Localization.GetString("MainWindowTitle"),
                                    DialogManager.Buttons.Ok, DialogManager.Icon.Error);
                            }
                        });
                }
            }
        }

        /// <summary>
        /// Focuses a help document already open in the active window, otherwise creates one. Other
        /// windows are not searched.
        /// </summary>
        public override void DisplayHelp()
        {
            App.IViewWindow window = ActiveWindow;

            bool existingHelpDocument = false;
            foreach (var tabPanel in window.TabPanels)
            {
                if (tabPanel is HelpDocument)
                {
                    existingHelpDocument = true;
                    window.FocusedPanel = tabPanel;
                    break;
                }
            }

            if (!existingHelpDocument)
            {
                var helpDocument = CreateHelpDocument_();
                if (helpDocument != null)
                    DisplayHelpDocument_(helpDocument);
            }
        }

        /// <summary>
        /// Builds the help URL from a connected server. The configured locale is matched
        /// case-insensitively, and "en" is tried when no server has it. A message is shown and null
        /// returned when no server is connected or no help matches.
        /// </summary>
        protected virtual GuiClr.App.HelpDocument CreateHelpDocument_()
        {
            string url = "";

            // Get the help document that suits us, preferably latest version compatible (same minor), then same major, then next
            string localeForDisplay = ClientSettingsManager.Locale;
            var servers = SystemCatalog.Servers.Where(s => s.IsConnected);
            if (!servers.Any())
            {
                sr_logger.Info("Not connected to any server");
                DialogManager.ShowModalMessageBox(Localization.GetString("HelpDocumentNotLoggedInError"),
                    Localization.GetString("MainWindowTitle"), DialogManager.Buttons.Ok, DialogManager.Icon.Warning);
                return null;
            }
            var helpServers = servers.Where(s => s.HelpFileInfos.Any(h => h.Locales.Any(l => l.ToLower() == localeForDisplay.ToLower() && h.TypeOfApplication == ApplicationType)));
            if (!helpServers.Any())
            {
                sr_logger.Info("No help file matching set locale");
                localeForDisplay = k_defaultLocale;
                helpServers = servers.Where(s => s.HelpFileInfos.Any(h => h.Locales.Any(l => l.ToLower() == localeForDisplay.ToLower() && h.TypeOfApplication == ApplicationType)));
            }
            if (!helpServers.Any())
            {
                sr_logger.Info("No server matching default locale");
                DialogManager.ShowModalMessageBox(Localization.GetString("HelpDocumentNoneAvailableError"),
                    Localization.GetString("MainWindowTitle"), DialogManager.Buttons.Ok, DialogManager.Icon.Warning);
                return null;
            }

            // Walk through available servers and documents, finding our target (This loop is to accommodate multiple servers with slightly differing help files)
            EagleCs.Version latest = new EagleCs.Version();
            // The client's own version, used as the reference when choosing among help file
            // versions.
            EagleCs.Version ourVersion = new EagleCs.Version(Convert.ToUInt32(Version.Major), Convert.ToUInt32(Version.Minor), Convert.ToUInt32(Version.Build),
                    Convert.ToUInt32(Version.Revision), 0);
            App.IServerInfo latestServer = null;

            // Scans every matching help file on every server. The first one seen is taken. After
            // that, a version older than the client replaces the current choice only if it is
            // newer than it. For example, with the client at 5.2 and help versions 4.9 and then
            // 5.1, 4.9 is taken first and 5.1 replaces it.
            foreach (var server in helpServers)
            {
                foreach (var helpInfo in server.HelpFileInfos.Where(h => h.TypeOfApplication == ApplicationType && h.Locales.Any(l => l.ToLower() == localeForDisplay.ToLower())))
                {
                    var v = helpInfo.Version;
                    if (latest.IsNull())
                    {
                        //Nothing has been set, take what we have
                        latest = v;
                        latestServer = server;
                    }
                    else if (v.CompareTo(ourVersion) < 0)
                    {
                        //This help file is an older one
                        if (v.CompareTo(latest) > 0)
                        {
                            //...but it's newer than what we have, use this
                            latest = v;
                            latestServer = server;
                        }
                    }
                    else if (v.GreatestSigLevelDifference(latest) > EagleCs.Version.SigLevel.Minor)
                    {
                        // Higher major version available
                        if (v.CompareTo(latest) > 0)
                        {
                            // But it's even higher, so use it
                            latest = v;
                            latestServer = server;
                        }
                    }
                    else
                    {
                        if (v.CompareTo(latest) < 0)
                        {
                            //This help file version is newest, but lower than what we have
                            if (latest.CompareTo(ourVersion) < 0)
                            {
                                // What we already have is still an older version, so take this one to make us as close as we can
                                latest = v;
                                latestServer = server;
                            }
                        }
                    }
                }
            }

            // Advantage of secure endpoints is that they use the same port we do for RPC
            var endpoint = (EagleClr.IAppEndpoint)(latestServer.SecureEndpoints).FirstOrDefault();
            sr_logger.Info("Help File version: {0}, Endpoint: {1}", latest, endpoint?.ToString());
            // No usable server or empty endpoint text means no help can be shown, so a warning is
            // shown and null returned.
            if (latestServer == null || String.IsNullOrEmpty(endpoint?.ToString()))
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("HelpDocumentNoneAvailableError"),
                    Localization.GetString("MainWindowTitle"), DialogManager.Buttons.Ok, DialogManager.Icon.Warning);
                return null;
            }
            // The help URL is served over HTTPS, so a server without HTTPS web server support is
            // refused with a warning.
            if (!latestServer.Caps[App.ServerCap.HttpsWebServerSupport])
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("HelpDocumentHttpsUnavailable"),
                    Localization.GetString("MainWindowTitle"), DialogManager.Buttons.Ok, DialogManager.Icon.Warning);
                return null;
            }
            //Finally, if the major version differs, notify user of possible discrepancies
            if (ourVersion.GreatestSigLevelDifference(latest) >= EagleCs.Version.SigLevel.Major)
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("HelpDocumentVersionMismatchWarning"),
                    Localization.GetString("MainWindowTitle"), DialogManager.Buttons.Ok, DialogManager.Icon.Warning);
            }

            // The URL joins the endpoint text, "/help/", the application name, the locale used,
            // the chosen version text and the index page, separated by slashes.
            url = endpoint.ToString() + "/help/" + ApplicationName + "/" + localeForDisplay + "/" + latest + "/" + k_defaultHelpIndex;
            sr_logger.Info("HelpDocument url: {0}", url);
            return new HelpDocument(url, latestServer);
        }

        protected virtual void DisplayHelpDocument_(GuiClr.App.HelpDocument helpDocument)
        {
            ActiveWindow.AddPanelWithFocus(helpDocument);
        }

        /// <summary>
        /// Path segment used in the help URL. Derived managers can override it.
        /// </summary>
        protected virtual string ApplicationName
        {
            get { return "client"; }
        }

        public override App.ApplicationType ApplicationType
        {
            get
            {
                return App.ApplicationType.Client;
            }
        }

        public override void RunClientSettingDialog()
        {
            using (var clientSettingDialog = new ClientSettingsSetupPage(GuiClr.App.GuiManager.Instance))
            {
                DialogManager.ShowModal(clientSettingDialog);
            }
        }


        /// <summary>
        /// Adds the handle when bActive is true and removes it otherwise. Adding a duplicate or
        /// removing a missing handle changes nothing, and any exception is swallowed.
        /// </summary>
        public override void SetViewWindowHwnd(IntPtr hwnd, bool bActive)
        {
            try
            {
                if (bActive)
                {
                    m_viewWindowHwnds.Add(hwnd);
                }
                else
                {
                    m_viewWindowHwnds.Remove(hwnd);
                }
            }
            catch { }

            return;
        }

        /// <summary>
        /// Walks from the given handle up through its ancestors until IntPtr.Zero, and returns true
        /// at the first handle registered through SetViewWindowHwnd.
        /// </summary>
        public override bool IsWindowInViewWindow(IntPtr hwnd)
        {
            //Traverses up from the given window's hierarchical parent HWNDs to see if this window is within any of the ViewWindows
            for(; hwnd != IntPtr.Zero; hwnd = User32.GetAncestor(hwnd, GA.GA_PARENT))
            {
                if (m_viewWindowHwnds.Contains(hwnd))
                {
                    return true;
                }
            }
            return false;
        }

        public override void ResetInactivityTimer()
        {
            // Currently not doing anything
            return;
        }

        #region Saved Views Collaboration Functions
        /// <summary>
        /// Names from the login session, when the catalog knows it, take precedence over those sent
        /// with the request. Accepting opens a new view panel in the active window set to the
        /// shared session. The answer is sent back either way.
        /// </summary>
        protected virtual void OnCollaborationRequest_(CollaborationRequest request)
        {
            App.LoginSessionInfo loginSession = GuiClr.App.GuiManager.Instance.SystemCatalog.GetLoginSession(request.RequestingSession);

            string requestingUserName = request.RequestingUserName;
            string remoteMachineName = request.RequestingMachineName;

            if (loginSession != null)
            {
                requestingUserName = loginSession.UserName;
                remoteMachineName = loginSession.ComputerName;
            }

            var response = DialogManager.ShowModalMessageBox(Localization.GetString("ShareViewPanelResponseQuery")
                            % requestingUserName % remoteMachineName,
                            Localization.GetString("MainWindowTitle"),
                            DialogManager.Buttons.YesNo,
                            DialogManager.Icon.Question);

            if (response)
            {
                var viewPanel = CreateViewPanel();
                ActiveWindow.AddPanelWithFocus(viewPanel);
                viewPanel.SetToView(request.SharedViewSession, true);
            }

            SavedViewCollaboration.ResponseToCollaborationRequest(request.SharedViewSession, response, request.RequestingSession);
        }

        /// <summary>
        /// Shows whether a sharing request was accepted or rejected, with the responder's names
        /// taken from the session when it is known.
        /// </summary>
        private void OnCollaborationResponse_(CollaborationResponse response)
        {
            App.LoginSessionInfo loginSession = GuiClr.App.GuiManager.Instance.SystemCatalog.GetLoginSession(response.RespondingSession);

            string responseUser = response.RespondingUserName;
            string responseMachine = response.RespondingMachineName;

            if (loginSession != null)
            {
                responseUser = loginSession.UserName;
                responseMachine = loginSession.ComputerName;
            }

            DialogManager.ShowModalMessageBox(Localization.GetString(response.IsAccepted ?
                                                "ShareViewPanelResultAcceptedText" :
                                                "ShareViewPanelResultRejectedText") % responseUser % responseMachine,
                                                Localization.GetString("MainWindowTitle"),
                                                DialogManager.Buttons.Ok,
                                                DialogManager.Icon.Info);
        }
        #endregion

        #region Forced Logouts
        private void OnForceLoggedOut_(ClusterGid cluster, string userName)
        {
            // An unknown cluster produces an empty cluster name in the message.
            var clusterInfo = GuiClr.App.GuiManager.Instance.SystemCatalog.GetCluster(cluster);
            string clusterName = clusterInfo != null ? clusterInfo.Name : "";

            DialogManager.ShowModalMessageBox(Localization.GetString("ForcedLogoutNotification")
                            % clusterName % userName,
                            Localization.GetString("MainWindowTitle"),
                            DialogManager.Buttons.Ok,
                            DialogManager.Icon.Info);
        }
        #endregion

        #region LPR
        /// <summary>
        /// Records a plate match and shows the match window.
        /// </summary>
        private void OnLprMatchEvent_(LicensePlateMatchNotification match)
        {
            var matchedLicensePlateDetails = new LicensePlateMatchDetails()
            {
                Time = match.TimeStamp,
                DetectedPlate = match.DetectedPlate,
                MatchedPlate = match.MatchedPlate,
                MatchedWatchlist = match.MatchedWatchlist,
                Confidence = match.Confidence,
                DeviceGid = match.DeviceGid,
            };

            // Matches are keyed by timestamp and watchlist, so a second match with the same pair
            // overwrites the first.
            m_licensePlateMatch.Matches[new Tuple<DateTime,string>(match.TimeStamp, match.MatchedWatchlist)] = matchedLicensePlateDetails;
            ShowLprMatches();
        }

        public override void ShowLprMatches()
        {
            // The match window is shown as a singleton, so repeated matches reuse one window.
            DialogManager.ShowSingletonChildModeless(m_licensePlateMatch);
        }
        #endregion

        public override void ShowSiteLogin()
        {
            // Reading MainViewWindow creates a window if none is open.
            if (MainViewWindow != null)
            {
                MainViewWindow.ShowSiteLogin();
            }
        }

        private void CheckTier_()
        {
            // WPF stores the rendering tier in the high word of Tier, so shifting right by 16
            // gives 0, 1 or 2. A tier below 1 shows the video card warning.
            var tier = RenderCapability.Tier >> 16;
            sr_logger.ForceInfo(true, "RenderCapability.Tier set to {0}", tier);

            if (tier < k_minTier)
            {
                // The message box takes a registry value name, used for its "don't show again"
                // setting.
                using (var window = new GuiClr.Base.Controls.RegistryMessageBox(
                                        diagTitle: Localization.GetString("MainWindowTitle"),
                                        diagMessage: Localization.GetString("InvalidVideoCardError"),
                                        checkBoxMessage: Localization.GetString("InvalidVideoCardDontShow"),
                                        regKeyName: k_hardwareAvailableRegKey))
                {
                    window.Show();
                }
            }
        }

        private void OnTierChanged_(object sender, EventArgs e)
        {
            CheckTier_();
        }

        private void OnRendering_(object sender, EventArgs e)
        {
            m_renderCounter += 1;
            // Counts frames and logs their average rate once more than 20 seconds have passed,
            // then starts a new interval. For example, 1206 frames in 20.1 seconds logs 60.00.
            if (m_renderStopwatch.Elapsed.TotalSeconds > k_fpsLogIntervalSec)
            {
                double avgFps = (double)m_renderCounter / m_renderStopwatch.Elapsed.TotalSeconds;
                sr_perfLogger.Info("Stage, Wpf.CompositionTarget.Rendering, AvgFps, {0:0.00}", avgFps);

                m_renderCounter = 0;
                m_renderStopwatch.Restart();
            }
        }

        /// <summary>
        /// Virtual so derived managers can replace the unlicensed login warning.
        /// </summary>
        protected virtual void OnNotifyLicenseAttention_()
        {
            GuiClr.Controls.DialogManager.ShowModalMessageBox(EagleClr.Localization.GetString("LoginUnlicensed"),
                EagleClr.Localization.GetString("MainWindowTitle"), GuiClr.Controls.DialogManager.Buttons.Ok,
                GuiClr.Controls.DialogManager.Icon.Warning);
        }

        protected virtual void OnNotifyLicenseReactivation_()
        {
            GuiClr.Controls.DialogManager.ShowModalMessageBox(EagleClr.Localization.GetString("LoginLicenseReactivationRequired"),
                EagleClr.Localization.GetString("MainWindowTitle"), GuiClr.Controls.DialogManager.Buttons.Ok,
                GuiClr.Controls.DialogManager.Icon.Warning);
        }

        protected virtual void OnNotifyAccessControlCertChanged_()
        {
            GuiClr.Controls.DialogManager.ShowModalMessageBox(EagleClr.Localization.GetString("AccessControlNotifyCertChanged"),
                EagleClr.Localization.GetString("MainWindowTitle"), GuiClr.Controls.DialogManager.Buttons.Ok,
                GuiClr.Controls.DialogManager.Icon.Warning);
        }

        /// <summary>
        /// Reads the boolean config item that decides whether OnInitialize_ creates the launch
        /// manager.
        /// </summary>
        private bool IsProdigyPlatformLaunchEnabled_()
        {
            return GuiClr.App.GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.EnableProdigyPlatformLaunch);
        }
    }
}
