using System;

namespace NativeHandles
{
    /// <summary>
    /// Provides C# access to native rule parameter objects.
    /// </summary>
    unsafe partial class NativePointerHolder : IDisposable
    {
        #region Data

        #region Native

        /// <summary>
        /// Starts null. GetRef returns this pointer unchecked, so callers can see null.
        /// </summary>
        GuiClr.Client.RuleMgmt.RuleParamNativeImpl* pNative		    = null;
        IAutoNativePtrDeleter*      m_pDeleter = null;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        #endregion

        #endregion

        #region Construction

        /// <summary>
        /// Initializes an instance of this class.
        /// </summary>
        public NativePointerHolder()
        {
        }

        /// <summary>
        /// Releases all handles and memory used by this object.
        /// </summary>
        ~NativePointerHolder()
        {
            // The finalizer releases the native object when Dispose was never called.
            Clear();
        }

        #endregion

        #region Native

        /// <summary>
        /// Gets the pointer to the native object used by this C# object.
        /// </summary>
        public GuiClr.Client.RuleMgmt.RuleParamNativeImpl* GetRef()
        {
            return pNative;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Releases all unmanaged memory and handles.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Both branches call Clear, so disposal and finalization release the same state.
            if (disposing)
            {
                Clear();
            }
            else
            {
                Clear();
            }
        }

        /// <summary>
        /// Releases all unmanaged memory and handles.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppressed after Clear so that the finalizer does not call Clear a second time.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
