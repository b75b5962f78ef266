/*
 * Owns a native alarm setup implementation together with its deleter, and releases both through
 * Module1.ReleaseOwned from Dispose or, as a fallback, from the finalizer.
 */
using System;

namespace NativeHandles
{
    partial class AlarmMgmtNativeHandle : IDisposable
    {
        private unsafe GuiClr.Client.AlarmMgmt.AlarmMgmtSetupPageNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        public unsafe GuiClr.Client.AlarmMgmt.AlarmMgmtSetupPageNativeImpl* GetRef()
        {
            // Ownership stays with this handle; callers must not keep the pointer past Dispose,
            // which releases the object it points to.
            return pNative;
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        protected virtual void Dispose( bool disposing )
        {
            Clear();
        }

        ~AlarmMgmtNativeHandle()
        {
            Dispose( false );
        }
    }
}
