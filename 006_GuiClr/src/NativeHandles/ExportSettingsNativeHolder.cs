using System;

namespace NativeHandles
{
    /// <summary>
    /// Provides C# access to the native object used by
    /// the client settings export page.
    /// </summary>
    unsafe partial class ExportSettingsNativeHolder : IDisposable
    {
        #region Native

        /// <summary>
        /// Starts null. GetRef returns this pointer unchecked, so callers can see null.
        /// </summary>
        GuiClr.Client.SetupWindows.ExportClientSettingsPageNativeImpl* pNative = null;
        IAutoNativePtrDeleter* m_pDeleter = null;

        #endregion

        /// <summary>
        /// Releases all handles and memory used by this object.
        /// </summary>
        ~ExportSettingsNativeHolder()
        {
            // The finalizer releases the native object when Dispose was never called.
            Clear();
        }

        /// <summary>
        /// Gets the pointer to the native object used by this C# object.
        /// </summary>
        public GuiClr.Client.SetupWindows.ExportClientSettingsPageNativeImpl* GetRef()
        {
            return pNative;
        }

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
            // Suppressed after Clear so that the finalizer does not call Clear again.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
