/*
 * A disposable owner of a native group list item and its deleter; it hands out the raw pointer and
 * releases both through Clear on Dispose.
 */
namespace NativeHandles
{
    using GuiClr.Client.SetupWindows;
    using std;
    using System;
    using System.Runtime.InteropServices;

    internal partial class GroupListItemHandle : IDisposable
    {
        private unsafe GroupListItemNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        /// <summary>
        /// Returns the raw pointer without transferring ownership; callers must not keep it past
        /// Dispose.
        /// </summary>
        public unsafe GroupListItemNativeImpl* op_MemberSelection()
        {
            return this.pNative;
        }

        public unsafe GroupListItemNativeImpl* GetRef()
        {
            return this.pNative;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            // Clear runs whatever the flag is, so both disposal paths release the native object.
            this.Clear();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
