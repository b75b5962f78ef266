/*
 * Holds one native SaveViewNameFormNativeImpl pointer. GetRef hands out the raw pointer, and Clear
 * deletes it through Module1.@delete and nulls the fields. Both the explicit Dispose and the
 * finalizer end in Clear, and Dispose suppresses the finalizer so the delete is not repeated
 * through it.
 */
using System;
using Owl;
using System.Runtime.InteropServices;

namespace NativeBridge
{
    /////////////////////////////////////////////////////////////////////////
    // CLASS: SaveViewNameNativeHandle
    /////////////////////////////////////////////////////////////////////////
    internal partial class SaveViewNameNativeHandle : IDisposable
    {
        private unsafe GuiClr.Forms.SaveViewNameFormNativeImpl* pNative;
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
                // m_pDeleter is only nulled here; the delete goes through Module1.
                m_pDeleter = null;
            }
        }

        ~SaveViewNameNativeHandle()
        {
            Dispose(false);
        }

        /// <summary>
        /// Returns the held pointer as is, which is null after Clear.
        /// </summary>
        public unsafe GuiClr.Forms.SaveViewNameFormNativeImpl* GetRef()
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
