using System;

namespace NativeHandles
{
    /// <summary>
    /// Holds the native object of the client settings import page (as ExportSettingsNativeHolder
    /// does for the export page). The holder was written into ImageQualitySetupPage.cs, which is
    /// left out with the older image panel it stands on; the import page needs it on its own.
    /// </summary>
    internal partial class ImportSettingsNativeHolder : IDisposable
    {
        unsafe private GuiClr.Client.SetupWindows.ImportClientSettingsPageNativeImpl* pNative;
        unsafe private IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool b)
        {
            Clear();
        }

        unsafe public GuiClr.Client.SetupWindows.ImportClientSettingsPageNativeImpl* GetRef()
        {
            return pNative;
        }
    }
}
