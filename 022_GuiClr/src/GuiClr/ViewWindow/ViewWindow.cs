using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Eagle;
using CmnSys;
using GuiClr.Alarms;
using GuiClr.App;
using GuiClr.Base.Controls;
using GuiClr.Forms;
using GuiClr.Maps;
using GuiClr.Panels;
using TabControl = GuiClr.Base.Controls.TabControl;

namespace GuiClr.ViewWindow
{
    public class ViewWindow : GuiClr.App.ViewWindow
    {
        // This is the HWND lookup for all ViewWindows. Allow outside access by a public function.
        private static Dictionary<IntPtr, bool> m_viewWindowHwnds = new Dictionary<IntPtr, bool>();

        private ViewWindowEventHandler? m_Activated;
        
        private VoidHandler? m_CycleViewPanelsChanged;
        
        private VoidHandler? m_FullScreenModeChanged;
        
        private ViewPanelEventHandler? m_CurrentDockedViewPanelChanged;
        
        private VoidHandler? m_TabsChange;
        
        private VoidHandler? m_CloseWindow;

        // Root form components
        //	Root form panels
        protected ToolStripPanel m_pToolStripPanelTop;
        protected StatusStrip m_pStatusStrip;

        // State flags
        private bool m_cycleViewPanelsState;

        // Misc request vars
        private Timer m_pCycleTimer;

        // Any objects with Dispose requirments adhere to the Component model
        private System.ComponentModel.IContainer? m_components;
        // Form contents
        //	Mainform toolstrips
        private ToolStrip? m_pToolbar;

        private TabControl m_pTabControl;

        private int m_viewPanelCount;
        private MenuStrip? m_pMenu;

        // Construction
        public unsafe ViewWindow()
        {

            // m_viewPanelCount is set before Construct_ runs, so overrides called during
            // construction already see it as 1.
            m_viewPanelCount = 1;
            bool bOk = false;
            try
            {
                Construct_();
                bOk = true;
            }
            finally
            {
                // If Construct_ throws, the partly built window is disposed and the exception
                // still propagates to the caller.
                if (!bOk)
                {
                    base.Dispose(true);
                }
            }
        }

        // Shutdown sequence
        public virtual bool CanShutdown()
        {
            return true;
        }

        public virtual void Shutdown()
        {
            // The order matters. Listeners hear Closing first, then subclasses get their
            // pre-shutdown hook while everything is still intact. The window is hidden, full
            // screen is left, and the tab control is torn down. The main window is told last.
            raise_Closing();

            // Call any child overrides needed for shutting down
            OnPreShutdown_();

            // Hide the window to give the impression that Shtudown did its job.
            Hide();

            // Make sure that full screen windows are brought back in sycn with the shutting down view window
            if (m_pCurrentFullScreenViewPanel != null)
            {
                m_pCurrentFullScreenViewPanel.LeaveFullScreen();
            }

            OnShutdown_();

            GuiManager.Instance.MainWindow.OnViewWindowClosing(this);
        }

        public TabControl TabControl => m_pTabControl;

        // Cycle View Panels
        public override bool CycleViewPanels
        {
            /* Accessor */
            get { return m_cycleViewPanelsState; }
            /* Mutator */
            set
            {
                // Setting the same value again does nothing and raises no event.
                if (m_cycleViewPanelsState != value)
                {
                    // Force it off if there's only one panel and they're trying to turn it on
                    if (!value || GetDockedViewPanelList().Count > 1)
                    {
                        m_cycleViewPanelsState = value;

                        if (value)
                        {
                            // Time to turn it all the way up to 11... uh, I mean on
                            uint cycleDwellTimeInMS = CycleDwellTime_ * 1000;
                            m_pCycleTimer.Interval = (int)cycleDwellTimeInMS;
                            m_pCycleTimer.Start();
                        }
                        else
                        {
                            m_pCycleTimer.Stop();
                        }

                        raise_CycleViewPanelsChanged();
                    }
                }
            }
        }

        // Event handlers
        protected void raise_Activated(GuiClr.ViewWindow.ViewWindow value0)
        {
            ViewWindowEventHandler? eh = m_Activated;
            if (eh != null)
            {
                eh(value0);
            }
        }

        public event ViewWindowEventHandler Activated
        {
            add
            {
                m_Activated = (ViewWindowEventHandler?)Delegate.Combine(m_Activated, value);
            }
            remove
            {
                m_Activated = (ViewWindowEventHandler?)Delegate.Remove(m_Activated, value);
            }
        }

        // Event handlers
        protected void raise_CycleViewPanelsChanged()
        {
            VoidHandler? eh = m_CycleViewPanelsChanged;
            if (eh != null)
            {
                eh();
            }
        }

        public event VoidHandler CycleViewPanelsChanged
        {
            add
            {
                m_CycleViewPanelsChanged = (VoidHandler?)Delegate.Combine(m_CycleViewPanelsChanged, value);
            }
            remove
            {
                m_CycleViewPanelsChanged = (VoidHandler?)Delegate.Remove(m_CycleViewPanelsChanged, value);
            }
        }

        // Select Adjacent Panel
        public unsafe void SelectAdjacentPanel(bool bNext)
        {
            // If in full-screen mode, only ViewPanels can be selected.
            // Otherwise the currently active tab may be selected.
            if (FullScreenMode)
            {
                // Full screen can only show a ViewPanel. When docked, typeof(object) matches any
                // tab type.
                SelectAdjacentPanel_(typeof(ViewPanel), bNext);
            }
            else
            {
                SelectAdjacentPanel_(typeof(object), bNext);
            }
        }

        // Select Panel 
        public void SelectPanel(int index)
        {
            // In full screen this call is ignored, so the tab index does not change.
            if (FullScreenMode == false)
            {
                m_pTabControl.SelectTab(index); // no need to notify other view windows -	this would be wasteful since this method only
                // applies to a view window that is not in full screen mode, which is by
                // definition the view window that already has the selected tab.
            }
        }

        // Change Full Screen Mode
        public bool FullScreenMode
        {
            get { return m_pCurrentFullScreenViewPanel != null; }
            set
            {
                // Cannot switch to full-screen mode if not in a mode that allows
                // multiple full-screen windows.
                value = GuiManager.Instance.HasCap(AppCaps_t.APP_MULTI_FULL_SCREEN) && value;

                // FullScreenMode comes from m_pCurrentFullScreenViewPanel, which only
                // AddFullScreenViewPanel sets. It does not change until that panel registers
                // itself.
                if (value != FullScreenMode)
                {
                    if (value)
                    {
                        // With no current docked ViewPanel, for example when a non-ViewPanel tab
                        // is selected, a request for full screen is ignored.
                        if (CurrentDockedViewPanel != null)
                        {
                            CurrentDockedViewPanel.GoFullScreen();
                        }
                    }
                    else
                    {
                        if (m_pCurrentFullScreenViewPanel != null)
                        {
                            m_pCurrentFullScreenViewPanel.LeaveFullScreen();
                        }
                    }
                }
            }
        }

        // Event handlers
        protected void raise_FullScreenModeChanged()
        {
            VoidHandler? eh = m_FullScreenModeChanged;
            if (eh != null)
            {
                eh();
            }
        }

        public event VoidHandler FullScreenModeChanged
        {
            add
            {
                m_FullScreenModeChanged = (VoidHandler?)Delegate.Combine(m_FullScreenModeChanged, value);
            }
            remove
            {
                m_FullScreenModeChanged = (VoidHandler?)Delegate.Remove(m_FullScreenModeChanged, value);
            }
        }

        // Construct new ViewPanel
        public override GuiClr.App.ViewPanel CreateNewViewPanel()
        {
            return CreateNewCommonViewPanel();
        }

        // Enumerate ViewPanels
        public List<ViewPanel> GetDockedViewPanelList()
        {
            List<ViewPanel> vpList = new List<ViewPanel>();

            // Controls.Count is an upper bound, because tabs that are not ViewPanels are skipped.
            vpList.Capacity = m_pTabControl.Controls.Count;

            // The list follows tab order, not the order in which controls were added.
            foreach (Control p in m_pTabControl.GetOrderedControls())
            {
                ViewPanel? pViewPanel = p as ViewPanel;
                if (pViewPanel != null)
                {
                    vpList.Add(pViewPanel);
                }
            }

            return vpList;
        }

        // Event handlers
        protected void raise_CurrentDockedViewPanelChanged(ViewPanel value0)
        {
            ViewPanelEventHandler? eh = m_CurrentDockedViewPanelChanged;
            if (eh != null)
            {
                eh(value0);
            }
        }

        public event ViewPanelEventHandler CurrentDockedViewPanelChanged
        {
            add
            {
                m_CurrentDockedViewPanelChanged = (ViewPanelEventHandler?)Delegate.Combine(m_CurrentDockedViewPanelChanged, value);
            }
            remove
            {
                m_CurrentDockedViewPanelChanged = (ViewPanelEventHandler?)Delegate.Remove(m_CurrentDockedViewPanelChanged, value);
            }
        }
        // Get Child Viewpanels
        public override List<GuiClr.App.ViewPanel> ViewPanels
        {
            get
            {
                List<GuiClr.App.ViewPanel> vpList = new List<GuiClr.App.ViewPanel>();

                vpList.Capacity = m_pTabControl.Controls.Count;

                foreach (Control p in m_pTabControl.GetOrderedControls())
                {
                    GuiClr.App.ViewPanel? pViewPanel = p as GuiClr.App.ViewPanel;
                    if (pViewPanel != null)
                    {
                        vpList.Add(pViewPanel);
                    }
                }

                return vpList;
            }
        }

        // Get Current Docked ViewPanel
        public ViewPanel CurrentDockedViewPanel
        {
            get { return m_pCurrentDockedViewPanel; }
        }

        // Get Current ViewPanel
        public ViewPanel CurrentViewPanel
        {
            get
            {
                if (m_pCurrentFullScreenViewPanel != null)
                {
                    return m_pCurrentFullScreenViewPanel;
                }
                else
                {
                    return m_pCurrentDockedViewPanel;
                }
            }
        }

        // Retrieves the currently focused ViewPanel
        public override GuiClr.App.ViewPanel? FocusedViewPanel
        {
            get
            {
                return CurrentViewPanel;
            }
        }

        // Retrieves the currently focused panel
        public override TabControlTarget? FocusedPanel
        {
            get
            {

                if (m_pCurrentFullScreenViewPanel != null)
                {
                    return m_pCurrentFullScreenViewPanel;
                }

                // Returns null when no tab is selected.
                return m_pTabControl.SelectedTab;
            }
        }

        // Close ViewPanel
        public void OnViewPanelDestroyed(ViewPanel pViewPanel)
        {
            // Each panel's drag handlers are removed here so a destroyed panel no longer forwards
            // drags to this window.
            pViewPanel.UnhandledDragEnter -= OnDragEnter_;
            pViewPanel.UnhandledDragDrop -= OnDragDrop_;

            // Only the current docked panel's destruction raises the event, and it raises it with
            // null.
            if (m_pCurrentDockedViewPanel == pViewPanel)
            {
                m_pCurrentDockedViewPanel = null;
                raise_CurrentDockedViewPanelChanged(m_pCurrentDockedViewPanel);
            }
        }

        // Panel-related Events
        protected void raise_TabsChange()
        {
            VoidHandler? eh = m_TabsChange;
            if (eh != null)
            {
                eh();
            }
        }

        public event VoidHandler TabsChange
        {
            add
            {
                m_TabsChange = (VoidHandler?)Delegate.Combine(m_TabsChange, value);
            }
            remove
            {
                m_TabsChange = (VoidHandler?)Delegate.Remove(m_TabsChange, value);
            }
        }

        // Create Export ViewPanel
        public virtual unsafe ExportPanel CreateNewExportPanel(ExportMode_t mode, DeviceAddress* device, SysTime* startTime, SysTime* endTime)
        {
            ExportPanel pPanel = new ExportPanel(mode, device, startTime, endTime);

            if (pPanel != null)
            {
                TabControl.AddTab(pPanel);
            }

            return pPanel;
        }

        // Create new Search Panel
        public virtual SearchPanel CreateNewSearchPanel()
        {
            SearchPanel pPanel = new SearchPanel(this);

            if (pPanel != null)
            {
                TabControl.AddTab(pPanel);
            }

            return pPanel;
        }

        // Create new BackupPanel
        public BackupPanel CreateNewBackupPanel()
        {
            BackupPanel pPanel = new BackupPanel();

            if (pPanel != null)
            {
                TabControl.AddTab(pPanel);
            }

            return pPanel;
        }

        // Create new AlarmPanel
        public AlarmPanel CreateNewAlarmPanel()
        {
            // Find existing panel and return it if it exists
            foreach (Control p in TabControl.GetOrderedControls())
            {
                // Only one AlarmPanel is kept per window. A second request activates the existing
                // one instead of adding a tab.
                AlarmPanel? pAlarmPanel = p as AlarmPanel;
                if (pAlarmPanel != null)
                {
                    pAlarmPanel.Activate();
                    return pAlarmPanel;
                }
            }

            AlarmPanel pPanel = new AlarmPanel(this);
            TabControl.AddTab(pPanel);

            return pPanel;
        }

        // Create new map panel
        public unsafe MapPanel CreateNewMapPanel(MapNative* pMap)
        {
            // Create our new maps panel
            MapPanel pPanel = new MapPanel(pMap);

            if (pPanel != null)
            {
                TabControl.AddTab(pPanel);
            }

            return pPanel;
        }

        // Clear out panels
        public void ClearPanels()
        {
            m_pTabControl.ClearTabs();
        }

        // Full screen panel collection
        public void AddFullScreenViewPanel(ViewPanel pViewPanel)
        {
            if (pViewPanel != null)
            {
                bool alreadyInFullScreenMode = (m_pCurrentFullScreenViewPanel != null);

                if (m_pCurrentFullScreenViewPanel != null)
                {
                    // Remove HWND before bombing it
                    IntPtr hwnd = m_pCurrentFullScreenViewPanel.Handle;
                    m_viewWindowHwnds.Remove(hwnd);
                }

                m_pCurrentFullScreenViewPanel = pViewPanel;

                // Add HWNDs to our static export
                IntPtr fullScreenHwnd = pViewPanel.FullScreenForm.Handle;
                // The indexer assignment overwrites instead of throwing, so registering the same
                // full-screen form handle twice is harmless.
                m_viewWindowHwnds[fullScreenHwnd] = true;

                // FullScreenModeChanged is raised only on the change from docked to full screen.
                // Swapping one full-screen panel for another, as SelectAdjacentPanel_ does, raises
                // nothing.
                if ((alreadyInFullScreenMode == false))
                {
                    raise_FullScreenModeChanged();
                }
            }
        }

        public void RemoveFullScreenViewPanel(ViewPanel pViewPanel)
        {
            if (pViewPanel == m_pCurrentFullScreenViewPanel)
            {
                IntPtr hwnd = pViewPanel.FullScreenForm.Handle;
                m_viewWindowHwnds.Remove(hwnd);
                // The field is cleared before the event is raised, so handlers already see
                // FullScreenMode as false. Nothing happens if pViewPanel is not the current
                // full-screen panel.
                m_pCurrentFullScreenViewPanel = null;
                raise_FullScreenModeChanged();
            }
        }

        public override FormWindowState WindowState
        {
            get
            {
                // Window state belongs to the hosting form. With no parent form the getter reports
                // Normal and the setter does nothing.
                Form? pForm = ParentForm;
                if (pForm != null)
                {
                    return pForm.WindowState;
                }
                else
                {
                    return FormWindowState.Normal;
                }
            }
            set
            {
                Form? pForm = ParentForm;
                if (pForm != null)
                {
                    pForm.WindowState = value;
                }
            }
        }

        public void CloseAllViewPanels()
        {
            if (m_pCurrentFullScreenViewPanel != null)
            {
                m_pCurrentFullScreenViewPanel.LeaveFullScreen();
            }

            ClearPanels();
        }

        public unsafe override void ShowAndActivate()
        {
            Form? pForm = ParentForm;
            if (pForm != null)
            {
                // The native call is made only for a minimized form. Otherwise BringToFront alone
                // is used.
                if (pForm.WindowState == FormWindowState.Minimized)
                {
                    var window = pForm.Handle;
                    NativeMethods.ShowWindow((NativeWindowHandle*)window.ToPointer(), 9);
                }
                pForm.BringToFront();
            }
        }

        // Event handlers
        protected void raise_CloseWindow()
        {
            VoidHandler? eh = m_CloseWindow;
            if (eh != null)
            {
                eh();
            }
        }
        public event VoidHandler CloseWindow
        {
            add
            {
                m_CloseWindow = (VoidHandler?)Delegate.Combine(m_CloseWindow, value);
            }
            remove
            {
                m_CloseWindow = (VoidHandler?)Delegate.Remove(m_CloseWindow, value);
            }
        }



        // Close()
        //		Raises the CloseWindow event so that the owner can close the window.
        public void Close()
        {
            // This only raises the event. Closing the window is left to the handler.
            raise_CloseWindow();
        }

        // Called when the window has been shown
        public virtual void OnShown()
        {
            raise_Activated(this);
        }

        // Called when the window has been activated
        public virtual void OnActivated()
        {
            raise_Activated(this);
        }

        // Using the HWND test if the control is part of a view window.
        //    - This allows testing if a control is part of a view window without
        //      having to create it first and pass the control.
        public static bool IsViewWindow(ref IntPtr hwnd)
        {
            // This covers both view window handles and the full-screen form handles registered in
            // AddFullScreenViewPanel.
            return m_viewWindowHwnds.ContainsKey(hwnd);
        }

        // Common Window Functions
        protected bool ShowWindow_(Control? window, bool show)
        {

            if (window == null)
            {
                return false;
            }

            window.Visible = show;

            return true;
        }

        protected ToolStrip? Toolbar_ => m_pToolbar;

        protected virtual ViewPanel CreateViewPanel_()
        {
            return new ViewPanel(this);
        }

        protected virtual MenuStrip? CreateMenu_()
        {
            return null;
        }

        protected virtual ToolStrip? CreateToolbar_()
        {
            return null;
        }

        protected virtual void CreateComponents_()
        {

        }

        protected virtual void OnDragEnter_(object? sender, DragEventArgs e)
        {

        }

        protected virtual void OnDragDrop_(object? sender, DragEventArgs e)
        {

        }

        protected virtual void OnPreShutdown_()
        {

        }

        protected virtual void OnShutdown_()
        {
            // Remove the tab control callbacks to prevent invalid callbacks during cleanup
            m_pTabControl.TabsChanged -= OnTabsChanged_;
            m_pTabControl.SelectedTabChanging -= OnSelectedTabChanging_;
            m_pTabControl.SelectedTabChanged -= OnSelectedTabChanged_;
            m_pTabControl.ClearTabs();

            m_pMenu?.Dispose();
            m_pMenu = null;
            m_pToolbar?.Dispose();
            m_pToolbar = null;
            m_pTabControl?.Dispose();
            // From here on m_pTabControl is null. Any later call that touches the tab control,
            // such as GetDockedViewPanelList or SelectPanel, would throw NullReferenceException.
            m_pTabControl = null;

            // The timer is stopped and detached so a pending tick cannot cycle panels after the
            // tab control is gone.
            m_pCycleTimer.Stop();
            m_pCycleTimer.Tick -= OnCycleTick_;
        }

        unsafe void OnSelectedTabChanged_()
        {
            TabControlTarget? pNewTarget = m_pTabControl.SelectedTab;

            ViewPanel? pTab = pNewTarget as ViewPanel;

            // In full screen, the hook gets the full-screen panel rather than the newly selected
            // tab.
            if (m_pCurrentFullScreenViewPanel != null)
            {
                OnSelectedTabChanged_(m_pCurrentFullScreenViewPanel);
            }
            else if (pNewTarget != null)
            {
                OnSelectedTabChanged_(pNewTarget);
            }

            // Selecting a tab that is not a ViewPanel makes pTab null, so the current docked panel
            // becomes null and listeners get null.
            if (pTab != m_pCurrentDockedViewPanel)
            {
                m_pCurrentDockedViewPanel = pTab;
                raise_CurrentDockedViewPanelChanged(pTab);
            }

            // This pairs with BeginUpdate in OnSelectedTabChanging_. Every tab change is expected
            // to raise Changing before Changed, or the tracker's update calls fall out of balance.
            ActivePanelTracker.Instance.EndUpdate();
        }

        protected virtual void OnSelectedTabChanged_(TabControlTarget pSelectedTab)
        {

        }

        // Handles registering all ViewWindows HWND into the export static map.
        //   This is done as a method so the map can be private.
        protected override void OnHandleCreated(EventArgs e)
        {
            try
            {
                IntPtr hwnd = this.Handle;
                // Dictionary.Add throws if the handle is already a key. The catch swallows that,
                // so the existing entry stays and base.OnHandleCreated below still runs.
                m_viewWindowHwnds.Add(hwnd, true);
            }
            catch (Exception)
            {
                // Just ignore errors here, it was already created, just didn't know about it.
            }
            // Don't forget that this is an override.
            base.OnHandleCreated(e);
        }

        // Remove the HWND from the static export map.
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Remove the handle from the allocated handles
            IntPtr hwnd = this.Handle;
            // Dictionary.Remove returns false rather than throwing when the handle was never
            // registered or was already removed.
            m_viewWindowHwnds.Remove(hwnd);
            // Don't forget it's an override
            base.OnHandleDestroyed(e);
        }

        // Construction
        void Construct_()
        {
            DragEnter += OnDragEnter_;
            DragDrop += OnDragDrop_;

            // Any full screen view panel is brought back when the view becomes visible.
            VisibleChanged += OnVisibleChanged_;

            // Set the Renderer, in this case it's CustomToolStripRenderer
            ToolStripManager.Renderer = new CustomToolStripRenderer(new FlatColorTable());

            // ToolStripManager settings are process-wide, so every tool strip in the application
            // gets this renderer and loses visual styles.
            ToolStripManager.VisualStylesEnabled = false;
            m_components = new System.ComponentModel.Container();
            // Layout is suspended while children are added. ResumeLayout(false) resumes it without
            // forcing an immediate layout pass.
            SuspendLayout();

            m_pTabControl = new TabControl();
            m_pTabControl.Dock = DockStyle.Fill;
            // We have to use this to stop flickering of the viewpanels
            m_pTabControl.MinimumSize = new Size(GuiConstants.ViewPanelMinWidth, GuiConstants.ViewPanelMinHeight);

            // Root toolstrip panel
            m_pToolStripPanelTop = new ToolStripPanel();
            m_pToolStripPanelTop.Dock = DockStyle.Top;
            m_pToolStripPanelTop.Padding = new Padding(0);
            m_pToolStripPanelTop.Margin = new Padding(0);
            m_pToolStripPanelTop.RenderMode = ToolStripRenderMode.ManagerRenderMode;

            // Put all the view controls together.
            m_pFillPanel.Controls.Add(m_pTabControl);
            m_pLeftPanel.Width = GuiConstants.ViewWindowSideDockWidth;
            // The right and top dock panels are collapsed to zero, and the left panel gets a fixed
            // width.
            m_pRightPanel.Width = 0;
            m_pBottomPanel.Height = m_pBottomPanel.MinimumSize.Height;
            m_pTopPanel.Height = 0;

            // Add the ToolStrip Panels to the form
            Controls.Add(m_pToolStripPanelTop);

            CreateComponents_();

            m_pMenu = CreateMenu_();
            if (m_pMenu != null)
            {
                m_pMenu.Dock = DockStyle.Top;
                Controls.Add(m_pMenu);
            }

            m_pToolbar = CreateToolbar_();
            if (m_pToolbar != null)
            {
                // Join this to a row in our ToolStripPanel
                m_pToolStripPanelTop.Join(m_pToolbar, 0);
            }

            m_pTabControl.TabsChanged += OnTabsChanged_;
            m_pTabControl.SelectedTabChanging += OnSelectedTabChanging_;
            m_pTabControl.SelectedTabChanged += OnSelectedTabChanged_;

            m_pCycleTimer = new Timer();
            m_pCycleTimer.Tick += OnCycleTick_;

            m_cycleViewPanelsState = false;

            m_pCurrentFullScreenViewPanel = null;
            m_pCurrentDockedViewPanel = null;

            ClientSize = new Size(1024, 768);
            Padding = new Padding(0);

            ResumeLayout(false);
        }

        // Event Handlers
        void OnVisibleChanged_(object? sender, EventArgs e)
        {
            bool visible = true;
            // Only becoming visible leaves full screen; hiding does nothing.
            if (Visible == visible)
            {
                // The field is copied to a local because LeaveFullScreen may clear it through
                // RemoveFullScreenViewPanel.
                ViewPanel? pTempFullScreenViewPanel = m_pCurrentFullScreenViewPanel;
                if (pTempFullScreenViewPanel != null)
                {
                    pTempFullScreenViewPanel.LeaveFullScreen();
                }
            }
        }

        void OnCycleTick_(object? sender, EventArgs e)
        {
            // Cycling always steps forward and only lands on ViewPanels, whether or not the window
            // is full screen.
            SelectAdjacentPanel_(typeof(ViewPanel), true);

            // Update the interval in case the user changed the dwell time
            uint cycleDwellTimeInMS = CycleDwellTime_ * 1000;

            // The interval is reassigned only when the dwell time has changed. The new value takes
            // effect from the next tick.
            if ((uint)m_pCycleTimer.Interval != cycleDwellTimeInMS)
            {
                m_pCycleTimer.Interval = (int)cycleDwellTimeInMS;
            }
        }

        void OnTabsChanged_(object? sender, EventArgs e)
        {
            raise_TabsChange();

            // Always keep at least one open view
            var viewCount = GetDockedViewPanelList();

            // This runs after TabsChange is raised, so listeners may briefly see a window with no
            // ViewPanel before a new one is added.
            if (viewCount.Count == 0)
            {
                CreateNewViewPanel();
            }
        }

        void OnSelectedTabChanging_()
        {
            ActivePanelTracker.Instance.BeginUpdate();
        }

        // Select adjacent panel that matches specified type, if it exists
        void SelectAdjacentPanel_(Type pType, bool bNext)
        {
            // If in full-screen mode, only ViewPanels can be selected.
            // Otherwise, the currently active tab may be selected.
            if (FullScreenMode == false)
            {
                // When docked, cycling happens only if the selected tab matches pType. For a
                // ViewPanel request while a non-ViewPanel tab is selected, nothing moves.
                if (pType.IsInstanceOfType(m_pTabControl.SelectedTab))
                {
                    m_pTabControl.CycleTabs(pType, bNext); // no need to notify other view windows -
                                                           // this would be wasteful since this method only applies to a
                                                           // view window that is not in full screen mode, which is by
                                                           // definition the view window that already has the selected tab
                }
            }
            else
            {
                Control? pTarget = m_pTabControl.CycleTabs(pType, bNext);

                if (pTarget != null)
                {
                    ViewPanel? pViewPanel = pTarget as ViewPanel;
                    if (pViewPanel != null)
                    {
                        // FullScreenMode is true in this branch, so the current full-screen panel
                        // is non-null. Its form is handed over to the next panel rather than a new
                        // one being created.
                        Form pForm = m_pCurrentFullScreenViewPanel.LeaveFullScreenAndHijackForm();

                        pViewPanel.GoFullScreen(pForm); // no need to notify other view windows this
                                                        //   would be called again due to a change in the
                        // view window's selected tab (as evidenced by the CurrentViewPanelChanged event)
                        pViewPanel.Active = true;

                        // The docked pointer follows the full-screen panel, so leaving full screen
                        // returns to the panel last cycled to.
                        m_pCurrentDockedViewPanel = pViewPanel;

                        raise_CurrentDockedViewPanelChanged(pViewPanel);
                    }
                }
            }
        }

        /// <summary>
        /// Both branches pass the flag straight through to the base.
        /// </summary>
        protected override void Dispose(bool bClosing)
        {
            if (bClosing)
            {
                // Clean up any resources being used.
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }


        }
    }
}
