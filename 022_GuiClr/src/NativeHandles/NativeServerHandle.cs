using System;

namespace NativeHandles
{
    /// <summary>
    /// Owns a native server object and releases it on disposal.
    /// </summary>
    internal partial class NativeServerHandle : IDisposable
    {
        private unsafe boost.NativeServerObject* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        /// <summary>
        /// Returns the native object.
        /// </summary>
        public unsafe boost.NativeServerObject* GetRef()
        {
            // The pointer stays owned by this handle; it must not be used after Dispose.
            return pNative;
        }

        /// <summary>
        /// Finalizer.
        /// </summary>
        ~NativeServerHandle()
        {
            Dispose(false);
        }

        /// <summary>
        /// Releases the native object.
        /// </summary>
        protected virtual void Dispose(bool bManaged)
        {
            Clear();
        }

        /// <summary>
        /// Releases the native object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after Clear keeps the finalizer from releasing the native
            // object a second time.
            GC.SuppressFinalize(this);
        }
    }
}
