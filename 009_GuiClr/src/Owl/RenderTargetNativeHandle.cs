/*
 * Holds a pointer to a native render target implementation together with its deleter. Dispose and
 * the finalizer both call Clear, and Dispose suppresses finalization so the finalizer does not
 * repeat Clear. GetRef returns the raw pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Owl
{
    internal unsafe partial class RenderTargetNativeHandle : IDisposable
    {
        private GuiClr.ImagePanel.RenderTargetNativeImpl* pNative;
        private IAutoNativePtrDeleter* m_pDeleter;

        ~RenderTargetNativeHandle()
        {
            Dispose(false);
        }

        public GuiClr.ImagePanel.RenderTargetNativeImpl* GetRef()
        {
            return pNative;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
