/*
 * Ties the lifetime of a native object to a managed handle. Disposing runs Destruct_, which
 * deletes the object through the remover, then disposes the remover and then the holder, in that
 * order. The finalizer path runs only Destruct_ and leaves both managed members alone. Callers
 * reach the native value through op_PointerDereference.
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
    
    internal class NativeObjectHandle : IDisposable
    {
        // Fields
        private readonly NativeRefHolder m_pNative;
        private readonly NativeResourceRemover m_remover;
        /// <summary>
        /// Guards Destruct_: it is cleared after the first finished run whether or not the remover
        /// was valid, so any later call does nothing.
        /// </summary>
        private bool m_bValid;
        
        // Methods
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDiposing)
        {
            if (bDiposing)
            {
                try
                {
                    Dispose_();
                }
                finally
                {
                    // The nested finally blocks make each later step run even if the step before
                    // it throws.
                    try
                    {
                        // This runs after Dispose_ because Destruct_ still needs the remover to
                        // hand over the object to delete.
                        this.m_remover.Dispose();
                    }
                    finally
                    {
                        this.m_pNative.Dispose();
                    }
                }
            }
            else
            {
                __Finalize();
            }
        }
        
        private unsafe void __Finalize()
        {
            this.Destruct_();
        }
        
        private unsafe void Dispose_()
        {
            this.Destruct_();
        }
        
        public unsafe void Destruct_()
        {
            if (this.m_bValid)
            {
                if (this.m_remover.IsValid())
                {
                    Module1.DeleteNativeObject(this.m_remover.op_MemberSelection());
                }
                this.m_bValid = false;
            }
        }
        
        [SpecialName]
        public unsafe NativeValue* op_PointerDereference()
        {
            return this.m_pNative.GetRef();
        }
        
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
