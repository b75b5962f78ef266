/*
 * Extends ControlSetSetupPage to manage users, groups and Active Directory groups, showing only an
 * OK button. Construct_ creates three string holders whose change events are routed to handlers;
 * the domain holder's handler refreshes the credential label and re-lays out the Active Directory
 * tab. Each remove button disables its related buttons only after the list confirms a removal.
 * Teardown closes the view and disposes the holders, nulling each one so a repeated call skips it.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.Client.Controls;
using GuiClr.Client.ViewControls;
using Button = System.Windows.Forms.Button;
using TabControl = System.Windows.Forms.TabControl;


namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// The setup page for user administration.
    /// </summary>
    internal partial class UserAdminSetupPage : ControlSetSetupPage
    {
        #region Construction

        /// <summary>
        /// bClear becomes true only after Construct_ completes, so a throw during construction
        /// disposes the base before the exception leaves the constructor.
        /// </summary>
        public UserAdminSetupPage()
            : base(true)
        {
            bool bClear = false;
            try
            {
                m_pCredUserName = null;
                m_pCredPassword = null;

                SetupButtons = SetupButton_t.ok;

                Construct_();

                bClear = true;
            }
            finally
            {
                if (!bClear)
                {
                    base.Dispose(true);
                }
            }
        }

        #endregion Construction

        #region Public Methods

        public static Image GetImage()
        {
            return ResourceLoader.GetBitmap("UserAdmin");
        }

        #endregion Public Methods

        #region IDisposable

        /// <summary>
        /// Both paths run Destruct_ before the base dispose, and the finally ensures the base is
        /// disposed even if Destruct_ throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            if (b)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                Destruct_();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        #endregion IDisposable

        #region Private Methods

        /// <summary>
        /// Each holder is subscribed as soon as it is created, and Destruct_ disposes all three.
        /// </summary>
        private void Construct_()
        {
            m_pDomainInfoHolder = new StringInfoItemHolder();
            m_pDomainInfoHolder.ItemChanged += new VoidHandler(OnDomainInfoHandlerChange_);

            m_pUsernameInfoHolder = new StringInfoItemHolder();
            m_pUsernameInfoHolder.ItemChanged += new VoidHandler(OnUsernameInfoHandlerChange_);

            m_pPasswordInfoHolder = new StringInfoItemHolder();
            m_pPasswordInfoHolder.ItemChanged += new VoidHandler(OnPasswordInfoHandlerChange_);
        }

        /// <summary>
        /// The view is closed before the holders are disposed. The null checks and the nulling make
        /// a repeated call skip any holder already disposed.
        /// </summary>
        private void Destruct_()
        {
            CloseCSView_();
            if (m_pDomainInfoHolder != null)
            {
                m_pDomainInfoHolder.Dispose();
                m_pDomainInfoHolder = null;
            }
            if (m_pUsernameInfoHolder != null)
            {
                m_pUsernameInfoHolder.Dispose();
                m_pUsernameInfoHolder = null;
            }
            if (m_pPasswordInfoHolder != null)
            {
                m_pPasswordInfoHolder.Dispose();
                m_pPasswordInfoHolder = null;
            }
        }

        /// <summary>
        /// Both buttons are disabled only when the list reports that a user was removed; a failed
        /// removal leaves them as they were.
        /// </summary>
        private void OnUserRemoveButtonClick_(object sender, EventArgs e)
        {
            if (m_pUserList.RemoveSelectedUser())
            {
                m_pUserRemoveButton.Enabled = false;
                m_pUserEditButton.Enabled = false;
            }
        }

        private void OnGroupRemoveButtonClick_(object sender, EventArgs e)
        {
            if (m_pGroupList.RemoveSelectedGroup())
            {
                m_pGroupRemoveButton.Enabled = false;
                m_pGroupEditButton.Enabled = false;
            }
        }

        /// <summary>
        /// Only the remove button is disabled, because the Active Directory list is paired with add
        /// and remove buttons but no edit button.
        /// </summary>
        private void OnADGroupDeleteButtonClick_(object sender, EventArgs e)
        {
            if (m_pADGroupList.RemoveSelectedGroup())
            {
                m_pADRemoveButton.Enabled = false;
            }
        }

        private void OnDomainInfoHandlerChange_()
        {
            this.SetUserCredLabel_();
            DoActiveDirectoryLayout_();
        }

        /// <summary>
        /// Order matters: the value label is resized to at most c_maxStringControlWidth before it
        /// is placed beside its caption. The change-user button is placed below the value label
        /// afterwards, so its position reflects the label's new size.
        /// </summary>
        private void DoActiveDirectoryLayout_()
        {
            GuiClr.Layout.PositionIn(m_pADDomainUserLabel, m_pADPage);
            m_pADDomainUserValueLabel.ResizeToMaxWidth(c_maxStringControlWidth);
            GuiClr.Layout.PositionBeside(m_pADDomainUserValueLabel, m_pADDomainUserLabel);
            GuiClr.Layout.PositionBelow(m_pADChangeUserButton, m_pADDomainUserValueLabel);
        }

        #endregion Private Methods

        #region Private Members
        private TabControl m_pTabControl;
        private TabPage m_pUserPage;
        private TabPage m_pGroupPage;
        private TabPage m_pADPage;
        private UserListView m_pUserList;
        private Button m_pUserAddButton;
        private Button m_pUserRemoveButton;
        private Button m_pUserEditButton;
        private Button m_pMapWindowsUsersButton;
        private GroupListView m_pGroupList;
        private Button m_pGroupAddButton;
        private Button m_pGroupRemoveButton;
        private Button m_pGroupEditButton;
        private GuiClr.Base.Controls.Label m_pADDomainUserLabel;
        private GuiClr.Base.Controls.Label m_pADDomainUserValueLabel;
        private GuiClr.Base.Controls.Label m_pADGroupListLabel;
        private Button m_pADChangeUserButton;
        private Button m_pADAddButton;
        private Button m_pADRemoveButton;
        private GroupListView m_pADGroupList;

        /// <summary>
        /// Hold the domain, user name and password strings; each holder's ItemChanged goes to its
        /// own handler.
        /// </summary>
        private StringInfoItemHolder m_pDomainInfoHolder;
        private StringInfoItemHolder m_pUsernameInfoHolder;
        private StringInfoItemHolder m_pPasswordInfoHolder;
        private UserMgmtVC m_pUserMgmtVC;

        private String m_pCredUserName;
        private String m_pCredPassword;
        #endregion Private Members
    }
} // namespace GuiClr.Client.SetupWindows
