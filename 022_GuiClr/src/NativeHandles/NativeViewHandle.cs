using GuiClr.Client.ViewControls;
using System;
using System.Runtime.InteropServices;

namespace NativeHandles
{
    internal partial class NativeViewHandle : IDisposable
    {
        unsafe private ClientSystemVCNativeImpl* pNative;
        /// <summary>
        /// The deleter is stored next to the native pointer, presumably used by Clear to release
        /// the pointer.
        /// </summary>
        unsafe private IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        /// <summary>
        /// Returns a reference to the contained native object.
        /// </summary>
        /// <returns>A pointer to this object</returns>
        unsafe public ClientSystemVCNativeImpl* GetRef()
        {
            // Returns the raw pointer without any ownership change; it stays valid only until
            // Clear or Dispose runs.
            return pNative;
        }

        /// <summary>
        /// Clear runs whether or not disposing is true, so the native object is also released on
        /// the finalizer path.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Clear();
        }

        
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
