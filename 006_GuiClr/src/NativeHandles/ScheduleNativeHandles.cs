using System;

namespace NativeHandles
{
    partial class ScheduleEditControlNativeHandle : IDisposable
    {
        /// <summary>
        /// Raw native pointer; it is valid only until Clear runs during Dispose.
        /// </summary>
        private unsafe GuiClr.Client.ScheduleMgmt.ScheduleEditControlNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        public unsafe GuiClr.Client.ScheduleMgmt.ScheduleEditControlNativeImpl* GetRef()
        {
            return pNative;
        }

        /// <summary>
        /// Release goes through Clear; the bool is ignored, so the result is the same whichever
        /// path calls it.
        /// </summary>
        protected virtual void Dispose(bool b)
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    partial class ScheduleNativeHandle : IDisposable
    {
        /// <summary>
        /// GetRef returns this pointer unchanged, so callers must not keep it beyond the handle's
        /// Dispose.
        /// </summary>
        private unsafe boost.NativeRecordHeath* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        public unsafe boost.NativeRecordHeath* GetRef()
        {
            return pNative;
        }

        protected virtual void Dispose(bool b)
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    partial class ScheduleEditFormNativeHandle : IDisposable
    {
        private unsafe GuiClr.Client.ScheduleMgmt.ScheduleEditFormNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        public unsafe GuiClr.Client.ScheduleMgmt.ScheduleEditFormNativeImpl* GetRef()
        {
            return pNative;
        }

        /// <summary>
        /// Clear runs for both disposing and finalizer paths.
        /// </summary>
        protected virtual void Dispose(bool b)
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
