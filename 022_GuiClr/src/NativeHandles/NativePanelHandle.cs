/*
 * Holds a pointer to a native panel object together with its deleter, and hands both fields by
 * reference to Module1.ReleaseOwned through Clear. Every release path shown, whether disposing or
 * finalizing, goes through Clear.
 */
using System;
using System.Windows.Forms;

namespace NativeHandles
{
    partial class NativePanelHandle : IDisposable
    {
        unsafe GuiClr.Panels.ExportNativeImpl* pNative;
        unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        void ReleaseOnDispose() {
            Clear();
        }

        void ReleaseOnFinalize() {
            Clear();
        }

        /// <summary>
        /// Returns the stored pointer as is, like GetRef.
        /// </summary>
        public unsafe GuiClr.Panels.ExportNativeImpl* op_MemberSelection() {
            return this.pNative;
        }

        public unsafe GuiClr.Panels.ExportNativeImpl* GetRef() {
            return this.pNative;
        }

        protected virtual void Dispose(bool disposing) {
            // Both branches call Clear, so the flag does not change what is released.
            if (disposing) {
                Clear();
            }
            else
                Clear();
        }

        public void Dispose() {
            Dispose(true);
            // Tells the runtime not to finalize this object, since its native fields were already
            // handed to Clear.
            GC.SuppressFinalize(this);
        }
    }
}
