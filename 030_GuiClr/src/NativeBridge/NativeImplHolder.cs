/*
 * Owns the native implementation object behind the web link editing form and releases it through
 * Module1.delete. Explicit Dispose and the finalizer share the same null-checked Clear, so the
 * native object is freed once, by whichever runs first. Dispose then suppresses the finalizer.
 */
using System;
using Owl;
using System.Runtime.InteropServices;
using GuiClr.Forms;

namespace NativeBridge
{
    internal partial class NativeImplHolder : IDisposable
    {
        private unsafe EditWebLinkFormNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object once; later calls find nothing to free.
        /// </summary>
        public unsafe void Clear()
        {
            if (pNative != null)
            {
                Module1.@delete(pNative);
                pNative = null;
                m_pDeleter = null;
            }
        }

        ~NativeImplHolder()
        {
            Dispose(false);
        }

        /// <summary>
        /// Callers receive the pointer itself, and it must not be used after Clear or Dispose has
        /// freed it.
        /// </summary>
        public unsafe EditWebLinkFormNativeImpl* GetRef()
        {
            return pNative;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
