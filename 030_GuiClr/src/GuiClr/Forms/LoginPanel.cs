/*
 * Provides a login user control. It has a server combo box, user and password boxes, a
 * use-current-credentials check box, optional close, add-server and language buttons, a spinner
 * for the busy state and a logo drawn in OnPaint. The OK button and the Enter key both call
 * DoLogin_, and EnableControls_ switches between the inputs and the spinner. Authentication events
 * from m_pUserRightsVC add or remove servers and are unhooked in Destruct_. Changing any Show or
 * Allow flag re-runs DoLayout_, and the close button is reported through the Close event.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using GuiClr.App;
using GuiClr.Base.Helpers;

namespace GuiClr.Forms
{
    public partial class LoginPanel : UserControl
    {
        private Label m_pTitleLabel;
        private Label m_pLogInLabel;
        private System.Windows.Forms.ComboBox m_pLogInComboBox;
        private Label m_pUserLabel;
        private TextBox m_pUserTextBox;
        private Label m_pPasswordLabel;
        private TextBox m_pPasswordTextBox;
        private GuiClr.Base.Controls.CheckBox m_pCurrentCredCheckBox;
        private GuiClr.Base.Controls.Button m_pAddServerButton;
        private GuiClr.Base.Controls.Button m_pLanguageButton;
        private GuiClr.Base.Controls.Label m_pNoServerLabel;
        private GuiClr.Base.Controls.Button m_pNoServerAddButton;
        private GuiClr.Base.Controls.Button m_pOkButton;
        private System.Windows.Forms.Button m_pCloseButton;
        private GuiClr.Base.Controls.Spinner m_pSpinner;
        private System.Windows.Forms.Label m_pSpinnerLabel;
        private Bitmap m_pLogoBmp;
        // The number of MessageBoxes that are currently showing.
        private int m_messageBoxesShowing;
        private bool m_bCloseWhenDoneMessageBox;

        private bool m_bShowCloseButton;
        private bool m_bShowAddServerButton;
        private bool m_bShowLanguageButton;
        private bool m_bAllowWindowsAuthentication;

        private readonly NativeBridge.LoginPanelNativeHandle m_pNativeImpl;

        /// <summary>
        /// Returns the OK button, typed so a host form can use it as its AcceptButton.
        /// </summary>
        public IButtonControl AcceptButton
        {
            get
            {
                return m_pOkButton;
            }
        }

        public IButtonControl CancelButton
        {
            get
            {
                return m_pCloseButton;
            }
        }

        public bool ShowCloseButton
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bShowCloseButton;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Lays out again only on an actual change; the three flags below use the same
                // guard.
                if (m_bShowCloseButton != value)
                {
                    m_bShowCloseButton = value;
                    DoLayout_();
                }
            }
        }

        public bool ShowAddServerButton
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bShowAddServerButton;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_bShowAddServerButton != value)
                {
                    m_bShowAddServerButton = value;
                    DoLayout_();
                }
            }
        }

        public bool ShowLanguageButton
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bShowLanguageButton;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_bShowLanguageButton != value)
                {
                    m_bShowLanguageButton = value;
                    DoLayout_();
                }
            }
        }

        public bool AllowWindowsAuthentication
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bAllowWindowsAuthentication;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_bAllowWindowsAuthentication != value)
                {
                    m_bAllowWindowsAuthentication = value;
                    DoLayout_();
                }
            }
        }

        public event VoidHandler Close;

        /// <summary>
        /// Copying the delegate first means a handler removed on another thread between the check
        /// and the call cannot cause a call on null.
        /// </summary>
        protected void raise_Close()
        {
            VoidHandler sysEvent = Close;
            if (sysEvent != null)
            {
                sysEvent();
            }
        }

        protected unsafe void Destruct_()
        {
            // Unsubscribing stops the view controller from calling into a disposed panel; each
            // line must name the same method that was subscribed.
            m_pUserRightsVC.LoginResult -= OnLoginResult_;
            m_pUserRightsVC.ServerRequiresAuthentication -= OnServerRequiresAuthentication_;
            m_pUserRightsVC.ServerDoesntRequireAuthentication -= OnServerDoesntRequireAuthentication_;

            System.Drawing.Bitmap pBitmap;
            ref var r = ref m_pLogoBmp;

            pBitmap = r;
            // Disposes the logo and then nulls the field, so a repeated Destruct_ skips the
            // bitmap.
            if (pBitmap != null)
            {
                ((IDisposable)pBitmap).Dispose();
            }

            m_pLogoBmp = null;
        }

        private unsafe LoginPanelNativeImpl* NativeImpl
        {
            get
            {
                return (m_pNativeImpl.GetRef());
            }
        }

        #region Dispose Pattern
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Managed teardown runs Destruct_, then the base control, then the native handle. Each
            // step sits in a finally, so a throw in one still lets the rest run.
            if (disposing)
            {
                try
                {
                    // NOTE: Release managed resources.
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        // NOTE: For the Base Class.
                        base.Dispose(true);
                    }
                    finally
                    {
                        ((IDisposable)m_pNativeImpl).Dispose();
                    }
                }
            }
            else
            {
                // The finalizer path runs only Destruct_ and the base; the native handle is not
                // touched here.
                try
                {
                    // NOTE: Release unmanaged resources.
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion

        ///////////////////////////////////////////////////
        // MEMBER VARIABLES
        ///////////////////////////////////////////////////
        #region Member Variables

        ///////////////////////////////////////////////////
        // VIEW CONTROLLERS
        ///////////////////////////////////////////////////
        #region View Controllers
        private UserRightsVC m_pUserRightsVC;
        #endregion
        #endregion

        ///////////////////////////////////////////////////
        // INTERNAL CALLBACKS
        ///////////////////////////////////////////////////
        #region Internal Callbacks

        protected void OnCurrentCredChecked_()
        {
            // Checking use-current-credentials disables the typed credentials. EnableControls_
            // applies the same rule, so re-enabling the panel does not turn them back on.
            m_pUserTextBox.Enabled = !m_pCurrentCredCheckBox.Checked;
            m_pPasswordTextBox.Enabled = !m_pCurrentCredCheckBox.Checked;
        }

        protected void OnOkClick_(object sender, EventArgs e)
        {
            DoLogin_();
        }

        protected void OnCloseClick_(object sender, EventArgs e)
        {
            raise_Close();
        }

        /// <summary>
        /// Servers that require authentication are added to the list; those that no longer do are
        /// removed.
        /// </summary>
        protected unsafe void OnServerRequiresAuthentication_(Eagle.Uuid* serverId)
        {
            AddServer(serverId);
        }

        protected unsafe void OnServerDoesntRequireAuthentication_(Eagle.Uuid* uuid)
        {
            RemoveServer(uuid);
        }
        #endregion

        ///////////////////////////////////////////////////
        // DRAWING
        ///////////////////////////////////////////////////
        #region Drawing
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            int drawY;
            int drawRightX;
            int drawMaxX;
            int currY;

            Size size = ClientSize;
            // By default the logo is centred vertically in the whole client area. Example: height
            // 400 and logo height 100 give 150.
            drawY = (size.Height - m_pLogoBmp.Height) / 2;

            if (m_pAddServerButton.Visible || m_pSpinner.Visible)
            {
                // When the add-server button or the spinner shows, the logo is centred in the
                // space above the button. Example: button Top 300 and logo 100 give 100.
                drawY = (m_pAddServerButton.Top - m_pLogoBmp.Height) / 2;
            }

            // Despite its name, currY supplies the horizontal left margin.
            currY = GuiClr.Layout.s_formBufferLarge;
            drawRightX = 0;
            if (m_bShowAddServerButton)
            {
                drawRightX = m_pAddServerButton.Width;
            }
            // The logo is centred horizontally over the wider of itself and the add-server button.
            // Example: logo 120 and button 200 give an offset of 40 plus the margin.
            drawMaxX = Math.Max(m_pLogoBmp.Width, drawRightX);
            e.Graphics.DrawImage(m_pLogoBmp, ((drawMaxX - m_pLogoBmp.Width) / 2) + currY, drawY, m_pLogoBmp.Width, m_pLogoBmp.Height);
        }
        #endregion
        ///////////////////////////////////////////////////
        // INPUT HANDLING
        ///////////////////////////////////////////////////
        #region Input Handling
        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool ProcessTabKey([MarshalAs(UnmanagedType.U1)] bool bForward)
        {
            // Moves focus among selectable tab-stop controls, nested ones included, and wraps from
            // the last to the first.
            return SelectNextControl(ActiveControl, bForward, true, true, true);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // Enter logs in from whichever control has focus; returning true marks the key as
                // handled, so the base does not process it too.
                DoLogin_();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void EnableControls_([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            m_pCurrentCredCheckBox.Enabled = enable;
            m_pLogInLabel.Enabled = enable;
            m_pLogInComboBox.Enabled = enable;
            m_pUserLabel.Enabled = enable;
            // The credential boxes need the panel enabled and current credentials unchecked.
            m_pUserTextBox.Enabled = enable && !m_pCurrentCredCheckBox.Checked;
            m_pPasswordLabel.Enabled = enable;
            m_pPasswordTextBox.Enabled = enable && !m_pCurrentCredCheckBox.Checked;
            // The busy state hides this button and shows the spinner; OnPaint treats either being
            // visible the same way when placing the logo.
            m_pAddServerButton.Visible = enable && m_bShowAddServerButton;
            m_pOkButton.Enabled = enable;
            m_pSpinner.Visible = !enable;
            m_pSpinnerLabel.Visible = !enable;
        }

        private void OnAddServerClick_(object sender, MouseEventArgs e)
        {
            // ShowDialog blocks until the dialog closes. The using disposes it afterwards, because
            // closing a modal form does not dispose it.
            using (ServerAddForm dialog = new ServerAddForm())
            {
                dialog.ShowDialog();
            }
        }

        private void OnLanguageClick_(object sender, EventArgs e)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (LocaleInfo_t info in LocalizationHelper.AvailableLocales)
            {
                // The locale code is passed as the item's Name, so OnLanguageSelected_ can tell
                // which locale was picked.
                var item = new ToolStripMenuItem(info.pName, null, OnLanguageSelected_, info.pCode);
                menu.Items.Add(item);
            }
            // Opens the menu just below the language button's left edge, converted from panel
            // coordinates to screen coordinates.
            var p = new Point(m_pLanguageButton.Left, m_pLanguageButton.Bottom);
            p = this.PointToScreen(p);
            menu.Show(p);
        }
        #endregion
    }
}
