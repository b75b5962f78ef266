using System;

namespace Owl
{
    /// <summary>
    /// Owns a native map item object.
    /// </summary>
    internal unsafe partial class NativeObjectHandle : IDisposable
    {
        /// <summary>
        /// The address of the native map item data, handed out by GetRef; release goes through
        /// Clear.
        /// </summary>
        private std.NativeObjectData* pNative;
        private IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        /// <summary>
        /// Finalize
        /// </summary>
        ~NativeObjectHandle() { Dispose(false); }

        /// <summary>
        /// Gets the native object.
        /// </summary>
        public std.NativeObjectData* GetRef()
        {
            return pNative;
        }

        /// <summary>
        /// Releases the native object.
        /// </summary>
        protected virtual void Dispose(bool bIsDisposing)
        {
            // Both the finalizer and explicit disposal release the native data, because it holds
            // unmanaged memory only.
            Clear();
        }

        /// <summary>
        /// Releases resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After explicit disposal the finalizer is skipped, so Clear is not run a second time
            // from it.
            GC.SuppressFinalize(this);
        }
    }
}
