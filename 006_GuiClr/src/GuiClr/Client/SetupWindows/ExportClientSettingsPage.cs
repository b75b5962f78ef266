/*
 * Provides a setup page for exporting client settings. The static pair lets the caller decide
 * whether to offer the page, by testing the client bit in the target type, and which bitmap to
 * show. An instance owns a caption, an archive item list, a wait form and a native holder, and its
 * disposal releases them after the base page.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Eagle;
using GuiClr.Base.Controls;
using GuiClr.Base.Forms;
using NativeHandles;

namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// Represents the setup page that is used for
    /// exporting client settings.
    /// </summary>
    internal class ExportClientSettingsPage : SetupPage
    {
        #region Setup Page Information

        /// <summary>
        /// Tests only the client bit: a target type that has other bits set as well still
        /// qualifies, and one without the client bit never does.
        /// </summary>
        public static bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return (info.targetType & SetupTargetType_t.client) == SetupTargetType_t.client;
        }

        public static Image GetImage()
        {
            return GuiClr.Base.Helpers.ResourceLoader.GetBitmap("ExportSettings");
        }

        #endregion

        #region Construction

        #endregion

        #region Destruct_

        private unsafe void Destruct_()
        {
            Controls.Clear();
        }

        #endregion

        #region GUI - Event Handlers

        /// <summary>
        /// Setting DialogResult to OK closes the wait form when it is shown modally, and ShowDialog
        /// then returns OK to its caller.
        /// </summary>
        private unsafe void ExportDone_GuiT()
        {
            m_waitForm.DialogResult = DialogResult.OK;
        }

        #endregion

        #region Data

        readonly GuiClr.Base.Controls.Label m_caption;
        readonly ClientSettingsArchiveItemList m_archiveItems;

        /// <summary>
        /// Used to show the progress of long operations.
        /// </summary>
        readonly WaitForm m_waitForm;

        #region Native

        readonly ExportSettingsNativeHolder m_pNativeImpl;

        /// <summary>
        /// Gets the native object that is used by
        /// this instance of the class.
        /// </summary>
        unsafe ExportClientSettingsPageNativeImpl* NativeImpl
        {
            get { return m_pNativeImpl.GetRef(); }
        }

        #endregion

        #endregion

        #region Implementation

        #region Dispose

        /// <summary>
        /// The disposing path clears Controls first so base.Dispose does not dispose the children.
        /// It then frees the native holder, the wait form, the archive list and the caption in that
        /// order, each in a nested finally. The finalizer path also runs Destruct_ before the base.
        /// </summary>
        protected override void
            Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            if (b)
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
                            m_pNativeImpl.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_waitForm.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    m_archiveItems.Dispose();
                                }
                                finally
                                {
                                    m_caption.Dispose();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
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

        #endregion

        #endregion
    }
}
