using System;


namespace NativeHandles
{
    /// <summary>
    /// Holder for the motion-detection page's native implementation
    /// </summary>
    internal partial class MotionDetectionNativeHolder : IDisposable
    {
        /// <summary>
        /// Destructor
        /// </summary>
        private void Destructor_()
        {
            {
                // The destructor, the finalizer and both dispose paths all release the native
                // object through Clear.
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
        public unsafe GuiClr.Client.SetupWindows.MotionDetectionSetupPageNativeImpl *GetRef()
        {
            // The pointer is still owned by this holder and is invalid once Clear has run.
            return(pNative);
        }

        /// <summary>
        /// Dispose(bool)
        /// </summary>
        protected virtual void Dispose(Boolean b)
        {
            // Both branches do the same thing, so disposal and finalization release the object the
            // same way.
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
            // Disposal has already released the native object, so the finalizer is not needed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// MotionDetectionSetupPageNativeImpl
        /// </summary>
        private unsafe GuiClr.Client.SetupWindows.MotionDetectionSetupPageNativeImpl *pNative;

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
