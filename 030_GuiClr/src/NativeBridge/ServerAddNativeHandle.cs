/*
 * Holds one native ServerAddFormNativeImpl pointer. Clear deletes it through Module1.@delete and
 * nulls both fields. Dispose and the finalizer both lead to Clear, and Dispose suppresses the
 * finalizer. GetRef and op_MemberSelection both return the held pointer.
 */
using System;
using Owl;
using System.Runtime.InteropServices;

namespace NativeBridge
{
    /////////////////////////////////////////////////////////////////////////
    // CLASS: ServerAddNativeHandle
    /////////////////////////////////////////////////////////////////////////
    internal partial class ServerAddNativeHandle : IDisposable
    {
        private unsafe GuiClr.Forms.ServerAddFormNativeImpl* pNative;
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

        ~ServerAddNativeHandle()
        {
            Dispose(false);
        }

        public unsafe GuiClr.Forms.ServerAddFormNativeImpl* GetRef()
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

        /// <summary>
        /// Returns the same pointer as GetRef, which is null once Clear has run.
        /// </summary>
        public unsafe GuiClr.Forms.ServerAddFormNativeImpl* op_MemberSelection()
        {
            return pNative;
        }
    }
}
