/*
 * Wraps two native pointers, an import-manager implementation exposed through Get and a deleter,
 * and calls Clear on disposal, whichever way Dispose(bool) is reached.
 */
using System;

namespace EagleClr
{
    internal partial class NativeImportHandle : IDisposable
    {
        private unsafe GuiClr.App.ImportManagerNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Clear();
            }else {
                this.Clear();
            }
            return;
        }
        public void Dispose()
        {
            // Runs Clear; SuppressFinalize then stops the runtime from finalizing an object that
            // is already cleaned up.
            Dispose(true);
            System.GC.SuppressFinalize(this);
            return;
        }

        public unsafe GuiClr.App.ImportManagerNativeImpl* Get()
        {
            return pNative;
        }
    }
}
