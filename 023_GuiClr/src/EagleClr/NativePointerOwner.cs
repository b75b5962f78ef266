/*
 * Holds a raw native object pointer beside a deleter pointer and exposes the first through GetRef.
 * Disposal and finalization both end in Clear, so the same cleanup runs whichever path gets there
 * first.
 */
namespace EagleClr
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using NativeLayouts;
    
    internal partial class NativePointerOwner : IDisposable
    {
        // Fields
        private unsafe NativeCppObject* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;
        
        // Methods
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            // bDisposing only picks the route; both routes reach Clear.
            if (bDisposing)
            {
                Dispose_();
            }
            else
            {
                __Finalize();
            }
        }
        
        private unsafe void __Finalize()
        {
            this.Clear();
        }
        
        private unsafe void Dispose_()
        {
            this.Clear();
        }
        
        public unsafe NativeCppObject* GetRef()
        {
            return this.pNative;
        }
        
        public void Dispose()
        {
            this.Dispose(true);
            // Follows Dispose(true) so the finalization path is not run again.
            GC.SuppressFinalize(this);
        }
    }
}
