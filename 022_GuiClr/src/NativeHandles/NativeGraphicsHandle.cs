using System;

namespace NativeHandles
{
    internal partial class NativeGraphicsHandle : IDisposable
    {
        /// <summary>
        /// The finalizer releases the native object when Dispose was never called.
        /// </summary>
        ~NativeGraphicsHandle()
        {
            Dispose(false);
        }

        public unsafe GuiClr.Timeline.TimelineDataGraphicsNativeImpl* GetRef()
        {
            return pNative;
        }

        protected virtual void Dispose(bool disposing)
        {
            Clear();
        }

        /// <summary>
        /// After an explicit release the finalizer is suppressed, so the native object is not
        /// released a second time.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private unsafe GuiClr.Timeline.TimelineDataGraphicsNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }
}
