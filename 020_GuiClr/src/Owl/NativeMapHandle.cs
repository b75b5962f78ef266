using System;

namespace Owl
{
    /// <summary>
    /// Owns a native map object.
    /// </summary>
    internal unsafe partial class NativeMapHandle : IDisposable
    {
        /// <summary>
        /// The address of the native map data, handed out by GetRef; release goes through Clear.
        /// </summary>
        private std.NativeMapData* pNative;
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
        ~NativeMapHandle() { Dispose(false); }

        /// <summary>
        /// Gets the native object.
        /// </summary>
        public std.NativeMapData* GetRef()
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
            GC.SuppressFinalize(this);
        }
    }
}
