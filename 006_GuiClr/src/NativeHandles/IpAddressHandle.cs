/*
 * Owns the native side of an IP address text box together with its deleter, lends out the raw
 * pointer, and frees both through Clear when disposed.
 */
namespace NativeHandles
{
    using GuiClr.Client.Controls;
    using std;
    using System;
    using System.Runtime.InteropServices;

    internal partial class IpAddressHandle : IDisposable
    {
        private unsafe IpAddressTextBoxNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        /// <summary>
        /// Ownership stays with this handle; the returned pointer must not be used after Dispose.
        /// </summary>
        public unsafe IpAddressTextBoxNativeImpl* op_MemberSelection()
        {
            return this.pNative;
        }

        public unsafe IpAddressTextBoxNativeImpl* GetRef()
        {
            return this.pNative;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            // The flag is ignored, so explicit and finalizer-driven disposal both release the
            // native object.
            this.Clear();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
