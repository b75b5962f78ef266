namespace GuiClr.App
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using EagleClr;
    using NativeLayouts;
    
    /// <summary>
    /// Owns the native implementation handle; disposing this manager deletes it.
    /// </summary>
    public class WebLinksManager : IDisposable
    {
        // Fields
        private readonly NativeObjectHandle m_nativeImpl;
        
        // Methods
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDiposing)
        {
            if (bDiposing)
            {
                // The return inside try still runs the finally, so the handle is disposed even
                // when Dispose_ throws.
                try
                {
                    Dispose_();
                    return;
                }
                finally
                {
                    this.m_nativeImpl.Dispose();
                }
            }
            // Reached only when finalizing; the handle is then left to its own finalizer.
            __Finalize();
        }
        
        private unsafe void __Finalize()
        {
        }
        
        private unsafe void Dispose_()
        {
        }
        
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
