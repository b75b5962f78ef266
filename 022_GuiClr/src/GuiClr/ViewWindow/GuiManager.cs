/*
 * Acts as the process-wide GUI manager for view windows, and is reachable through Instance from
 * construction until Dispose. OnInitialize_ creates the notification, input-action and thrashing
 * managers, and DoCreateMainWindow_ builds the main window and makes it the first active window.
 * Activated and Closing events from view windows flow into OnViewWindowActivated_ and
 * OnActiveWindowClosing_, which keep the active window and active docked view panel current and
 * raise the two change events. RunModal_ pumps messages until the main form closes; RunModal_ and
 * OnShutdown_ both dispose the managers they own and null the fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using EagleClr;

using GuiClr.App;
using GuiClr.ViewWindow;
using GuiClr.DeviceTree;
using GuiClr.ImagePanel;
using GuiClr.Client.ViewControls;

namespace GuiClr.ViewWindow
{
    public class GuiManager : GuiClr.App.GuiManager
    {
        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        static extern IntPtr GetParent(IntPtr hWnd);

        /// <summary>
        /// Set by the constructor and cleared by Dispose, so this is null before construction and
        /// after disposal.
        /// </summary>
        public static GuiManager Instance { get { return ms_pInstance; } }

        public MainWindow MainWindow { get { return m_pMainWindow; } }
        /// <summary>
        /// Returns null when the main window cannot spawn a window. Otherwise it hooks Activated,
        /// so activating the new window updates ActiveWindow and ActiveViewPanel.
        /// </summary>
        public ViewWindow CreateNewViewWindow(bool bAddToForm)
        {
            ViewWindow pViewWindow = m_pMainWindow.SpawnViewWindow(bAddToForm);

            if (pViewWindow == null)
                return null;

            pViewWindow.Activated += OnViewWindowActivated_;

            return pViewWindow;
        }
        /// <summary>
        /// Throws instead of returning null. The field is null before OnInitialize_ has run and
        /// after RunModal_ or OnShutdown_ have cleared it.
        /// </summary>
        public ThrashingManager GetThrashingManager()
        {
            ThrashingManager pThrashingManager = m_pThrashingManager;
            if (pThrashingManager == null)
                throw new Exception("NULL ThrashingManager");
            return pThrashingManager;
        }

        /// <summary>
        /// Falls back to the main window when no window is tracked, such as after the active window
        /// closed. It is still null if no main window exists.
        /// </summary>
        public ViewWindow ActiveWindow
        {
            get
            {
                ViewWindow pActiveWindow = m_pActiveWindow;

                return pActiveWindow == null ? m_pMainWindow : pActiveWindow;
            }
        }

        /// <summary>
        /// Backing delegate for ActiveWindowChanged. The accessors lock on this instance so that
        /// concurrent add and remove calls cannot lose a subscriber.
        /// </summary>
        VoidHandler ActiveWindowChanged_;
        public event VoidHandler ActiveWindowChanged
        {
            add
            {
                lock (this)
                {
                    ActiveWindowChanged_ = (VoidHandler)Delegate.Combine(ActiveWindowChanged_, value);
                }
            }
            remove
            {
                lock (this)
                {
                    ActiveWindowChanged_ = (VoidHandler)Delegate.Remove(ActiveWindowChanged_, value);
                }
            }
        }
        protected void raise_ActiveWindowChanged()
        {
            // Copying the field first means a handler removed between the null check and the call
            // cannot cause a call through null.
            VoidHandler ActiveWindowChanged__ = ActiveWindowChanged_;
            if (ActiveWindowChanged__ != null)
                ActiveWindowChanged__();
        }

        // Focused window is the topmost, root level window.
        public ViewWindow FocusedWindow
        {
            // Compares the foreground window handle with each view window's top-level handle. A
            // full-screen panel's form is used when its handle exists; otherwise a non-minimized
            // window with a handle is walked up to its root. There is no break, so if several
            // windows match, the last one in AllViewWindows order wins; the main window comes
            // first in that order. Returns null when nothing matches.
            get
            {
                ViewWindow pRetVal = null;
                IntPtr hActive = IntPtr.Zero, hForeground = GetForegroundWindow();

                // Besides the early exit, this check means a window left with hActive at zero can
                // never equal hForeground.
                if (hForeground == IntPtr.Zero)
                    return null;

                foreach (ViewWindow pViewWindow in MainWindow.AllViewWindows)
                {
                    bool bFullScreenFound = false;
                    hActive = IntPtr.Zero;

                    if (pViewWindow.FullScreenMode)
                    {
                        if (pViewWindow.CurrentViewPanel != null
                            && (pViewWindow.CurrentViewPanel.FullScreenForm != null
                                && pViewWindow.CurrentViewPanel.FullScreenForm.IsHandleCreated))
                        {
                            hActive = pViewWindow.CurrentViewPanel.FullScreenForm.Handle;
                            bFullScreenFound = true;
                        }
                    }

                    if (!bFullScreenFound)
                    {
                        if (pViewWindow.IsHandleCreated
                            && (pViewWindow.WindowState != FormWindowState.Minimized))
                        {
                            hActive = pViewWindow.Handle;
                            IntPtr hParent = GetParent(hActive);

                            // Climbs to the root because a view window can be hosted inside a
                            // parent form, as the main window is when it is wrapped in a ViewForm.
                            while (hParent != IntPtr.Zero)
                            {
                                hActive = hParent;
                                hParent = GetParent(hParent);
                            }
                        }
                    }

                    if (hActive == hForeground)
                    { pRetVal = pViewWindow; }
                }
                return pRetVal;
            }
        }
    

        public InputActionProcessor ActionProcessor
        {
            get
            {
                return m_pInputActionProcessor;
            }
        }

        // Active ViewPanel
        public ViewPanel ActiveViewPanel { get { return m_pActiveViewPanel; } }

        public UserNotificationManager UserNotificationManager
        {
            get
            {
                return m_pUserNotificationManager;
            }
        }

        /// <summary>
        /// Backing delegate for ActiveViewPanelChanged. It uses the same locked add and remove as
        /// ActiveWindowChanged.
        /// </summary>
        VoidHandler ActiveViewPanelChanged_;
        public event VoidHandler ActiveViewPanelChanged
        {
            add
            {
                lock (this)
                {
                    ActiveViewPanelChanged_ = (VoidHandler)Delegate.Combine(ActiveViewPanelChanged_, value);
                }
            }
            remove
            {
                lock (this)
                {
                    ActiveViewPanelChanged_ = (VoidHandler)Delegate.Remove(ActiveViewPanelChanged_, value);
                }
            }
        }
        protected void raise_ActiveViewPanelChanged()
        {
            VoidHandler ActiveViewPanelChanged__ = ActiveViewPanelChanged_;
            if (ActiveViewPanelChanged__ != null)
                ActiveViewPanelChanged__();
        }


        public override GuiClr.App.ViewWindow MainViewWindow
        {
            get
            {
                return m_pMainWindow;
            }
        }

        /// <summary>
        /// Builds a new list on each call, up-cast to the base window type. Later changes to the
        /// collection are not reflected in a list already returned.
        /// </summary>
        public override List<GuiClr.App.ViewWindow> ViewWindows
        {
            get
            {
                List<GuiClr.App.ViewWindow> pList = new List<GuiClr.App.ViewWindow>();
                foreach (ViewWindow pViewWindow in m_pMainWindow.AllViewWindows)
                {
                    pList.Add(pViewWindow);
                }
                return pList;
            }
        }

       /// <summary>
       /// Reports false when no thrashing manager exists, instead of throwing as
       /// GetThrashingManager does.
       /// </summary>
       public override bool IsThrashing
        {
            get
            {
                ThrashingManager pThrashingManager = m_pThrashingManager;
                return (pThrashingManager != null && pThrashingManager.IsThrashing());
            }
        }

        /// <summary>
        /// Armed state is not stored here. It is kept in the ImagePanelAlertManager singleton's
        /// armed set.
        /// </summary>
        public override void SetArmed(EmptyChildPanel pPanel, bool bArmed)
        {
            if (bArmed)
                ImagePanelAlertManager.Instance.AddArmedPanel(pPanel);
            else
                ImagePanelAlertManager.Instance.RemoveArmedPanel(pPanel);
        }

        /// <summary>
        /// Empty hook. It is subscribed to the static ImagePanelCreated event, so a subclass can
        /// override it to see every image panel that gets created.
        /// </summary>
        protected virtual void OnImagePanelCreated_(ImagePanel.ImagePanel pImagePanel)
        {

        }

        /// <summary>
        /// A negative base result is returned unchanged, and none of this class's managers are
        /// created in that case.
        /// </summary>
        protected override int OnInitialize_()
        {
            int nError = base.OnInitialize_();
            if (nError < 0)
                return nError;

            m_pUserNotificationManager = new UserNotificationManager();

            m_pInputActionProcessor = new InputActionProcessor();

            // Must create this before ImagePanel because imagepanel gets initialized by AddControl and subsequent ImagePanel.OnInitialized, which gets this to set Enabled.
            m_pThrashingManager = CreateThrashingManager_();

            // A static event holds a reference to this manager, so OnShutdown_ unsubscribes it
            // first.
            ImagePanel.ImagePanel.ImagePanelCreated += OnImagePanelCreated_;

                return 0;
        }

        /// <summary>
        /// Application.Run blocks until the main parent form closes. Because both this method and
        /// OnShutdown_ null the thrashing manager after disposing it, whichever runs second skips
        /// the dispose.
        /// </summary>
        protected override void RunModal_()
        {
            System.Windows.Forms.Application.Run(m_pMainWindow.ParentForm);

            ThrashingManager pThrashingManager = m_pThrashingManager;
            if (pThrashingManager != null) pThrashingManager.Dispose();
            m_pThrashingManager = null;
            m_pMainWindow = null;
        }

        /// <summary>
        /// Unhooks the static event before teardown so no image panel created during shutdown calls
        /// back in. Then it disposes the owned managers, runs the base shutdown, and releases the
        /// main window last.
        /// </summary>
        protected override void OnShutdown_()
        {
            ImagePanel.ImagePanel.ImagePanelCreated -= OnImagePanelCreated_;

            ThrashingManager pThrashingManager = m_pThrashingManager;
            if (pThrashingManager != null) pThrashingManager.Dispose();
            m_pThrashingManager = null;
            InputActionProcessor pInputActionProcessor = m_pInputActionProcessor;
            if (pInputActionProcessor != null) pInputActionProcessor.Dispose();
            m_pInputActionProcessor = null;

            UserNotificationManager pUserNotificationManager = m_pUserNotificationManager;
            if (pUserNotificationManager != null) pUserNotificationManager.Dispose();
            m_pUserNotificationManager = null;

            base.OnShutdown_();

            m_pMainWindow = null;
        }

        /// <summary>
        /// Runs only while no main window exists. It stores the window before wiring it, and then
        /// calls the activation handler directly so ActiveWindow and both change events reflect the
        /// main window from the start.
        /// </summary>
        protected override void DoCreateMainWindow_()
        {
            if (m_pMainWindow == null)
	        {
                MainWindow pMainWindow = CreateMainWindow_();
                m_pMainWindow = pMainWindow;
                if (pMainWindow != null)
                {
                    if (TopLevelMainWindow)
                    {
                        // The ViewForm is not kept here. SetInitialPosition sizes ParentForm,
                        // which is why it runs after the form is created.
                        new ViewForm(m_pMainWindow);
                        m_pMainWindow.SetInitialPosition();
                    }

                    m_pMainWindow.Activated += OnViewWindowActivated_;
                    OnViewWindowActivated_(m_pMainWindow);		// Set initial active Window to MainWindow
                }
	        }
        }

        /// <summary>
        /// Factory hook, so subclasses can supply a derived main window.
        /// </summary>
        protected virtual MainWindow CreateMainWindow_()
        {
 	        return new MainWindow();
        }

        protected override GuiClr.App.SelectionManager CreateSelectionManager_()
        {
            return new SelectionManager();
        }

        protected override GuiClr.App.KeyboardManager CreateKeyboardManager_()
        {
            return new KeyboardManager();
        }

        /// <summary>
        /// Factory hook called from OnInitialize_. A subclass can return a derived thrashing
        /// manager.
        /// </summary>
        protected virtual ThrashingManager CreateThrashingManager_()
        {
            return new ThrashingManager();
        }

        // Constructor
        protected GuiManager(AppCaps_t caps) : base(caps)
        {
            // If anything in the try throws, bSuccess stays false and the base object is disposed,
            // so a failed construction does not leave it live.
            bool bSuccess = false;

            try
            {
                ms_pInstance = this;
                bSuccess = true;
            }
            finally
            {
                if (!bSuccess)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Clears the singleton before base disposal. The finally block makes sure base.Dispose
        /// still runs.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            try
            {
                ms_pInstance = null;
            }
            finally
            {
                base.Dispose(bDisposing);
            }
        }

        // Constructor helper methods

        void Destruct_()
        {
        }

        // Event handlers

        void OnViewWindowActivated_(ViewWindow pViewWindow)
        {
            // Repeated activation of the current window does nothing. Otherwise the Closing
            // subscription moves from the old window to the new one, so only the active window's
            // closing is watched. The window event is raised before the panel event, and the panel
            // event fires only when the new window's docked panel differs.
            ViewWindow pActiveWindow = m_pActiveWindow;

            if (pViewWindow != pActiveWindow)
            {
                if (pActiveWindow != null)
                    pActiveWindow.Closing -= OnActiveWindowClosing_;

                m_pActiveWindow = pViewWindow;

                pViewWindow.Closing += OnActiveWindowClosing_;

                raise_ActiveWindowChanged();
		
                ViewPanel pViewPanel = pViewWindow.CurrentDockedViewPanel;
                if (pViewPanel != m_pActiveViewPanel)
                {
                    m_pActiveViewPanel = pViewPanel;
                    raise_ActiveViewPanelChanged();
                }
            }
        }

        /// <summary>
        /// After this runs, ActiveWindow falls back to the main window. The panel event is raised
        /// only if a panel had been active.
        /// </summary>
        void OnActiveWindowClosing_()
        {
            if (m_pActiveWindow != null)
            {
                m_pActiveWindow.Closing -= OnActiveWindowClosing_;

                m_pActiveWindow = null;

                raise_ActiveWindowChanged();

                if (m_pActiveViewPanel != null)
                {
                    m_pActiveViewPanel = null;
                    raise_ActiveViewPanelChanged();

                }
            }
        }

        // Fields
        MainWindow m_pMainWindow;
        /// <summary>
        /// Tracked window, or null after it closes. It is read through ActiveWindow, which adds the
        /// main-window fallback.
        /// </summary>
        ViewWindow m_pActiveWindow;
        UserNotificationManager m_pUserNotificationManager;
        ThrashingManager m_pThrashingManager;
        InputActionProcessor m_pInputActionProcessor;

        // Static Data
        static GuiManager ms_pInstance;
    }
}
