/*
 * Holds the native implementation of the user edit form and its deleter, exposes the raw pointer
 * through two accessors, and frees both through Clear on Dispose.
 */
namespace NativeHandles
{
    using GuiClr.Client.SetupWindows;
    using std;
    using System;
    using System.Runtime.InteropServices;

    internal partial class UserEditFormHandle : IDisposable
    {
        private unsafe UserEditFormNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        /// <summary>
        /// The pointer is only lent; it must not outlive this handle's Dispose.
        /// </summary>
        public unsafe UserEditFormNativeImpl* GetRef()
        {
            return this.pNative;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            // Clear is called on both disposal paths, since the flag is never checked.
            this.Clear();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public unsafe UserEditFormNativeImpl* op_MemberSelection()
        {
            return this.pNative;
        }
    }
}
