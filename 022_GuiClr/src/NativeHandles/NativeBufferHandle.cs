/*
 * Owns one native buffer object and the deleter that frees it. Both are released through
 * Module1.ReleaseOwned on Dispose, or from the finalizer if Dispose was never called.
 */
using System;

namespace NativeHandles
{
    public partial class NativeBufferHandle : IDisposable
    {
        ~NativeBufferHandle()
        {
            Dispose(false);
        }

        public unsafe void Swap(NativeBufferHandle other)
        {
            GuiClr.Timeline.TimelineDataGraphicsBufferNativeImpl* p = this.pNative;
            this.pNative = other.pNative;
            other.pNative = p;

            // The deleter moves together with its pointer, so each object is still freed by the
            // deleter it came with.
            IAutoNativePtrDeleter* pDel = this.m_pDeleter;
            this.m_pDeleter = other.m_pDeleter;
            other.m_pDeleter = pDel;
        }

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        protected virtual void Dispose(bool disposing)
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose the finalizer is skipped.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This method and Get return the same raw pointer, and the handle keeps ownership of it.
        /// </summary>
        public unsafe GuiClr.Timeline.TimelineDataGraphicsBufferNativeImpl* op_MemberSelection()
        {
            return pNative;
        }

        public unsafe GuiClr.Timeline.TimelineDataGraphicsBufferNativeImpl* Get()
        {
            return pNative;
        }

        private unsafe GuiClr.Timeline.TimelineDataGraphicsBufferNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;
    }
}
