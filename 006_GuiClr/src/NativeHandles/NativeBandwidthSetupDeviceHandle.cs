/*
 * Owns a pointer to a native bandwidth setup device object together with its deleter. Both are
 * released through Clear, either from Dispose or, if Dispose is never called, from the finalizer.
 * After releasing, Dispose suppresses finalization so the finalizer does not run later.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace NativeHandles
{
    partial class NativeBandwidthSetupDeviceHandle : IDisposable
    {
        unsafe GuiClr.Client.SetupWindows.BandwidthSetupDeviceNativeImpl* pNative;
        unsafe IAutoNativePtrDeleter* m_pDeleter; 

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
        
        ~NativeBandwidthSetupDeviceHandle()
        {
            Clear();
        }

        /// <summary>
        /// Both branches call Clear, so explicit disposal and finalization release the native
        /// object the same way.
        /// </summary>
        protected virtual void Dispose(bool bManaged)
        {
            if(bManaged)
            {
                Clear();
            }
            else
            {
                Clear();
            }
        }

        /// <summary>
        /// Returns the held pointer, while ownership stays with this handle.
        /// </summary>
        public unsafe GuiClr.Client.SetupWindows.BandwidthSetupDeviceNativeImpl* GetRef()
        {
            return pNative;
        }
        
        //===============================================================================
        // IDisposable implementation
        //===============================================================================

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }
    }
}
