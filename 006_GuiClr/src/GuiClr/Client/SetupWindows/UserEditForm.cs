/*
 * A dialog for editing one user: general details, password and idle-timeout settings, and group
 * membership with effective permissions and devices. Any value change enables Apply. Apply and OK
 * both call Save_; on success Apply disables itself and OK closes with DialogResult.OK. SortGroup
 * is a static comparison that orders group list items by capability and then by name. Disposal
 * runs Destruct_, then the base, then frees the native handle, each step in a finally of the one
 * before.
 */
namespace GuiClr.Client.SetupWindows
{
    using boost;
    using GuiClr;
    using GuiClr.Client.Controls;
    using GuiClr.Client.SetupWindows;
    using GuiClr.Client.ViewControls;
    using GuiClr.ControlTemplates;
    using NativeHandles;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    internal partial class UserEditForm : Form
    {
        private TabControl m_pTabControl;
        private TabPage m_pGeneralPage;
        private TabPage m_pGroupsPage;
        private GroupBox m_pInfoGroupBox;
        private Label m_pNameLabel;
        private Label m_pDomainLabel;
        private Label m_pFirstNameLabel;
        private Label m_pLastNameLabel;
        private Label m_pEmailLabel;
        private TextBox m_pNameTextBox;
        private TextBox m_pDomainTextBox;
        private TextBox m_pFirstNameTextBox;
        private TextBox m_pLastNameTextBox;
        private GuiClr.Base.Controls.CheckBox m_pDisabledCheckBox;
        private TextBox m_pEmailTextBox;
        private GroupBox m_pIdleTimeoutGroupBox;
        private System.Windows.Forms.CheckBox m_pIdleTimeoutEnabled;
        private Label m_pIdleTimeoutLabel;
        private GuiClr.Base.Controls.HourAndMinutePicker m_pIdleTimeout;
        private GroupBox m_pPasswordGroupBox;
        private Label m_pPasswordLabel;
        private Label m_pPassword2Label;
        private TextBox m_pPasswordTextBox;
        private TextBox m_pPassword2TextBox;
        private Button m_pEditPasswordButton;
        private GuiClr.Base.Controls.CheckBox m_pPasswordNoExpire;
        private GuiClr.Base.Controls.CheckBox m_pPasswordExpireNextLogin;
        private Label m_pPasswordExpiryLabel;
        private NumericUpDown m_pPasswordExpiryUpDown;
        private GroupBox m_pGroupsGroupBox;
        private CategoryTreeView2 m_pGroupsTree;
        private GroupBox m_pEffectivePermissionsGroupBox;
        private GroupPermissionsTree m_pEffectivePermissionsTree;
        private GroupBox m_pEffectiveDevicesGroupBox;
        private GuiClr.DeviceTree.DeviceTree m_pEffectiveDevicesTree;
        private Button m_pApplyButton;
        private Button m_pOkButton;
        private Button m_pCancelButton;
        private bool m_bEditPassword;
        private UserMgmtVC m_pVC;
        private readonly UserEditFormHandle m_pNativeImpl;

        private void Destructor_()
        {
            this.Destruct_();
        }

        private void Finalizer_()
        {
            this.Destruct_();
        }

        /// <summary>
        /// Each group gets a rank from the first capability that matches, checked in order:
        /// administrator 1, operator 2, auditor 3, configure 4, otherwise 0. Higher ranks sort
        /// first, so configure groups lead and groups with no global capability come last; equal
        /// ranks fall back to comparing names.
        /// </summary>
        public static unsafe int SortGroup(ListItemKey* pOne, string pOneName, ListItemKey* pTwo, string pTwoName)
        {
            var pGroupOne = NativeModule.GetGroup(pOne);
            // The permission set is read as an int and reinterpreted as uint for the capability
            // checks.
            uint permissionsOne = (uint)(*(int*)NativeModule.GetPermissionSet(pGroupOne));
            var pProductOne = NativeModule.GetProductSpecific(pGroupOne);
            int rankOne = 0;
            if (NativeModule.GetGroupGlobalAdministratorCapability(permissionsOne, pProductOne))
            {
                rankOne = 1;
            }
            else if (NativeModule.GetGroupGlobalOperatorCapability(permissionsOne, pProductOne))
            {
                rankOne = 2;
            }
            else if (NativeModule.GetGroupGlobalAuditorCapability(permissionsOne, pProductOne))
            {
                rankOne = 3;
            }
            else if (NativeModule.GetGroupGlobalConfigureCapability(permissionsOne, pProductOne))
            {
                rankOne = 4;
            }

            var pGroupTwo = NativeModule.GetGroup(pTwo);
            uint permissionsTwo = (uint)(*(int*)NativeModule.GetPermissionSet(pGroupTwo));
            var pProductTwo = NativeModule.GetProductSpecific(pGroupTwo);
            int rankTwo = 0;
            if (NativeModule.GetGroupGlobalAdministratorCapability(permissionsTwo, pProductTwo))
            {
                rankTwo = 1;
            }
            else if (NativeModule.GetGroupGlobalOperatorCapability(permissionsTwo, pProductTwo))
            {
                rankTwo = 2;
            }
            else if (NativeModule.GetGroupGlobalAuditorCapability(permissionsTwo, pProductTwo))
            {
                rankTwo = 3;
            }
            else if (NativeModule.GetGroupGlobalConfigureCapability(permissionsTwo, pProductTwo))
            {
                rankTwo = 4;
            }

            if (rankOne == rankTwo)
            {
                // string.Compare is culture-sensitive and case-sensitive, and a null name sorts
                // before any other.
                return string.Compare(pOneName, pTwoName);
            }
            // Example: administrator (1) against configure (4) returns 1, putting the configure
            // group ahead.
            return (rankOne > rankTwo) ? -1 : 1;
        }

        private void Destruct_()
        {
            // Each box is disposed and its field nulled, so a second Destruct_ call skips it.
            if (this.m_pIdleTimeoutEnabled != null)
            {
                ((IDisposable)this.m_pIdleTimeoutEnabled).Dispose();
            }
            this.m_pIdleTimeoutEnabled = null;
            if (this.m_pPasswordNoExpire != null)
            {
                ((IDisposable)this.m_pPasswordNoExpire).Dispose();
            }
            this.m_pPasswordNoExpire = null;
            if (this.m_pPasswordExpireNextLogin != null)
            {
                ((IDisposable)this.m_pPasswordExpireNextLogin).Dispose();
            }
            this.m_pPasswordExpireNextLogin = null;
        }

        private void OnPasswordNoExpireChanged_()
        {
            // The expiry label and count are greyed out while the no-expire box is checked.
            this.m_pPasswordExpiryLabel.Enabled = !this.m_pPasswordNoExpire.Checked;
            this.m_pPasswordExpiryUpDown.Enabled = !this.m_pPasswordNoExpire.Checked;
        }

        private void OnOkClick_(object sender, EventArgs e)
        {
            if (this.Save_())
            {
                // Setting DialogResult on a modally shown form closes it; a failed save sets
                // nothing, so the dialog stays open for correction.
                base.DialogResult = DialogResult.OK;
            }
        }

        private void OnCancelClick_(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The timeout picker follows the checkbox, and the toggle counts as a change that enables
        /// Apply.
        /// </summary>
        private void OnIdleTimeoutEnableChanged_(object sender, EventArgs e)
        {
            ((Control)this.m_pIdleTimeout).Enabled = this.m_pIdleTimeoutEnabled.Checked;
            this.OnValueChanged_(sender, e);
        }

        private void OnApplyClick_(object sender, EventArgs e)
        {
            if (this.Save_())
            {
                // Apply stays disabled until the next value change re-enables it.
                this.m_pApplyButton.Enabled = false;
            }
        }

        /// <summary>
        /// Parameterless overload for handlers with no sender or arguments; both overloads just
        /// enable Apply.
        /// </summary>
        private void OnValueChanged_()
        {
            this.m_pApplyButton.Enabled = true;
        }

        private void OnValueChanged_(object sender, EventArgs e)
        {
            this.m_pApplyButton.Enabled = true;
        }

        private unsafe UserEditFormNativeImpl* NativeImpl
        {
            get
            {
                return this.m_pNativeImpl.GetRef();
            }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            if (b)
            {
                try
                {
                    this.Destructor_();
                }
                finally
                {
                    // Nested finally blocks make base disposal and freeing the native handle
                    // happen even if an earlier step throws; the finalizer path leaves the handle
                    // alone.
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        ((IDisposable)this.m_pNativeImpl).Dispose();
                    }
                }
            }
            else
            {
                try
                {
                    this.Finalizer_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
