/*
 * Provides the dispose plumbing for three login-related types. LoginItem and ServerListNode each
 * hold a pointer to a native server status, and ShutdownForm owns a label. Each type's public
 * Dispose calls Dispose(true) and then SuppressFinalize. ServerListNode's finalizer and both
 * ShutdownForm Dispose paths run that type's Destruct_.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GuiClr.Forms
{
    using Label = GuiClr.Base.Controls.Label;

    /////////////////////////////////////////////////////////////////////////
    // CLASS: LoginItem
    /////////////////////////////////////////////////////////////////////////
    internal partial class LoginItem : IDisposable
    {
        private unsafe boost.ServerStatusNative* m_pServerStatus;

        /// <summary>
        /// Returns the raw pointer itself, not a copy of the status.
        /// </summary>
        public unsafe boost.ServerStatusNative* ServerStatus
        {
            get
            {
                return m_pServerStatus;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /////////////////////////////////////////////////////////////////////////
    // CLASS: ServerListNode
    /////////////////////////////////////////////////////////////////////////
    internal partial class ServerListNode : ListViewItem, IDisposable
    {
        private unsafe boost.ServerStatusNative* m_pServerStatus;

        ~ServerListNode()
        {
            Dispose(false);
        }

        /// <summary>
        /// The flag is ignored, so the finalizer and an explicit Dispose both run Destruct_;
        /// SuppressFinalize keeps the finalizer from running it a second time after Dispose.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Destruct_();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /////////////////////////////////////////////////////////////////////////
    // CLASS: ShutdownForm
    /////////////////////////////////////////////////////////////////////////
    public class ShutdownForm : Form
    {
        private Label m_pShutdownLabel;

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // NOTE: Release managed resources.
                    Destruct_();
                }
                finally
                {
                    // NOTE: For the Base Class.
                    base.Dispose(true);
                }
            }
            else
            {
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

        private void Destruct_()
        {
            Label pLabel;
            // Works through a ref to the field, so the read, the dispose and the null-out all act
            // on m_pShutdownLabel. Because the field is cleared, a second call finds null and
            // disposes nothing.
            ref var r = ref m_pShutdownLabel;

            pLabel = r;
            if (pLabel != null) ((IDisposable)pLabel).Dispose();
            r = null;
        }
    }
}
