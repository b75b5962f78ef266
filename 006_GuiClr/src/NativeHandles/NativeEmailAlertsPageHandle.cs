/*
 * Owns a native email-alerts setup page object and its deleter, and hands out the raw pointer
 * through GetRef. Dispose(), and disposal on the finalizer path, both end in Clear, which frees
 * the object.
 */
using System;
using System.Runtime.InteropServices;
using GuiClr.Client.SetupWindows;

namespace NativeHandles
{
    internal partial class NativeEmailAlertsPageHandle : IDisposable
    {
        public unsafe EmailAlertsSetupPageNativeImpl* GetRef()
        {
            // The pointer stays owned by this handle. Callers must not free it or use it after
            // disposal.
            return pNative;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            if (!b)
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
            GC.SuppressFinalize(this);
        }

        private unsafe EmailAlertsSetupPageNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }
}
