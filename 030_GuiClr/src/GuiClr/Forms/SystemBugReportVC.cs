using System.Runtime.InteropServices;

namespace GuiClr.Forms
{
    using CmnClient;

    /////////////////////////////////////////////////////////////////////////
    // CLASS: SystemBugReportVC
    /////////////////////////////////////////////////////////////////////////
    internal partial class SystemBugReportVC : NativeBridge.RefCountedViewModel
    {
        public SystemBugReportVC()
        {
        }

        ///////////////////////////////////////////////////
        // CALLBACK MANAGEMENT
        ///////////////////////////////////////////////////
        #region Callback Management
        public event FloatHandler SystemBugReportDownloadProgress;
        /// <summary>
        /// Raised with the outcome of the bug-report download; the FloatHandler event above carries
        /// its progress.
        /// </summary>
        public event InteropSystemBugReportDownloadResultCb SystemBugReportDownloadFinished;
        /// <summary>
        /// Each raise copies the delegate first, so a handler removed between check and call causes
        /// no null invoke. With no subscribers, nothing happens.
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
        /// <summary>
        /// Destruct_ runs on both paths, then the ref-counted base releases its own state inside a
        /// finally.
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
