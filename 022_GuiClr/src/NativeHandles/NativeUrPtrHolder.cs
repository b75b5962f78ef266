/*
 * Owns a native object pointer and its deleter. Dispose and the finalizer both release them
 * through Module1.ReleaseOwned, and the finalizer is suppressed after an explicit Dispose.
 */
using System;
using System.Windows.Forms;
namespace NativeHandles
{
    internal partial class NativeUrPtrHolder : System.IDisposable
    {
        unsafe boost.ur* pNative;
        unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        ~NativeUrPtrHolder()
        {
            Dispose(false);
        }

        protected virtual void Dispose(System.Boolean disposing)
        {
            if (disposing)
            {
                Clear();
            }
            else
            {
                Clear();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns the raw pointer without transferring ownership; the holder still frees it.
        /// </summary>
        public unsafe boost.ur* GetRef()
        {
            return pNative;
        }
    }
}
