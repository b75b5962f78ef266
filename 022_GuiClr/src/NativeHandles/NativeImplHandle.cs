/*
 * Owns one native thumbnail-panel implementation together with its deleter, exposes the raw
 * pointer through GetRef and frees both through Clear when disposed.
 */
using System;
using GuiClr.Panels;

namespace NativeHandles
{
    internal partial class NativeImplHandle : IDisposable
    {
        private unsafe ThumbnailPanelNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
        private void DestructorBody_()
        {
            Clear();
        }
        private void FinalizerBody_()
        {
            Clear();
        }
        public unsafe ThumbnailPanelNativeImpl* GetRef()
        {
            // The raw pointer itself is returned; callers must not keep using it after Dispose.
            return pNative;
        }

        protected virtual void Dispose(bool bExplicitDisposing)
        {
            if (bExplicitDisposing)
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
            // Keeps the runtime from finalizing this object once the native side has already been
            // freed.
            GC.SuppressFinalize(this);
        }
    }
}
