using System;

namespace NativeHandles
{
    /// <summary>Owns the native implementation object of the map alarm manager</summary>
    internal unsafe partial class MapAlarmNativeHandle
        : IDisposable
    {
        private GuiClr.Maps.MapAlarmManagerNativeImpl* pNative;
        private IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>Access the native object</summary>
        public GuiClr.Maps.MapAlarmManagerNativeImpl* GetRef()
        {
            return pNative;
        }

        protected virtual void Dispose(bool e)
        {
            if (e)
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
