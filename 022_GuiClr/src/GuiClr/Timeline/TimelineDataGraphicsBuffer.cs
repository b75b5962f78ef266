/*
 * Pairs a width with an owned native buffer handle. Swap exchanges both with another buffer, and
 * Dispose releases the handle.
 */
using System;

namespace GuiClr.Timeline
{
    public class TimelineDataGraphicsBuffer : IDisposable
    {
        #region Object member API

        public void Swap(TimelineDataGraphicsBuffer other)
        {
            // pNativeImpl is readonly, so the pointer and deleter are swapped inside the handles
            // rather than swapping the handles themselves.
            uint u = this.width;
            this.width = other.width;
            other.width = u;

            this.pNativeImpl.Swap(other.pNativeImpl);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                pNativeImpl.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion Object member API

        public uint width;
        public readonly NativeHandles.NativeBufferHandle pNativeImpl;
    }
}
