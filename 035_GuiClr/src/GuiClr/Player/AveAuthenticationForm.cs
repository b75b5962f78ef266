/*
 * A single-instance child form of the main window that reports authentication status. It uses a
 * status label, a progress bar, and a cancel/close button, with flags for scanning, cancelled,
 * corrupted, undetermined and error states. An authentication error sets the error flag and
 * refreshes the label. A change of open data store closes the form. Disposal runs Destruct_ first
 * and then releases the controls and the view-control handle.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.Base.Properties;
using GuiClr.ViewWindow;
using GuiClr.Client.ViewControls;
using ViewerUi;

namespace GuiClr.Player
{
    internal partial class AveAuthenticationForm
        : GuiClr.App.SingletonMainWindowChildForm<AveAuthenticationForm>
    {
        private static AveAuthenticationForm s_pInstance = null;
        /// <summary>
        /// A counted handle to a view control. It is released last in Dispose, after the controls.
        /// </summary>
        private readonly ViewControlPtr m_pVC;
        readonly GuiClr.Base.Controls.Label m_statusLabel;
        readonly System.Windows.Forms.ProgressBar m_bar;
        readonly System.Windows.Forms.Button m_cancelCloseButton;
        /// <summary>
        /// These flags are read by UpdateStatusLabel_ to choose the status text.
        /// </summary>
        bool m_bScanning;
        bool m_bCancelled;
        bool m_bCorrupted;
        bool m_bUndetermined;
        bool m_bError;

        void OnAuthenticationError_()
        {
            m_bError = true;
            UpdateStatusLabel_();
        }

        /// <summary>
        /// Any change of open data store ends the form; it does not try to refresh its contents.
        /// </summary>
        void OnOpenDataStoreChanged_()
        {
            Close();
        }

        /// <summary>
        /// Destruct_ runs on both paths. When disposing, the base and then the button, bar, label
        /// and handle are released in nested finally blocks, so a throw in one does not skip the
        /// rest.
        /// </summary>
        protected override void Dispose(bool bDispose)
        {
            if (bDispose)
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
                        try
                        {
                            m_cancelCloseButton.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_bar.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    m_statusLabel.Dispose();
                                }
                                finally
                                {
                                    m_pVC.Dispose();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The finalizer path does not touch the child controls or the handle.
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
