using System;
using System.Runtime.InteropServices;

namespace Owl
{
    unsafe partial class NativeHolderOne: IDisposable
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

        ~NativeHolderOne()
        {
            Dispose(false);
        }
        #endregion

        #region DISPOSE IMPL
        /// <summary>
        /// Disposing and finalizing both call Clear, so the native object is freed even if Dispose
        /// is never called.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Clear();
        }
        #endregion

        #region MEMBER SELECTION OPERATOR
        /// <summary>
        /// Exposes the native object to managed members
        /// </summary>
        public std.da* op_MemberSelection()
        {
            return pNative;
        }
        #endregion

        #region REFERENCE ACCESSOR
        /// <summary>
        /// Exposes the native object as a pointer
        /// </summary>
        public std.da* GetRef()
        {
            return pNative;
        }
        #endregion

        #region MEMBERS
        /// <summary>
        /// The Native object being managed
        /// </summary>
        private std.da* pNative;

        /// <summary>
        /// The native deleter
        /// </summary>
        private IAutoNativePtrDeleter* m_pDeleter;
        #endregion
    };

    unsafe partial class NativeHolderTwo: IDisposable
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

        ~NativeHolderTwo()
        {
            Dispose(false);
        }
        #endregion

        #region DISPOSE IMPL
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Clear();
        }
        #endregion

        #region MEMBER SELECTION OPERATOR
        /// <summary>
        /// Exposes the native object to managed members
        /// </summary>
        public std.db* op_MemberSelection()
        {
            return pNative;
        }
        #endregion

        #region REFERENCE ACCESSOR
        /// <summary>
        /// Exposes the native object as a pointer
        /// </summary>
        public std.db* GetRef()
        {
            return pNative;
        }
        #endregion

        #region MEMBERS
        /// <summary>
        /// The Native object being managed
        /// </summary>
        private std.db* pNative;

        /// <summary>
        /// The native deleter
        /// </summary>
        private IAutoNativePtrDeleter* m_pDeleter;
        #endregion
    };

    unsafe partial class NativeHolderThree: IDisposable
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

        ~NativeHolderThree()
        {
            Dispose(false);
        }
        #endregion

        #region DISPOSE IMPL
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Clear();
        }
        #endregion

        #region MEMBER SELECTION OPERATOR
        /// <summary>
        /// Exposes the native object to managed members
        /// </summary>
        public std.dc* op_MemberSelection()
        {
            return pNative;
        }
        #endregion

        #region REFERENCE ACCESSOR
        /// <summary>
        /// Exposes the native object as a pointer
        /// </summary>
        public std.dc* GetRef()
        {
            return pNative;
        }
        #endregion

        #region MEMBERS
        /// <summary>
        /// The Native object being managed
        /// </summary>
        private std.dc* pNative;

        /// <summary>
        /// The native deleter
        /// </summary>
        private IAutoNativePtrDeleter* m_pDeleter;
        #endregion
    };

    unsafe partial class NativeHolderFour: IDisposable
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

        ~NativeHolderFour()
        {
            Dispose(false);
        }
        #endregion

        #region DISPOSE IMPL
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Clear();
        }
        #endregion

        #region MEMBER SELECTION OPERATOR
        /// <summary>
        /// Exposes the native object to managed members
        /// </summary>
        public std.dd* op_MemberSelection()
        {
            return pNative;
        }
        #endregion

        #region REFERENCE ACCESSOR
        /// <summary>
        /// Exposes the native object as a pointer
        /// </summary>
        public std.dd* GetRef()
        {
            return pNative;
        }
        #endregion

        #region MEMBERS
        /// <summary>
        /// The Native object being managed
        /// </summary>
        private std.dd* pNative;

        /// <summary>
        /// The native deleter
        /// </summary>
        private IAutoNativePtrDeleter* m_pDeleter;
        #endregion
    };
}
