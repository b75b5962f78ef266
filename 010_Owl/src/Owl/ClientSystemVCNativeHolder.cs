using System;
using GuiClr.Client.ViewControls;

namespace Owl
{
    #region CLIENT SYSTEM
    unsafe partial class ClientSystemVCNativeHolder: IDisposable
    {
        #region OBJECT LIFETIME

        /// <summary>
        /// Releases the refcount associated with it
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~ClientSystemVCNativeHolder()
        {
            Dispose(false);
        }
        #endregion

        #region DISPOSE IMPL
        /// <summary>
        /// Freeing happens through Clear on both the dispose path and the finalizer path.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            Clear();
        }
        #endregion

        #region REFERENCE ACCESSOR
        /// <summary>
        /// Exposes the native object as a pointer
        /// </summary>
        public ClientSystemVCNativeImpl* GetRef()
        {
            return pNative;
        }
        #endregion

        #region MEMBERS
        /// <summary>
        /// The Native object being managed
        /// </summary>
        private ClientSystemVCNativeImpl* pNative;

        /// <summary>
        /// The native deleter
        /// </summary>
        private IAutoNativePtrDeleter* m_pDeleter;
        #endregion
    }
    #endregion
}
