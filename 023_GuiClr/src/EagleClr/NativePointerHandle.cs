/*
 * Ties a native object's lifetime to a managed handle. Disposing first runs Destruct_, which
 * deletes the object through the remover, then disposes the remover and then the owner.
 * Finalization runs only Destruct_. op_PointerDereference hands out the owner's raw pointer.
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
    
    internal class NativePointerHandle : IDisposable
    {
        // Fields
        private readonly NativePointerOwner m_pNative;
        private readonly NativeResourceRemover m_remover;
        /// <summary>
        /// Lets Destruct_ delete at most once; it drops to false even when the remover is not
        /// valid.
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
                    // The nested finally blocks make each later step run even if the one before
                    // throws.
                    try
                    {
                        this.m_remover.Dispose();
                    }
                    finally
                    {
                        // m_pNative is a NativePointerOwner, whose Dispose runs Clear and
                        // suppresses its own finalization.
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
        public unsafe NativeCppObject* op_PointerDereference()
        {
            // Returns NativePointerOwner.GetRef's raw field without consulting m_bValid.
            return this.m_pNative.GetRef();
        }
        
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
