/*
 * Provides a text-box form that holds a client system view-controller holder and a native
 * implementation handle. Cancel closes it with a Cancel result. Disposal releases the base form,
 * then the native handle, then the holder.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GuiClr.Forms
{
    /////////////////////////////////////////////////////////////////////////
    // CLASS: SaveViewNameForm
    /////////////////////////////////////////////////////////////////////////
    public class SaveViewNameForm : Form
    {
        private TextBox m_pTextBox;
        private readonly NativeBridge.ClientSystemVcHolder m_pClientSystemVC;
        private bool m_bRename;
        private readonly NativeBridge.SaveViewNameNativeHandle m_pNativeImpl;

        private void OnCancelClick_(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, and ShowDialog then returns Cancel.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private unsafe SaveViewNameFormNativeImpl* NativeImpl
        {
            get
            {
                return (m_pNativeImpl.GetRef());
            }
        }

        public void ReservedHook()
        {
        }

        #region Dispose Pattern
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Nested finally blocks keep the native handle and the holder released even if an
            // earlier step throws. The finalizer path releases only the base.
            if (disposing)
            {
                try
                {
                    // NOTE: For the Base Class.
                    base.Dispose(true);
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_pNativeImpl).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_pClientSystemVC).Dispose();
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
    }
}
