/*
 * Provides a view controller for bug-report downloads, built on RefCountedViewModel, that reports
 * download progress and the final result through two events. Its model is the storage that
 * Initialize allocates, which CreateModel_ returns unchanged. It hooks no callbacks, and its
 * disposal falls through to the base.
 */
using System.Runtime.InteropServices;

namespace GuiClr.Forms
{
    using CmnClient;

    /////////////////////////////////////////////////////////////////////////
    // CLASS: SystemBugReportVC
    /////////////////////////////////////////////////////////////////////////
    internal partial class SystemBugReportVC : NativeBridge.RefCountedViewModel
    {
        /// <summary>
        /// The model lives in the client engine (a stand-in here, see README): the storage that Initialize
        /// hands over is the model, and the engine raises this VC's events itself, so no callback is hooked.
        /// </summary>
        protected override unsafe boost.ViewModelNative* CreateModel_(boost.ViewModelNative* p0)
        {
            return p0;
        }

        protected override void AttachCbs_()
        {
        }

        public override unsafe boost.ViewModelNative* this[boost.ViewModelNative* pModel]
        {
            // The argument is ignored; the indexer returns the model set by Initialize, which is
            // null before Initialize runs.
            get { return m_pModel; }
        }

        public SystemBugReportVC()
        {
        }

        ///////////////////////////////////////////////////
        // CALLBACK MANAGEMENT
        ///////////////////////////////////////////////////
        #region Callback Management
        public event FloatHandler SystemBugReportDownloadProgress;
        public event InteropSystemBugReportDownloadResultCb SystemBugReportDownloadFinished;
        /// <summary>
        /// Both raisers copy the delegate before the null check, so a handler removed at the same
        /// moment cannot cause a call on null; with no subscribers the event is dropped.
        /// </summary>
        protected void raise_SystemBugReportDownloadProgress(float value0)
        {
            FloatHandler sysEvent = SystemBugReportDownloadProgress;
            if (sysEvent != null)
            {
                sysEvent(value0);
            }
        }
        protected void raise_SystemBugReportDownloadFinished(StreamingPackageDownloadResult_t value0)
        {
            InteropSystemBugReportDownloadResultCb sysEvent = SystemBugReportDownloadFinished;
            if (sysEvent != null)
            {
                sysEvent(value0);
            }
        }
        #endregion

        ///////////////////////////////////////////////////
        // DESTRUCTION
        ///////////////////////////////////////////////////
        #region Destruction
        private void Destruct_()
        {
        }
        #region Dispose Pattern
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Destruct_ is empty, so both paths come down to the base Dispose, which runs
            // OnDetach_.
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
