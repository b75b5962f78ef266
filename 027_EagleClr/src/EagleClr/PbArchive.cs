/*
 * Holds a native archive handle and releases it through the IDisposable pattern. Dispose runs the
 * empty ReleaseArchiveResources hook first, then disposes m_pNative in a finally block, so the
 * handle is released even if the hook throws.
 */
using System;
using System.Runtime.ExceptionServices;

namespace EagleClr
{
    public partial class PbArchive : IDisposable
    {
        private readonly Owl.NativeArchive m_pNative;

        #region IDisposable "Pattern" Members
        public void ReleaseArchiveResources()
        {
        }

        /////////////////////////////////////////////////////////////////////

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseArchiveResources();
                }
                finally
                {
                    m_pNative.Dispose();
                }
            }
        }

        /////////////////////////////////////////////////////////////////////

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
