/*
 * Provides the application's main view window, which also owns the collection of secondary view
 * windows. CreateComponents_ builds the docked device tree, timeline, PTZ and date-time panels.
 * Their visibility then follows timeline device changes and the zoom state. Window placement is
 * sized from the working area or clamped across all monitors, and WM_DISPLAYCHANGE is turned into
 * DesktopResolutionChanged. Shutdown hides the window and disposes the panels and secondary
 * windows, and Destruct_ unhooks external events during Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using GuiClr.App;
using GuiClr.DeviceTree;
using GuiClr.Base.Controls;

namespace GuiClr.ViewWindow
{
    public partial class MainWindow : ViewWindow
    {
        /// <summary>
        /// Backing delegate for DesktopResolutionChanged, guarded by locked add and remove
        /// accessors.
        /// </summary>
        EventHandler DesktopResolutionChanged_;
        VoidHandler ProcessAlertsChanged_;

        [DllImport("user32.dll", EntryPoint = "DestroyIcon", CharSet = CharSet.Auto)]
        private static extern bool DestroyIcon(IntPtr handle);

        // Constructor

        public MainWindow()
        {
            // The flags are set before Construct_ runs, so construction already sees them.
            // Shutdown stays disallowed until OnShutdownGui_ sets it.
            m_bAllowShutdown = false;
            m_bShowPopups = true;
            m_bProcessAlerts = true;   // Must default this to true...important.
            bool bSuccess = false;

            try
            {
                Construct_();
                bSuccess = true;
            }
            finally
            {
                if (!bSuccess)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Destruct_ runs in try, so base disposal still happens if unhooking throws.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            try
            {
                Destruct_();
            }
            finally
            {
                base.Dispose(bDisposing);
            }
        }

        protected bool m_bAllowShutdown;
        protected bool m_bShowPopups;
        protected bool m_bProcessAlerts;

        /// <summary>
        /// Holds only the secondary windows; the main window itself is never in it.
        /// </summary>
        protected ViewWindowCollection m_pViewWindows;
        GuiClr.App.StreamGroupVC m_pPlaybackStreamGroupVC;
        GuiClr.App.SystemVC m_pSystemVC;
        GuiClr.DeviceTree.DeviceTree m_pDeviceTree;
        GuiClr.Timeline.TimelinePanel m_pTimeline;
        GuiClr.Timeline.DateTimePanel m_pDateTimePanel;
        DockablePanel m_pPTZParentPanel;
        PTZPanel m_pPTZPanel;

        // View Window Collection
        public ViewWindowCollection ViewWindows
        {
            get
            {
                return m_pViewWindows;
            }
        }

        /// <summary>
        /// Builds a fresh list with the main window first, followed by the secondary windows.
        /// GuiManager relies on this order when scanning for the focused window.
        /// </summary>
        public List<ViewWindow> AllViewWindows
        {
            get
            {
                List<ViewWindow> pList = new List<ViewWindow>();

                pList.Add(this);

                foreach (ViewWindow pViewWindow in m_pViewWindows)
                    pList.Add(pViewWindow);

                return pList;
            }
        }

        /// <summary>
        /// Same order as AllViewWindows, but minimized windows, including this one, are left out.
        /// </summary>
        public List<ViewWindow> VisibleViewWindows
        {
            get
            {
                List<ViewWindow> pList = new List<ViewWindow>();

                if (WindowState != FormWindowState.Minimized)
                    pList.Add(this);
                foreach (ViewWindow pViewWindow in m_pViewWindows)
                {
                    if (pViewWindow.WindowState != FormWindowState.Minimized)
                        pList.Add(pViewWindow);
                }

                return pList;
            }
        }

        public GuiClr.Timeline.TimelinePanel TimelinePanel
        {
            get
            {
                return m_pTimeline;
            }
        }

        public GuiClr.Timeline.DateTimePanel DateTimePanel
        {
            get
            {
                return m_pDateTimePanel;
            }
        }

        public PTZPanel PTZPanel
        {
            get
            {
                return m_pPTZPanel;
            }
        }

        public GuiClr.DeviceTree.DeviceTree DeviceTree
        {
            get
            {
                return m_pDeviceTree;
            }
        }

        /// <summary>
        /// A closing secondary window is removed and disposed. The main window's own closing is
        /// ignored here.
        /// </summary>
        public void OnViewWindowClosing(ViewWindow pViewWindow)
        {
            if (pViewWindow != this)
            {
                ViewWindows.Remove(pViewWindow);
                if (pViewWindow != null)
                    pViewWindow.Dispose();
            }
        }

        /// <summary>
        /// Centres a window at 80% of the working area of the screen that holds this control. For a
        /// 1920x1040 area at (0,0): w=1536 and h=832, mx=192 and my=104, giving bounds
        /// (192,104,1536,832). Nothing is applied while there is no ParentForm.
        /// </summary>
        public virtual void SetInitialPosition()
        {
            int w, mx, h, my;
            Rectangle r;

            Rectangle workingArea = Screen.GetWorkingArea(this);
            r = new Rectangle();

            w = (int)(workingArea.Width * 0.8f);
            h = (int)(workingArea.Height * 0.8f);

            mx = (workingArea.Width - w) / 2;
            r.Width = w;
            r.X = workingArea.Left + mx;

            my = (workingArea.Height - h) / 2;
            r.Height = h;
            r.Y = workingArea.Top + my;

            if (ParentForm != null)
                ParentForm.Bounds = r;
        }

        public event EventHandler DesktopResolutionChanged
        {
            add
            {
                lock (this)
                {
                    DesktopResolutionChanged_ = (EventHandler)Delegate.Combine(DesktopResolutionChanged_, value);
                }
            }
            remove
            {
                lock (this)
                {
                    DesktopResolutionChanged_ = (EventHandler)Delegate.Remove(DesktopResolutionChanged_, value);
                }
            }
        }

        protected void raise_DesktopResolutionChanged(object value0, EventArgs value1)
        {
            EventHandler DesktopResolutionChanged__ = DesktopResolutionChanged_;

            if (DesktopResolutionChanged__ != null)
                DesktopResolutionChanged__(value0, value1);
        }

        /// <summary>
        /// Makes sure that at least one docked view panel exists once the window is shown.
        /// </summary>
        public override void OnShown()
        {
            base.OnShown();
            List<ViewPanel> pList = GetDockedViewPanelList();
            if (pList.Count == 0)
                CreateNewViewPanel();
        }

        public bool ProcessAlerts
        {
            get
            {
                return m_bProcessAlerts;
            }
        }

        /// <summary>
        /// A plain delegate property rather than an event, so assigning it replaces any earlier
        /// handler.
        /// </summary>
        public VoidHandler ProcessAlertsChanged
        {
            get
            {
                return ProcessAlertsChanged_;
            }
            set
            {
                ProcessAlertsChanged_ = value;
            }
        }

        protected virtual ViewWindow CreateViewWindow_()
        {
            return new ViewWindow();
        }

        /// <summary>
        /// Fits bounds to the box spanning every monitor's working area. It first moves them inside
        /// the box, then shrinks what still overflows, then checks real coverage, because the box
        /// can include gaps between monitors of different sizes. Example: screens 1920x1080 at
        /// (0,0) and 1280x720 at (1920,0) give a box bottom of 1080. Bounds (2000,800,600,200) pass
        /// the first two steps but overlap no screen, so they are reset to defaults.
        /// </summary>
        protected Rectangle GetValidBounds_(Rectangle bounds)
        {
            Screen[] pScreens = Screen.AllScreens;
            if (pScreens.Length == 0)
                // Just bail !
                return bounds;
            int i, left = pScreens[0].WorkingArea.Left, top = pScreens[0].WorkingArea.Top, right = pScreens[0].WorkingArea.Right, bottom = pScreens[0].WorkingArea.Bottom;
            for (i = 1; i < pScreens.Length; i++)
            {
                Rectangle r = pScreens[i].WorkingArea;
                if (r.Left < left) left = r.Left;
                if (r.Top < top) top = r.Top;
                if (r.Right > right) right = r.Right;
                if (r.Bottom > bottom) bottom = r.Bottom;
            }

            // Force our bounds into first limits.
            if (bounds.Right > right)
                bounds.X = right - bounds.Width;
            if (bounds.Bottom > bottom)
                bounds.Y = bottom - bounds.Height;
            if (bounds.Left < left)
                bounds.X = left;
            if (bounds.Top < top)
                bounds.Y = top;

            // Second, try to make our bounds fit.
            if (bounds.Right > right)
                bounds.Width = right - bounds.Left;
            if (bounds.Bottom > bottom)
                bounds.Height = bottom - bounds.Top;

            // Third, calculate intersection area - reset to defaults if too little of us is represented.
            UInt64 intersectArea = 0;
            for (i = 0; i < pScreens.Length; i++)
            {
                Rectangle intersect = Rectangle.Intersect(pScreens[i].WorkingArea, bounds);
                intersectArea += (UInt64)(intersect.Width * intersect.Height);
            }
            // Falls back when less than half of the window's area lies on any screen. It then uses
            // 80% of the primary working area, centred there, and also sets this control's Width
            // and Height to that size.
            if ((double)(intersectArea) / (double)(bounds.Width * bounds.Height) < 0.5)
            {
                Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;

                int width = (int)(workingArea.Width * 0.8f);
                int height = (int)(workingArea.Height * 0.8f);

                Width = width;
                Height = height;

                int y = (workingArea.Height - height) / 2;
                int x = (workingArea.Width - width) / 2;

                Rectangle defBounds = new Rectangle(workingArea.Left + x, workingArea.Top + y, width, height);
                bounds = defBounds;
            }

            return bounds;
        }


        protected virtual GuiClr.DeviceTree.DeviceTree CreateDeviceTree_()
        {
            return new GuiClr.DeviceTree.SystemExplorerForm();
        }

        protected virtual DockablePanel CreateDeviceTreePanel_(Control pChildControl)
        {
            return new DockablePanel(pChildControl);
        }

        /// <summary>
        /// The device tree is shown and cannot be hidden. The timeline starts hidden, and the PTZ
        /// panel may be hidden, with closing it handled by OnPtzPanelClose_. Ending with
        /// ShowHideTimeline_ syncs the timeline and date-time panels with whether the timeline
        /// already has devices.
        /// </summary>
        protected override void CreateComponents_()
        {
	        DockablePanel pPanel;

	        // Device Tree
            GuiClr.DeviceTree.DeviceTree pDeviceTree = CreateDeviceTree_();
            m_pDeviceTree = pDeviceTree;
            pDeviceTree.Visible = true;
            m_pDeviceTree.DragItems = true;

            pPanel = CreateDeviceTreePanel_(m_pDeviceTree);
            pPanel.CanHide = false;
            m_pLeftPanel.AddControl(pPanel, 0);
            ShowWindow_(pPanel, true);

            // Timeline
	
            GuiClr.Timeline.TimelinePanel pTimeline = new GuiClr.Timeline.TimelinePanel();
            m_pTimeline = pTimeline;
            pTimeline.Visible = false;
            // From here on, device changes in the timeline control show or hide the timeline and
            // date-time panels together.
            m_pTimeline.GetControl().HasDevicesChanged += OnTimelineDevicesChanged_;
            m_pBottomPanel.AddControl(m_pTimeline);

            PTZPanel pPTZPanel = new PTZPanel();
            m_pPTZPanel = pPTZPanel;
            DockablePanel pPTZParentPanel = new DockablePanel(pPTZPanel);
            m_pPTZParentPanel = pPTZParentPanel;
            pPTZParentPanel.CanHide = true;
            m_pPTZParentPanel.Close += OnPtzPanelClose_;
            m_pLeftPanel.AddControl(m_pPTZParentPanel, 5);

            GuiClr.Timeline.DateTimePanel pDateTimePanel = new GuiClr.Timeline.DateTimePanel();
            m_pDateTimePanel = pDateTimePanel;
            m_pLeftPanel.AddControl(m_pDateTimePanel, 10);

            m_pBottomPanel.OffsetChild = false;

            ShowHideTimeline_();
        }

        /// <summary>
        /// Raises the event before base handling, and the message is still passed on to the base.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_DISPLAYCHANGE = 0x007e;

            switch (m.Msg)
            {
                case WM_DISPLAYCHANGE:
                    raise_DesktopResolutionChanged(this, new EventArgs());
                    break;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Hides the window before disposing its panels. The timeline fields are nulled before
        /// disposal, and the secondary windows are closed before the base shutdown runs.
        /// </summary>
        protected override void OnShutdown_()
        {
            Hide();

            GuiClr.Timeline.TimelinePanel pTimeline = m_pTimeline;
            GuiClr.Timeline.DateTimePanel pDateTimePanel = m_pDateTimePanel;
            m_pTimeline = null;
            m_pDateTimePanel = null;
            if (pTimeline != null) pTimeline.Dispose();
            if (pDateTimePanel != null) pDateTimePanel.Dispose();

            GuiClr.DeviceTree.DeviceTree pDeviceTree = m_pDeviceTree;
            if (pDeviceTree != null) pDeviceTree.Dispose();
            m_pDeviceTree = null;

            ViewWindowCollection pViewWindows = m_pViewWindows;
            if (pViewWindows != null) 
                pViewWindows.Close();

            base.OnShutdown_();
        }

        // Constructor helper methods

        void Destruct_()
        {
            // Unhooks from the state manager, user rights and system objects, then clears the
            // secondary-window collection before disposing it.
            GuiClr.App.GuiManager.Instance.GetStateManager().ZoomStateChanged -= OnZoomStateChanged_;

            UserRightsVC pUserRightsVC = GuiClr.App.GuiManager.Instance.UserRightsVC;
            pUserRightsVC.ServerTimingOut -= OnServerTimingOut_;
            pUserRightsVC.ServerNotTimingOut -= OnServerNotTimingOut_;

            DockablePanel pPTZParentPanel = m_pPTZParentPanel;
            if (pPTZParentPanel != null) pPTZParentPanel.Dispose();
            m_pPTZParentPanel = null;

            m_pSystemVC.ShutdownGui -= OnShutdownGui_;

            ViewWindowCollection pViewWindows = m_pViewWindows;
            if (pViewWindows != null) pViewWindows.Clear();
            pViewWindows = m_pViewWindows;
            if (pViewWindows != null) pViewWindows.Dispose();
            m_pViewWindows = null;
        }

        // Event handlers

        void OnShutdownGui_()
        {
            // The flag is set before Close, so anything that checks m_bAllowShutdown during the
            // close sees it as true.
            m_bAllowShutdown = true;
            Close();
        }

        // Private Methods

        void OnTimelineDevicesChanged_(bool bHasDevices)
        {
            ShowWindow_(m_pTimeline, bHasDevices);
            ShowWindow_(m_pDateTimePanel, bHasDevices);
        }

        void ShowHideTimeline_()
        {
            GuiClr.Timeline.TimelinePanel pTimeline = m_pTimeline;
            // A missing timeline counts as having no devices, so both panels are hidden.
            bool b = pTimeline != null && pTimeline.GetControl().HasDevices;
            ShowWindow_(m_pTimeline, b);
            ShowWindow_(m_pDateTimePanel, b);
        }

        void OnPtzPanelClose_()
        {
            // Closing the PTZ panel while in PTZ zoom returns the zoom to normal. That change
            // reaches UpdatePTZPanelVisible_ through OnZoomStateChanged_, which Destruct_ unhooks
            // from ZoomStateChanged.
            if (GuiClr.App.GuiManager.Instance.GetStateManager().GetZoomState() == ZoomState_t.Zoom_PTZ)
                GuiClr.App.GuiManager.Instance.GetStateManager().SetZoomState(ZoomState_t.Zoom_Normal);
        }

        void OnZoomStateChanged_(ZoomState_t oldZoomState, ZoomState_t newZoomState)
        {
            UpdatePTZPanelVisible_();
        }

        void UpdatePTZPanelVisible_()
        {
            // Reads the current zoom state rather than the handler arguments. The panel is visible
            // only in PTZ zoom.
            bool bVisible = (GuiClr.App.GuiManager.Instance.GetStateManager().GetZoomState() == ZoomState_t.Zoom_PTZ);
            ShowWindow_(m_pPTZParentPanel, bVisible);
        }
    }
}
