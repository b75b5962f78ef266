using Eagle;
using GuiClr.App;
using System;

namespace GuiClr.ViewWindow
{
    #region Menu

    /// <summary>
    /// Menu entry that opens a new alarm panel in its view window. It is visible only while the
    /// user holds both the UsePtz and SeeAlarms permissions and at least one alarm is held by its
    /// own alarm view.
    /// </summary>
    public class AlarmPanelMenuItem : System.Windows.Forms.ToolStripMenuItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AlarmPanelMenuItem(ViewWindow pViewWindow)
        {
            // The view window is stored before any handler can run, because OnClick reads it.
            m_pClientViewWindow = pViewWindow;
            m_pAlarmVC = new NativeHandles.AlarmViewRef();

            // Permissions
            m_pUserRightsVC = GuiManager.Instance.UserRightsVC;
            // Either permission changing can flip visibility, so the same handler is hooked to
            // both.
            m_pUserRightsVC.PermissionChanged[Permission_t.UsePtz] += OnPermissionsChanged_;
            m_pUserRightsVC.PermissionChanged[Permission_t.SeeAlarms] += OnPermissionsChanged_;

            // Runs the permission check once at construction so m_bSupportsAlarms starts out
            // correct rather than staying at its default of false.
            OnPermissionsChanged_(true);

            // The initial alarm state is read before the alarm events are hooked, so visibility is
            // set once at construction.
            m_bHasAlarms = HasActiveAlarm_;
            UpdateVisible_();

            // Alarm handlers are hooked last, after both flags are set, so UpdateVisible_ never
            // runs on half-set state.
            m_pAlarmVC.op_MemberSelection().AlarmInfoChanged += OnAlarmInfoChanged_;
            m_pAlarmVC.op_MemberSelection().AlarmRemoved += OnAlarmRemoved_;
        }

        /// <summary>
        /// Destructors
        /// </summary>
        protected void Destruct_()
        {
            // Permissions
            m_pUserRightsVC.PermissionChanged[Permission_t.UsePtz] -= OnPermissionsChanged_;
            m_pUserRightsVC.PermissionChanged[Permission_t.SeeAlarms] -= OnPermissionsChanged_;

            m_pAlarmVC.op_MemberSelection().AlarmInfoChanged -= OnAlarmInfoChanged_;
            m_pAlarmVC.op_MemberSelection().AlarmRemoved -= OnAlarmRemoved_;
        }

        /// <summary>
        /// Show only if permissions
        /// </summary>
        /// <param name="e">unused</param>
        protected void OnPermissionsChanged_(bool e)
        {
            // Despite its name this flag needs both permissions; losing either one hides the item.
            bool bCanUsePtz = ((true == m_pUserRightsVC.IsAllowed(Permission_t.UsePtz)) &&
                               (true == m_pUserRightsVC.IsAllowed(Permission_t.SeeAlarms)));

            // Visibility is only recalculated when the combined permission result actually
            // changes.
            if (bCanUsePtz != m_bSupportsAlarms)
            {
                m_bSupportsAlarms = bCanUsePtz;
                UpdateVisible_();
            }
        }

        /// <summary>
        /// Update our visibility
        /// </summary>
        protected void UpdateVisible_()
        {
            // The item shows only when both conditions hold; either flag being false hides it.
            Visible = (m_bSupportsAlarms && m_bHasAlarms);
        }

        /// <summary>
        /// On click event handler
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            ViewWindow pViewWindow = m_pClientViewWindow;

            if (pViewWindow != null)
            {
                pViewWindow.CreateNewAlarmPanel();
            }

            base.OnClick(e);
        }

        /// <summary>
        /// This handler can only turn the flag on. Turning it off is left to OnAlarmRemoved_.
        /// </summary>
        protected void OnAlarmInfoChanged_(Eagle.Uuid alarmDef, boost.AlarmInfo e)
        {
            // Once alarms are known, further info changes are ignored, which saves a count query
            // per event.
            if (!m_bHasAlarms)
            {
                if (HasActiveAlarm_)
                {
                    m_bHasAlarms = true;
                    UpdateVisible_();
                }
            }
        }

        /// <summary>
        /// After a removal the count is read again, because other alarms may still be active.
        /// </summary>
        protected void OnAlarmRemoved_(Eagle.Uuid alarmDef, Eagle.Uuid alarmHandleUuid)
        {
            bool bHasActiveAlarm = HasActiveAlarm_;

            if (bHasActiveAlarm != m_bHasAlarms)
            {
                m_bHasAlarms = bHasActiveAlarm;
                UpdateVisible_();
            }
        }

        private bool HasActiveAlarm_
        {
            get
            {
                // Any count above zero counts as an active alarm.
                if (m_pAlarmVC.GetCount() > 0)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Dispose(bool disposing); executes in two distinct scenarios.
        /// 
        /// 1) If disposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources
        /// can be disposed.
        /// 
        /// 2) If disposing equals false, the method has been called by the
        /// runtime from inside the finalizer and you should not reference
        /// other objects. Only unmanaged resources can be disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Handlers are unhooked before the base dispose, and m_pAlarmVC is released
                    // last, so no alarm event reaches a disposed item.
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
                        // The alarm view is disposed only on the explicit path. The finalizer path
                        // leaves m_pAlarmVC alone.
                        m_pAlarmVC.Dispose();
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region Data members

        /// <summary>
        /// Gui and Eagle Clients
        /// (We hold a copy to our "parent" so we can communicate)
        /// </summary>
        ViewWindow m_pClientViewWindow = null;

        /// <summary>
        /// GUIGET01006: User Permissions
        /// </summary>
        GuiClr.App.UserRightsVC m_pUserRightsVC = null;

        readonly private NativeHandles.AlarmViewRef m_pAlarmVC = null;

        /// <summary>
        /// True if we currently have alarms
        /// </summary>
        bool m_bHasAlarms = false;

        /// <summary>
        /// True if we don't lack permissions
        /// </summary>
        bool m_bSupportsAlarms = false;
        #endregion
    }

    // AlarmPanelMenuItem

    #endregion //Menu

    #region Button

    public class AlarmPanelButton : System.Windows.Forms.ToolStripButton
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AlarmPanelButton(ViewWindow pViewWindow)
        {
            // Toolbar twin of AlarmPanelMenuItem with the same rules: the button shows only when
            // both permissions are held and an alarm is active.
            m_pClientViewWindow = pViewWindow;
            m_pAlarmVC = new NativeHandles.AlarmViewRef();

            // Permissions
            m_pUserRightsVC = GuiManager.Instance.UserRightsVC;
            m_pUserRightsVC.PermissionChanged[Permission_t.UsePtz] += OnPermissionsChanged_;
            m_pUserRightsVC.PermissionChanged[Permission_t.SeeAlarms] += OnPermissionsChanged_;

            OnPermissionsChanged_(true);

            // The initial alarm state is read before the alarm events are hooked.
            m_bHasAlarms = HasActiveAlarm_;
            UpdateVisible_();

            m_pAlarmVC.op_MemberSelection().AlarmInfoChanged += OnAlarmInfoChanged_;
            m_pAlarmVC.op_MemberSelection().AlarmRemoved += OnAlarmRemoved_;
        }

        /// <summary>
        /// Destructors
        /// </summary>
        protected void Destruct_()
        {
            // Permissions
            m_pUserRightsVC.PermissionChanged[Permission_t.UsePtz] -= OnPermissionsChanged_;
            m_pUserRightsVC.PermissionChanged[Permission_t.SeeAlarms] -= OnPermissionsChanged_;

            m_pAlarmVC.op_MemberSelection().AlarmInfoChanged -= OnAlarmInfoChanged_;
            m_pAlarmVC.op_MemberSelection().AlarmRemoved -= OnAlarmRemoved_;
        }

        /// <summary>
        /// Show only if permissions
        /// </summary>
        /// <param name="e">unused</param>
        protected void OnPermissionsChanged_(bool e)
        {
            // Both UsePtz and SeeAlarms are required, as in the menu item.
            bool bCanUsePtz = ((true == m_pUserRightsVC.IsAllowed(Permission_t.UsePtz)) &&
                               (true == m_pUserRightsVC.IsAllowed(Permission_t.SeeAlarms)));

            if (bCanUsePtz != m_bSupportsAlarms)
            {
                m_bSupportsAlarms = bCanUsePtz;
                UpdateVisible_();
            }
        }

        /// <summary>
        /// Update our visibility
        /// </summary>
        protected void UpdateVisible_()
        {
            Visible = (m_bSupportsAlarms && m_bHasAlarms);
        }

        /// <summary>
        /// On click event handler
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            ViewWindow pViewWindow = m_pClientViewWindow;

            if (pViewWindow != null)
            {
                pViewWindow.CreateNewAlarmPanel();
            }

            base.OnClick(e);
        }

        protected void OnAlarmInfoChanged_(Eagle.Uuid alarmDef, boost.AlarmInfo e)
        {
            // This handler only raises the flag; clearing it is done in OnAlarmRemoved_.
            if (!m_bHasAlarms)
            {
                if (HasActiveAlarm_)
                {
                    m_bHasAlarms = true;
                    UpdateVisible_();
                }
            }
        }

        protected void OnAlarmRemoved_(Eagle.Uuid alarmDef, Eagle.Uuid alarmHandleUuid)
        {
            // The count is re-read after a removal because other alarms may remain.
            bool bHasActiveAlarm = HasActiveAlarm_;

            if (bHasActiveAlarm != m_bHasAlarms)
            {
                m_bHasAlarms = bHasActiveAlarm;
                UpdateVisible_();
            }

        }

        private bool HasActiveAlarm_
        {
            get
            {
                if (m_pAlarmVC.GetCount() > 0)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Dispose(bool disposing); executes in two distinct scenarios.
        /// 
        /// 1) If disposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources
        /// can be disposed.
        /// 
        /// 2) If disposing equals false, the method has been called by the
        /// runtime from inside the finalizer and you should not reference
        /// other objects. Only unmanaged resources can be disposed.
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
                        // m_pAlarmVC is disposed last, after handlers are unhooked and the base is
                        // disposed.
                        m_pAlarmVC.Dispose();
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region Data members

        /// <summary>
        /// Gui and Eagle Clients
        /// (We hold a copy to our "parent" so we can communicate)
        /// </summary>
        ViewWindow m_pClientViewWindow = null;

        /// <summary>
        /// GUIGET01006: User Permissions
        /// </summary>
        GuiClr.App.UserRightsVC m_pUserRightsVC = null;

        readonly private NativeHandles.AlarmViewRef m_pAlarmVC = null;

        /// <summary>
        /// True if we currently have alarms
        /// </summary>
        bool m_bHasAlarms = false;

        /// <summary>
        /// True if we don't lack permissions
        /// </summary>
        bool m_bSupportsAlarms = false;
        #endregion
    }

    // AlarmPanelButton

    #endregion // Button

    #region Menu

    public class ShowAlarmPanelMenuCommand : AlarmPanelMenuItem
    {
        /// <summary>
        /// Thin subclass that only passes the view window to AlarmPanelMenuItem.
        /// </summary>
        public ShowAlarmPanelMenuCommand(ViewWindow pViewWindow)
            : base(pViewWindow)
        {
        }
    }

    #endregion // Menu

    #region Button

    public class ShowAlarmPanelButtonCommand : AlarmPanelButton
    {
        public ShowAlarmPanelButtonCommand(ViewWindow pViewWindow)
            : base(pViewWindow)
        {
        }
    }

    #endregion // Button
}
