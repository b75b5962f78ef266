/*
 * Owns a native clickable-area object together with the deleter that frees it. Both dispose paths
 * route to Clear, which hands the pointer and the deleter to Module1.ReleaseOwned.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Owl
{
    internal partial class NativeClickableArea : IDisposable
    {
        unsafe GuiClr.Maps.MapObjectClickableAreaNativeImpl* pNative;
        unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        private void Finalize_()
        {
            Clear();
        }

        private void Destruct_()
        {
            Clear();
        }

        public unsafe GuiClr.Maps.MapObjectClickableAreaNativeImpl* GetRef()
        {
            // The caller receives a borrowed pointer and must not use it after Dispose frees the
            // native object.
            return pNative;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)] bool bDisposing)
        {
            // Explicit disposal and the finalize path both end in Clear, so the native object is
            // freed however the instance is torn down.
            if (bDisposing)
            {
                Destruct_();
            }
            else
            {
                Finalize_();
            }


        }
        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed once the native object has been freed, so the release is
            // not attempted a second time from the finalizer thread.
            GC.SuppressFinalize(this);
        }
    };
}
