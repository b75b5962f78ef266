using System;


namespace NativeHandles
{
    /// <summary>
    /// Holder for the privacy-zones page's native implementation
    /// </summary>
    internal partial class PrivacyZonesNativeHolder : IDisposable
    {
        /// <summary>
        /// Destructor
        /// </summary>
        private void Destructor_()
        {
            {
                // The native page is released through Clear on every teardown path.
                Clear();
            }
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        private void Finalizer_()
        {
            {
                Clear();
            }
        }
        
        
        /// <summary>
        /// Get the held native implementation
        /// </summary>
        public unsafe GuiClr.Client.SetupWindows.PrivacyZonesSetupPageNativeImpl *GetRef()
        {
            // The pointer is still owned by this holder and is invalid after Clear.
            return(pNative);
        }

        /// <summary>
        /// Dispose(bool)
        /// </summary>
        protected virtual void Dispose(Boolean b)
        {
            // Disposal and finalization release the object identically.
            if (b)
            {
                Clear();
            }
            else
            {
                Clear();
            }
        }
        
        public void Dispose()
        {
            Dispose(true);
            // The native object is already released, so the finalizer is skipped.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// PrivacyZonesSetupPageNativeImpl
        /// </summary>
        private unsafe GuiClr.Client.SetupWindows.PrivacyZonesSetupPageNativeImpl *pNative;

        /// <summary>
        /// Pointer to Deleter
        /// </summary>
        private unsafe IAutoNativePtrDeleter *m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }
}
