/*
 * Defines a dialog form for editing a web link and the menu items that open it. A static
 * constructor reads the installed Internet Explorer version from the registry once per process to
 * decide whether zooming is offered, and CanZoom exposes that result. Disposal tears down the
 * child controls, then the base form, then each held member in a fixed order. A recursive helper
 * does that last step so that one failing member does not stop the rest. The menu item builds a
 * fresh form on every click and shows it modally.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using GuiClr.Base.Controls;
using GuiClr.App;
using GuiClr.ControlTemplates;
using NativeBridge;

namespace GuiClr.Forms
{
    public class EditWebLinkForm : Form
    {
        private readonly ClientSystemVcHolder m_pClientSystemVC;
        private readonly System.Windows.Forms.Label m_nameLabel;
        private readonly TextBox m_name;
        private readonly System.Windows.Forms.Label m_urlLabel;
        private readonly TextBox m_url;
        private readonly System.Windows.Forms.Label m_zoomLevelLabel;
        private readonly MappedComboBox m_zoomLevel;
        private readonly GuiClr.Base.Controls.Label m_noZoomWarning;
        private readonly GuiClr.Base.Controls.CheckBox m_canEditUrl;
        private readonly System.Windows.Forms.Button m_okButton;
        private readonly System.Windows.Forms.Button m_cancelButton;
        /// <summary>
        /// Set once by the static constructor and read through CanZoom, so every instance shares
        /// the same answer.
        /// </summary>
        private static bool ms_bCanZoom;
        private readonly NativeImplHolder m_pNativeImpl;

        public static bool CanZoom
        {
            get
            {
                return ms_bCanZoom;
            }
        }

        /// <summary>
        /// Zoom is allowed by default and is turned off only when the registry Version value is a
        /// string whose first character is a digit 0 through 6 followed by a dot. For "6.0.2900"
        /// zoom is off. For "7.0" the first digit is above 6, and for "11.0" the second character
        /// is not a dot, so both keep zoom on. A missing key, a missing value, a non-string value
        /// or any exception leaves the default.
        /// </summary>
        static EditWebLinkForm()
        {
            ms_bCanZoom = true;
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Internet Explorer");
                if (key != null)
                {
                    object version = key.GetValue("Version");
                    // The key is closed before the value is examined because only the retrieved
                    // object is needed afterwards.
                    key.Close();
                    if (version != null)
                    {
                        string sVersion = version as string;
                        if (global::Module1.IsNonNullString(ref sVersion) && sVersion.Length >= 2 && sVersion[0] >= '0' && sVersion[0] <= '6' && sVersion[1] == '.')
                        {
                            ms_bCanZoom = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void Destruct_()
        {
            this.Controls.Clear();
        }

        private void OnCancelButtonClick_(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private unsafe EditWebLinkFormNativeImpl* NativeImpl
        {
            get
            {
                return m_pNativeImpl.GetRef();
            }
        }

        /// <summary>
        /// Clearing Controls first detaches the children before the base form disposes. The nested
        /// finally blocks make sure the member list is still disposed if either earlier step
        /// throws, and the native holder comes first in that list.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
                        DisposeInOrder_(m_pNativeImpl, m_cancelButton, m_okButton, m_canEditUrl, m_noZoomWarning, m_zoomLevel, m_zoomLevelLabel, m_url, m_urlLabel, m_name, m_nameLabel, m_pClientSystemVC);
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private static void DisposeInOrder_(params IDisposable[] members)
        {
            DisposeFrom_(members, 0);
        }

        /// <summary>
        /// Disposes members[index] and then moves to the next index from its finally block, so
        /// every later member is still reached when one Dispose throws. That exception surfaces
        /// after the rest finish, and the recursion depth equals the array length.
        /// </summary>
        private static void DisposeFrom_(IDisposable[] members, int index)
        {
            if (index < members.Length)
            {
                try
                {
                    members[index].Dispose();
                }
                finally
                {
                    DisposeFrom_(members, index + 1);
                }
            }
        }
    }

    public class CreateWebLinkMenuCommand : EditWebLinkMenuItem
    {
        public CreateWebLinkMenuCommand()
            : base()
        {

        }
    }
    public class EditWebLinkMenuItem : ToolStripMenuItem
    {
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // A new form is built for each click, after the base class has raised Click, and
            // ShowDialog blocks until that form closes.
            EditWebLinkForm linkForm = new EditWebLinkForm();
            linkForm.ShowDialog();
        }

        protected void OnAllowedChanged_(bool bAllowed)
        {
            base.Visible = bAllowed;
        }
        protected void Destruct_()
        {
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
}
