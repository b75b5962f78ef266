/*
 * Implements full-screen mode and the toolbar commands used around it. FullScreenForm is a
 * borderless, maximized black form that holds the view panels. A 200 ms timer reads the mouse
 * position and picks one of three toolbar states, and DoLayout_ applies that state to the toolbar
 * and a separate ToolbarTab. Escape, F11, the window's X button and the end-full-screen commands
 * all go through End, which asks the first ViewPanel child to leave full screen. Each command
 * comes as a Base class that holds the behaviour and a Command subclass that only forwards its
 * constructor. Most Dispose overrides call Destruct_ to unhook event handlers before base
 * disposal.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime;
using System.Runtime.InteropServices;
using Eagle;

namespace GuiClr.ViewWindow
{
    //! This is the class that contains the view panels when we switch into full screen mode.
    public class FullScreenForm : Form
    {
        /// <summary>
        /// Win32 key-down message id. ProcessCmdKey compares m.Msg against it, so only the press of
        /// Escape or F11 ends full screen, not the key release.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;

        /// <summary>
        /// Runs on every timer tick. Over the toolbar or the tab gives visible. No movement since
        /// the last tick, and the last movement older than
        /// Globals.FullScreenHideToolbarHideTimeout, gives hidden. Anything else gives peeking.
        /// Example: the mouse rests away from the toolbar and ticks keep arriving 200 ms apart;
        /// once now minus m_lastChangeTime passes the timeout, the state becomes hidden. The next
        /// movement resets the clock and the state returns to peeking.
        /// </summary>
        protected void OnTimerTick_(object sender, EventArgs e)
        {
            //! Figure out if we want to change our state
            ToolbarState_t newToolbarState;
            // Control.MousePosition is in screen coordinates, so each rectangle it is tested
            // against must be in screen coordinates as well.
            Point point = Control.MousePosition;

            //! Find out where the toolbar lies
            Rectangle toolbarScreenRect = RectangleToScreen(m_pToolbar.Bounds);
            // DoLayout_ places the tab at this form's Location and gives it the same width, so its
            // Bounds are compared with the mouse point directly, without conversion.
            Rectangle tabRect = m_pToolbarTab.Bounds;

            //! Was the mouse moved?
            bool moved = (point != m_lastPoint);

            //! Was the mouse near the toolbar?
            bool toolbarUnderMouse = (m_pToolbar.Visible && toolbarScreenRect.Contains(point));

            //! Was the mouse near the tab?
            bool tabUnderMouse = (m_pToolbarTab.Visible && tabRect.Contains(point));

            //! If the mouse was moved, then remember the time
            DateTime now = DateTime.Now;
            DateTime lastPoint_SetTime = now;
            // Any movement restarts the idle clock, and m_lastPoint becomes the reference for the
            // next tick's comparison.
            if (moved)
            {
                m_lastPoint = point;
                m_lastChangeTime = lastPoint_SetTime;
            }

            //! If the mouse is near the toolbar, it is visible
            if (toolbarUnderMouse || tabUnderMouse)
            {
                // Hovering wins over every other rule, so the toolbar stays open while the pointer
                // is on it, even when the pointer is still.
                newToolbarState = ToolbarState_t.visible;
            }

            //! If we haven't seen the mouse in a while, then we should totally hide it, if we don't already
            else if (!moved && now - m_lastChangeTime > Globals.FullScreenHideToolbarHideTimeout)
            {
                // The !moved test keeps a tick that just moved the mouse from hiding the toolbar;
                // that tick has already reset m_lastChangeTime to now anyway.
                newToolbarState = ToolbarState_t.hidden;
            }

            //! Otherwise, we want to show/leave visible the toolbar a bit
            else
            {
                // Covers recent movement elsewhere on screen, and still-but-not-yet-timed-out
                // pointers: only the tab is shown.
                newToolbarState = ToolbarState_t.peeking;
            }

            //! See if our state has changed
            if (newToolbarState != m_toolbarState)
            {
                // Relayout happens only on a state change, so a steady state does not toggle
                // Visible on every 200 ms tick.
                m_toolbarState = newToolbarState;

                DoLayout_();
            }
        }

        /// <summary>
        /// base.OnFormClosing runs first so FormClosing subscribers see the event. A user close,
        /// such as the X button, is cancelled and turned into End, so view panels leave full screen
        /// through their own path. Any other close reason lets the form close.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            //! If we are closing due to the user clicking the X, then we need to first
            //! detach our child views
            if (e.CloseReason == CloseReason.UserClosing)
            {
                //! Veto the close event
                e.Cancel = true;

                //! Instead, end our full screen mode
                End();
            }
        }

        /// <summary>
        /// Forwards activation to the view window when one is set, so it can restore focus after
        /// docked views move between windows.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            //! Sometimes (when switching full screen child docking views) we lose focus :( Let
            //! the view window fix that
            if (m_pViewWindow != null)
            {
                m_pViewWindow.OnActivated();
            }
        }

        /// <summary>
        /// The tab is created here and the timer is started after it. DoLayout_ dereferences
        /// m_pToolbarTab, so no tick may reach DoLayout_ before this point.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            //! Create the ToolbarTab
            m_pToolbarTab = new ToolbarTab();
            m_pToolbarTab.Owner = this;

            //! Start our UI logic
            m_timer.Enabled = true;
        }

        /// <summary>
        /// User paint, painting only in WM_PAINT and optimized double buffering together reduce
        /// flicker while the toolbar shows and hides. Manual start position with a maximized,
        /// borderless window makes the form cover the screen.
        /// </summary>
        private void Construct_()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            WindowState = FormWindowState.Maximized;

            BackColor = Color.Black;

            //! Get the toolbar
            m_pToolbar = CreateToolStrip_();

            //! Initialize the toolbar
            m_pToolbar.Visible = false;
            // The toolbar starts hidden, which matches m_toolbarState's default value of hidden.
            Controls.Add(m_pToolbar);

            //! Initialize the UI hiding logic
            m_lastPoint.X = 0;
            // m_lastPoint starts at (0,0). If the real mouse is elsewhere, the first tick counts
            // as movement and starts the idle clock from that tick.
            m_lastPoint.Y = 0;
            DateTime dateTime = DateTime.Now;
            m_lastChangeTime = dateTime;
            // 200 ms is the polling period, so hiding and showing react within about one interval
            // of the mouse crossing a boundary or the timeout passing.
            m_timer.Interval = 200;
            // Wiring the handler does not start the timer; OnShown enables it.
            m_timer.Tick += OnTimerTick_;
        }

        /// <summary>
        /// Runs on the disposing path. The timer is unhooked and stopped first, so no tick can
        /// reach the toolbar after it is disposed.
        /// </summary>
        private void Destruct_()
        {
            //! Stop using the UI hiding logic
            m_timer.Tick -= OnTimerTick_;
            m_timer.Enabled = false;

            //! Delete our toolbar
            if (m_pToolbar != null)
            {
                m_pToolbar.Dispose();
            }
            // Clearing the field means DoLayout_ cannot be reached through a live reference to a
            // disposed toolbar.
            m_pToolbar = null;
        }

        /// <summary>
        /// Re-anchors the tab to the form's top-left and full width on every call, then maps the
        /// state: hidden shows neither item, peeking shows only the tab, visible shows only the
        /// toolbar. The toolbar and tab are never shown together.
        /// </summary>
        void DoLayout_()
        {
            m_pToolbarTab.Location = Location;
            m_pToolbarTab.Width = Width;

            //! Take actions based on our current state
            switch (m_toolbarState)
            {
            case ToolbarState_t.hidden:
                m_pToolbar.Visible = false;
                m_pToolbarTab.Visible = false;
                break;

            case ToolbarState_t.peeking:
                m_pToolbar.Visible = false;
                m_pToolbarTab.Visible = true;
                break;

            case ToolbarState_t.visible:
                m_pToolbar.Visible = true;
                m_pToolbarTab.Visible = false;
                break;
            }
        }

        /// <summary>
        /// Only the first ViewPanel found in Controls gets LeaveFullScreen, because the loop breaks
        /// after the first match. With no ViewPanel child nothing happens; since a user close is
        /// cancelled, the form then stays open.
        /// </summary>
        public void End()
        {
            //! Tell the first ViewPanel we want to exit full screen mode
            foreach (Control control in Controls)
            {
                ViewPanel viewPanel = control as ViewPanel;
                if (viewPanel != null)
                {
                    viewPanel.LeaveFullScreen();
                    break;
                }
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool ProcessCmdKey(ref Message m, Keys keys)
        {
            // Only key presses are handled here; every other message takes the base path.
            if (m.Msg == WM_KEYDOWN)
            {
                // Escape and F11 both end full screen. Returning true marks the key as handled, so
                // it does not reach child controls or the base handling.
                if (keys == Keys.Escape || keys == Keys.F11)
                {
                    End();
                    return true;
                }
            }

            return base.ProcessCmdKey(ref m, keys);
        }

        /// <summary>
        /// Factory for the toolbar, called once from Construct_. Overrides can return any
        /// ClickThroughToolStrip; by default it is a FullScreenModeToolbar bound to this form.
        /// </summary>
        protected virtual GuiClr.Base.Controls.ClickThroughToolStrip CreateToolStrip_()
        {
            return new FullScreenModeToolbar(this);
        }

        /// <summary>
        /// Order on the disposing path: Destruct_ unhooks the timer and disposes the toolbar, then
        /// base disposal runs, and the nested finally disposes the timer even if an earlier step
        /// throws. The finalizer path only calls base.Dispose(false).
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_timer.Dispose();
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Three toolbar display states. hidden is value 0, so it is the starting state of
        /// m_toolbarState.
        /// </summary>
        private enum ToolbarState_t
        {
            hidden,

            peeking,

            visible
        }

        /// <summary>
        /// Current state, changed only in OnTimerTick_ and read by DoLayout_.
        /// </summary>
        private ToolbarState_t m_toolbarState;

        /// <summary>
        /// Child toolbar returned by CreateToolStrip_; owned and disposed by this form in
        /// Destruct_.
        /// </summary>
        private GuiClr.Base.Controls.ClickThroughToolStrip m_pToolbar;

        /// <summary>
        /// Separate window owned by this form, shown in the peeking state and created in OnShown.
        /// </summary>
        private ToolbarTab m_pToolbarTab;

        /// <summary>
        /// Polling timer. It is unhooked and stopped in Destruct_ and disposed last in Dispose.
        /// </summary>
        private readonly Timer m_timer;

        /// <summary>
        /// Mouse position seen on the previous tick, in screen coordinates.
        /// </summary>
        private Point m_lastPoint;

        /// <summary>
        /// Time of the last detected mouse movement. The hide timeout is measured from it.
        /// </summary>
        private DateTime m_lastChangeTime;

        private bool m_bTrackMouse;

        /// <summary>
        /// Used only by OnActivated, and skipped there while null.
        /// </summary>
        private ViewWindow m_pViewWindow;
    }

    //! Customized class for ending full screen mode from the edit menu
    public class EndFullScreenMenuBase : ToolStripMenuItem
    {
        /// <summary>
        /// The form may be null; OnClick checks it before calling End.
        /// </summary>
        public EndFullScreenMenuBase(FullScreenForm pForm)
        {
            m_pForm = pForm;
        }

        /// <summary>
        /// base.OnClick runs first, so Click subscribers run before full screen ends.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            if (m_pForm != null)
            {
                m_pForm.End();
            }
        }

        /// <summary>
        /// Both branches only forward to base.Dispose with the same flag; the try blocks hold no
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private FullScreenForm m_pForm;
    }

    /// <summary>
    /// Adds nothing beyond forwarding the form to the base constructor.
    /// </summary>
    public class EndFullScreenMenuCommand : EndFullScreenMenuBase
    {
        public EndFullScreenMenuCommand(FullScreenForm pForm)
            : base(pForm)
        {
        }
    }

    //! Customized class for ending full screen mode from the tool strip
    public class EndFullScreenButtonBase : ToolStripButton
    {
        /// <summary>
        /// Same pattern as EndFullScreenMenuBase, but as a tool strip button; the form may be null.
        /// </summary>
        public EndFullScreenButtonBase(FullScreenForm pForm)
        {
            m_pForm = pForm;
        }

        /// <summary>
        /// Click subscribers run before End, which acts only when a form was given.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            //! We want to end full screen mode
            if (m_pForm != null)
            {
                m_pForm.End();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private FullScreenForm m_pForm;
    }

    public class EndFullScreenButtonCommand : EndFullScreenButtonBase
    {
        public EndFullScreenButtonCommand(FullScreenForm pForm)
            : base(pForm)
        {
        }
    }

    //! Customized class for program exit from the file menu
    public class ExitProgramMenuBase : ToolStripMenuItem
    {
        /// <summary>
        /// Looks up the main window at click time rather than storing it, and does nothing when
        /// GuiManager has none.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            MainWindow mainWindow = GuiManager.Instance.MainWindow;
            if (mainWindow != null)
            {
                //! Close the main window, which will cause the program to exit
                mainWindow.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// Parameterless, forwarding to the base constructor.
    /// </summary>
    public class ExitProgramMenuCommand : ExitProgramMenuBase
    {
        public ExitProgramMenuCommand()
            : base()
        {
        }
    }

    //! Customized class for program exit from the tool strip
    public class ExitProgramButtonBase : ToolStripButton
    {
        /// <summary>
        /// Same lookup as the menu version: the main window is fetched on each click and skipped
        /// when null.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            MainWindow mainWindow = GuiManager.Instance.MainWindow;
            if (mainWindow != null)
            {
                //! Close the main window, which will cause the program to exit
                mainWindow.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    public class ExitProgramButtonCommand : ExitProgramButtonBase
    {
        public ExitProgramButtonCommand()
            : base()
        {
        }
    }

    //! Customized class for opening the login form
    public class LogInMenuBase : ToolStripMenuItem
    {
        private void Destruct_()
        {
        }

        /// <summary>
        /// Unlike the end and exit commands, base.OnClick runs last here, so Click subscribers run
        /// after the login form is shown and the server query has started.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            //! Start the LoginForm if it isn't already
            GuiClr.App.SingletonMainWindowChildForm<GuiClr.Forms.LoginForm>.ShowInstance();

            //! This needs to be done from here (rather than when connecting to servers) so that
            //! the LoginForm will be in the correct position
            m_pUserRightsVC.QueryAllUnauthenticatedServers();

            base.OnClick(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private GuiClr.App.UserRightsVC m_pUserRightsVC;
    }

    public class LogInMenuCommand : LogInMenuBase
    {
        public LogInMenuCommand()
        {
        }
    }

    //! Customized class for opening the login form from the toolstrip
    public class LogInButtonBase : ToolStripButton
    {
        private void Destruct_()
        {
        }

        /// <summary>
        /// Same order as LogInMenuBase.OnClick: show the form, query servers, then raise Click.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            //! Start the LoginForm if it isn't already
            GuiClr.App.SingletonMainWindowChildForm<GuiClr.Forms.LoginForm>.ShowInstance();

            //! This needs to be done from here (rather than when connecting to servers) so that
            //! the LoginForm will be in the correct position
            m_pUserRightsVC.QueryAllUnauthenticatedServers();

            base.OnClick(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private GuiClr.App.UserRightsVC m_pUserRightsVC;
    }

    public class LogInButtonCommand : LogInButtonBase
    {
        public LogInButtonCommand()
        {
        }
    }

    //! Command for logging out
    public class LogOutMenuBase : ToolStripMenuItem
    {
        /// <summary>
        /// Destruct_ runs before base disposal so the rights object stops calling LoggedInChanged_
        /// on an item that is being disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// The item is shown only while logged in.
        /// </summary>
        private void LoggedInChanged_(bool bLoggedIn)
        {
            Visible = bLoggedIn;
        }

        /// <summary>
        /// Removes the handler that LoggedInChanged_ relies on; it must run before base disposal.
        /// </summary>
        private void Destruct_()
        {
            m_pUserRightsVC.LoggedInChanged -= LoggedInChanged_;
        }

        private GuiClr.App.UserRightsVC m_pUserRightsVC;
    }

    public class LogOutMenuCommand : LogOutMenuBase
    {
        public LogOutMenuCommand()
            : base()
        {
        }
    }

    //! Command for logging out
    public class LogOutButtonBase : ToolStripButton
    {
        /// <summary>
        /// Same disposal order as LogOutMenuBase: unhook first, then base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Shows the button only while logged in.
        /// </summary>
        private void LoggedInChanged_(bool bLoggedIn)
        {
            Visible = bLoggedIn;
        }

        private void Destruct_()
        {
            m_pUserRightsVC.LoggedInChanged -= LoggedInChanged_;
        }

        private GuiClr.App.UserRightsVC m_pUserRightsVC;
    }

    public class LogOutButtonCommand : LogOutButtonBase
    {
        public LogOutButtonCommand()
            : base()
        {
        }
    }

    //! Command for saving a tab as a view, different from the tab command in that it can always 
    //! save as a new copy
    public class SaveTabAsMenuBase : ToolStripMenuItem
    {
        /// <summary>
        /// Stores the view window that OnClick and Destruct_ use.
        /// </summary>
        public SaveTabAsMenuBase(ViewWindow pViewWindow)
        {
            m_pViewWindow = pViewWindow;
        }

        /// <summary>
        /// Saves the current docked panel with SaveCustomView(false), where the Save Tab commands
        /// pass true. Nothing happens with no window or no docked panel.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            ViewWindow viewWindow = m_pViewWindow;
            if (viewWindow != null)
            {
                if (viewWindow.CurrentDockedViewPanel != null)
                {
                    viewWindow.CurrentDockedViewPanel.SaveCustomView(false);
                }
            }
        }

        /// <summary>
        /// Unhooks two subscriptions: docked-panel changes on the view window, and the SavedViews
        /// permission entry of the global UserRightsVC. The permission entry is fetched from
        /// GuiManager.Instance at disposal time.
        /// </summary>
        protected void Destruct_()
        {
            m_pViewWindow.CurrentDockedViewPanelChanged -= OnCurrentDockedViewPanelChanged_;
            GuiClr.App.UserRightsVC userRightsVC = GuiManager.Instance.UserRightsVC;
            userRightsVC.PermissionChanged[GuiClr.App.Permission_t.SavedViews_t] -= OnSavedViewsAllowedChanged_;
        }

        /// <summary>
        /// The item is enabled only while a docked panel exists, matching the null check in
        /// OnClick.
        /// </summary>
        protected void OnCurrentDockedViewPanelChanged_(ViewPanel pViewPanel)
        {
            Enabled = (pViewPanel != null);
        }

        /// <summary>
        /// Shown only while the SavedViews permission is granted.
        /// </summary>
        private void OnSavedViewsAllowedChanged_(bool bAllowed)
        {
            Visible = bAllowed;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private ViewWindow m_pViewWindow;
    }

    public class SaveTabAsMenuCommand : SaveTabAsMenuBase
    {
        public SaveTabAsMenuCommand(ViewWindow pViewWindow)
            : base(pViewWindow)
        {
        }
    }

    //! Command for saving a tab as a view from the toolstrip, different from the tab command in 
    //! that it can always save as a new copy
    public class SaveTabAsButtonBase : ToolStripButton
    {
        /// <summary>
        /// Same as SaveTabAsMenuBase, as a tool strip button.
        /// </summary>
        public SaveTabAsButtonBase(ViewWindow pViewWindow)
        {
            m_pViewWindow = pViewWindow;
        }

        /// <summary>
        /// Calls SaveCustomView(false) on the current docked panel, if there is one.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            ViewWindow viewWindow = m_pViewWindow;
            if (viewWindow != null)
            {
                if (viewWindow.CurrentDockedViewPanel != null)
                {
                    viewWindow.CurrentDockedViewPanel.SaveCustomView(false);
                }
            }
        }

        /// <summary>
        /// Unhooks the same two subscriptions as the menu version.
        /// </summary>
        protected void Destruct_()
        {
            m_pViewWindow.CurrentDockedViewPanelChanged -= OnCurrentDockedViewPanelChanged_;
            GuiClr.App.UserRightsVC userRightsVC = GuiManager.Instance.UserRightsVC;
            userRightsVC.PermissionChanged[GuiClr.App.Permission_t.SavedViews_t] -= OnSavedViewsAllowedChanged_;
        }

        protected void OnCurrentDockedViewPanelChanged_(ViewPanel pViewPanel)
        {
            Enabled = (pViewPanel != null);
        }

        private void OnSavedViewsAllowedChanged_(bool bAllowed)
        {
            Visible = bAllowed;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private ViewWindow m_pViewWindow;
    }

    public class SaveTabAsButtonCommand : SaveTabAsButtonBase
    {
        public SaveTabAsButtonCommand(ViewWindow pViewWindow)
            : base(pViewWindow)
        {
        }
    }

    //! Command for saving a Tab as a view
    public class SaveTabMenuBase : ToolStripMenuItem
    {
        public SaveTabMenuBase(ViewWindow pViewWindow)
        {
            m_pViewWindow = pViewWindow;
        }

        /// <summary>
        /// Saves with SaveCustomView(true). The panel is read into viewPanel for the null check,
        /// then read again through CurrentDockedViewPanel for the call.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            ViewWindow viewWindow = m_pViewWindow;
            if (viewWindow != null)
            {
                ViewPanel viewPanel = viewWindow.CurrentDockedViewPanel;
                if (viewPanel != null)
                {
                    viewWindow.CurrentDockedViewPanel.SaveCustomView(true);
                }
            }
        }

        /// <summary>
        /// Only the docked-panel subscription is unhooked; unlike Save Tab As, this command does
        /// not follow the SavedViews permission.
        /// </summary>
        protected void Destruct_()
        {
            m_pViewWindow.CurrentDockedViewPanelChanged -= OnCurrentDockedViewPanelChanged_;
        }

        /// <summary>
        /// Enabled only while a docked panel is present.
        /// </summary>
        protected void OnCurrentDockedViewPanelChanged_(ViewPanel pViewPanel)
        {
            Enabled = (pViewPanel != null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private ViewWindow m_pViewWindow;
    }

    public class SaveTabMenuCommand : SaveTabMenuBase
    {
        public SaveTabMenuCommand(ViewWindow pViewWindow)
            : base(pViewWindow)
        {
        }
    }

    //! Command for saving the top tab as a view from the toolstrip
    public class SaveTabButtonBase : ToolStripButton
    {
        public SaveTabButtonBase(ViewWindow pViewWindow)
        {
            m_pViewWindow = pViewWindow;
        }

        /// <summary>
        /// Same behaviour as SaveTabMenuBase.OnClick, calling SaveCustomView(true).
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            ViewWindow viewWindow = m_pViewWindow;
            if (viewWindow != null)
            {
                ViewPanel viewPanel = viewWindow.CurrentDockedViewPanel;
                if (viewPanel != null)
                {
                    viewWindow.CurrentDockedViewPanel.SaveCustomView(true);
                }
            }
        }

        protected void Destruct_()
        {
            // Unhooks the docked-panel handler before base disposal.
            m_pViewWindow.CurrentDockedViewPanelChanged -= OnCurrentDockedViewPanelChanged_;
        }

        protected void OnCurrentDockedViewPanelChanged_(ViewPanel pViewPanel)
        {
            Enabled = (pViewPanel != null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private ViewWindow m_pViewWindow;
    }

    public class SaveTabButtonCommand : SaveTabButtonBase
    {
        public SaveTabButtonCommand(ViewWindow pViewWindow)
            : base(pViewWindow)
        {
        }
    }

    //! This class handles the menu item for creating a new SearchPanel
    public class SearchMenuBase : ToolStripMenuItem
    {
        public SearchMenuBase(ViewWindow pViewWindow)
        {
            m_pClientViewWindow = pViewWindow;
        }

        //! OVERRIDE
        protected override void OnClick(EventArgs e)
        {
            // The new search panel is created before base.OnClick, so Click subscribers run after
            // it exists.
            ViewWindow viewWindow = m_pClientViewWindow;
            if (viewWindow != null)
            {
                viewWindow.CreateNewSearchPanel();
            }

            base.OnClick(e);
        }

        //! If we are only going to be visible on production servers, then whenever our
        //! server is updated, then reset our state
        protected unsafe void OnUserRightsChanged_(Uuid* serverUuid)
        {
            // The server id is ignored; visibility is recomputed from IsVisible_ whenever any
            // server's rights change.
            UpdateVisible_();
        }

        /// <summary>
        /// Write-only. The state is recomputed only when the value actually changes.
        /// </summary>
        public bool AlwaysShow
        {
            set
            {
                if (m_bAlwaysShow != value)
                {
                    m_bAlwaysShow = value;
                    UpdateVisible_();
                }
            }
        }

        //! This function updates whether we are visible or not based on our production status
        protected void UpdateVisible_()
        {
            // IsVisible_ true gives shown and enabled. IsVisible_ false with AlwaysShow true gives
            // shown but disabled. Both false gives hidden.
            bool bIsVisible = IsVisible_;

            Visible = (bIsVisible || m_bAlwaysShow);
            Enabled = bIsVisible;
        }

        /// <summary>
        /// The rule UpdateVisible_ reads; a derived class may override it.
        /// </summary>
        protected virtual bool IsVisible_
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        /// <summary>
        /// Destruct_ runs first so the rights handler is removed before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        protected unsafe void Destruct_()
        {
            // Removes the subscription that calls OnUserRightsChanged_.
            m_pUserRightsVC.UserRightsChanged -= OnUserRightsChanged_;
        }

        private ViewWindow m_pClientViewWindow;

        private GuiClr.App.UserRightsVC m_pUserRightsVC;

        /// <summary>
        /// Set only through AlwaysShow; keeps the item visible, disabled, when IsVisible_ is false.
        /// </summary>
        private bool m_bAlwaysShow;
    }

    public class SearchMenuCommand : SearchMenuBase
    {
        public SearchMenuCommand(ViewWindow pViewWindow)
            : base(pViewWindow)
        {
        }
    }

    //! This class handles the tool button for creating a new SearchPanel
    public class SearchButtonBase : ToolStripButton
    {
        public SearchButtonBase(ViewWindow pViewWindow)
        {
            m_pClientViewWindow = pViewWindow;
        }

        //! OVERRIDE
        protected override void OnClick(EventArgs e)
        {
            // Same as SearchMenuBase: the panel is created first, then Click is raised.
            ViewWindow viewWindow = m_pClientViewWindow;
            if (viewWindow != null)
            {
                viewWindow.CreateNewSearchPanel();
            }

            base.OnClick(e);
        }

        //! If we are only going to be visible on production servers, then whenever our
        //! server is updated, then reset our state
        protected unsafe void OnUserRightsChanged_(Uuid* serverUuid)
        {
            // Server id ignored; recomputes visibility for any rights change.
            UpdateVisible_();
        }

        public bool AlwaysShow
        {
            set
            {
                if (m_bAlwaysShow != value)
                {
                    m_bAlwaysShow = value;
                    // UpdateVisible_ runs only when the flag changes.
                    UpdateVisible_();
                }
            }
        }

        //! This function updates whether we are visible or not based on our production status
        protected void UpdateVisible_()
        {
            // Same truth table as the menu version: visible if either flag is set, enabled only
            // from IsVisible_.
            bool bIsVisible = IsVisible_;

            Visible = (bIsVisible || m_bAlwaysShow);
            Enabled = bIsVisible;
        }

        protected virtual bool IsVisible_
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Unhooks the rights handler before base disposal.
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        protected unsafe void Destruct_()
        {
            m_pUserRightsVC.UserRightsChanged -= OnUserRightsChanged_;
        }

        private ViewWindow m_pClientViewWindow;

        private GuiClr.App.UserRightsVC m_pUserRightsVC;

        private bool m_bAlwaysShow;
    }

    public class SearchButtonCommand : SearchButtonBase
    {
        public SearchButtonCommand(ViewWindow pViewWindow)
            : base(pViewWindow)
        {
        }
    }

    //! This class handles the menu item for creating a new SearchPanel in LPR mode
    public partial class SearchLprMenuBase : ToolStripMenuItem
    {
        //! OVERRIDE
        protected override void OnClick(EventArgs e)
        {
            // CreateNewSearchPanel may return null. Only a returned panel is switched to the
            // lprQuery mode; base.OnClick runs either way.
            ViewWindow viewWindow = m_pViewWindow;
            if (viewWindow != null)
            {
                GuiClr.Panels.SearchPanel search = viewWindow.CreateNewSearchPanel();
                if (search != null)
                {
                    search.SetMode(GuiClr.Panels.SearchPanel.Mode_t.lprQuery);
                }
            }

            base.OnClick(e);
        }

        /// <summary>
        /// The native view-control handle is disposed last, after base.Dispose, and only on the
        /// disposing path. Destruct_ reaches it first to unhook NewServerList.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        // The nested finally disposes the handle even when base.Dispose throws.
                        m_pClientSystemVC.Dispose();
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Goes through m_pClientSystemVC, so Dispose must call it before disposing that handle, as
        /// it does.
        /// </summary>
        protected unsafe void Destruct_()
        {
            m_pUserRightsVC.UserRightsChanged -= OnUserRightsChanged_;
            m_pClientSystemVC.op_MemberSelection().NewServerList -= OnNewServerList_;
        }

        /// <summary>
        /// The server id is ignored; any rights change triggers UpdateEnabled_.
        /// </summary>
        protected unsafe void OnUserRightsChanged_(Uuid *serverUuid)
        {
            UpdateEnabled_();
        }

        private ViewWindow m_pViewWindow;

        private GuiClr.App.UserRightsVC m_pUserRightsVC;

        /// <summary>
        /// Readonly handle, disposed only on the disposing path.
        /// </summary>
        private readonly NativeHandles.ViewControlHandle m_pClientSystemVC;
    }

    public class SearchLprMenuCommand : SearchLprMenuBase
    {
        public SearchLprMenuCommand(ViewWindow pViewWindow)
            : base(pViewWindow)
        {
        }
    }

    //! This class handles the tool button for creating a new SearchPanel in LPR mode
    public partial class SearchLprButtonBase : ToolStripButton
    {
        //! OVERRIDE
        protected override void OnClick(EventArgs e)
        {
            ViewWindow viewWindow = m_pViewWindow;
            if (viewWindow != null)
            {
                // As in the menu version, the mode is set only on a non-null new panel.
                GuiClr.Panels.SearchPanel search = viewWindow.CreateNewSearchPanel();
                if (search != null)
                {
                    search.SetMode(GuiClr.Panels.SearchPanel.Mode_t.lprQuery);
                }
            }

            base.OnClick(e);
        }

        /// <summary>
        /// Same order as SearchLprMenuBase: unhook, base disposal, then dispose the handle in the
        /// inner finally.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_pClientSystemVC.Dispose();
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        protected unsafe void Destruct_()
        {
            // Must run before m_pClientSystemVC is disposed, because the NewServerList unhook goes
            // through it.
            m_pUserRightsVC.UserRightsChanged -= OnUserRightsChanged_;
            m_pClientSystemVC.op_MemberSelection().NewServerList -= OnNewServerList_;
        }

        protected unsafe void OnUserRightsChanged_(Uuid *serverUuid)
        {
            // Re-evaluates the enabled state for any server's rights change.
            UpdateEnabled_();
        }

        private ViewWindow m_pViewWindow;

        private GuiClr.App.UserRightsVC m_pUserRightsVC;

        private readonly NativeHandles.ViewControlHandle m_pClientSystemVC;
    }

    public class SearchLprButtonCommand : SearchLprButtonBase
    {
        public SearchLprButtonCommand(ViewWindow pViewWindow)
            : base(pViewWindow)
        {
        }
    }
}
