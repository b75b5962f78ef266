using System;

namespace NativeHandles
{
    /// <summary>Owns the native implementation object of the map alarm manager</summary>
    internal unsafe partial class MapAlarmNativeHandle
        : IDisposable
    {
        private GuiClr.Maps.MapAlarmManagerNativeImpl* pNative;
        private IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        /// <summary>Access the native object</summary>
        public GuiClr.Maps.MapAlarmManagerNativeImpl* GetRef()
        {
            return pNative;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Both the disposing and finalizing paths release the native object through Clear.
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
            GC.SuppressFinalize(this);
        }
    }
}
