using System;
using System.Runtime.InteropServices;
using GuiClr.Client.ConnectionMgmt;
using Eagle;

namespace NativeHandles
{
    public partial class NativePointerOwner
        : IDisposable
    {
        #region instance
        /// <summary>
        /// Native object owned by this holder; GetRef hands out the raw pointer without
        /// transferring ownership.
        /// </summary>
        private unsafe DeviceListItemNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
        #endregion

        #region impl
        /// <summary>
        /// Destructor.
        /// Delete the native.
        /// </summary>
        private void Destruct_()
        {
            // Clear releases the native object; pointers from GetRef must not be used after
            // disposal.
            Clear();
        }
        #endregion

        #region Members
        /// <summary>
        /// Get the native pointer.
        /// </summary>
        public unsafe DeviceListItemNativeImpl* GetRef()
        {
            return pNative;
        }
        #endregion

        #region IDisposable members
        /// <summary>
        /// Both disposing and finalizer calls release the native object the same way.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            Destruct_();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
