/*
 * Defers a call to a UInt32Handler. The constructor keeps the delegate and a private native copy
 * of the argument, and passes the reference class and synchronization object on to
 * CallbackInvoker. DoInvoke_ later calls the delegate with that copied value.
 */
using System;
using System.Windows.Forms;


namespace NativeHandles
{
    /// <summary>
    /// UInt32Handler.Proxy
    /// </summary>
    sealed partial class UInt32HandlerInvoker : CallbackInvoker
    {    
        /// <summary>
        /// arg delegate
        /// </summary>
        GuiClr.UInt32Handler m_pDelegate;
        
        /// <summary>
        /// Create with handler parameters
        /// </summary>
        /// <param name="pDelegate">delegate</param>
        /// <param name="param1">param1</param>
        public unsafe UInt32HandlerInvoker(ReferencedModelBase pRefClass, GuiClr.UInt32Handler pDelegate, Control pSynchronizationObject, UInt32 *param1)
            : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            
            {
                // Copies *param1 into a new native allocation of sizeof(UInt32), which is four
                // bytes, so the invoker no longer depends on the caller's pointer. If the
                // allocation returns null, m_pParam1 is stored as null.
                UInt32 *pCopy = ((UInt32*)Module1.@new((UInt64)sizeof(UInt32)));
                UInt32 *pResult;
                if (pCopy != null)
                {
                    *((UInt32*)pCopy) = *param1;
                    pResult = (pCopy);
                }
                else
                {
                    pResult = (null);
                }
                m_pParam1 = pResult;
            }
        }
        
        /// <summary>
        /// Invoke
        /// </summary>
        protected override unsafe void DoInvoke_()
        {
            // Reads the copied value rather than the caller's original, so changes the caller
            // makes after construction do not reach the delegate.
            m_pDelegate((*((UInt32*)m_pParam1)));
        }
        
        /// <summary>
        /// Dispose(bool)
        /// </summary>
        override protected void Dispose(Boolean b)
        {
            // Destructor_ or Finalizer_ runs first, depending on the path. The finally ensures the
            // base invoker is disposed even if that step throws.
            if (b)
            {
                try
                {
                    Destructor_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Finalizer_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        
        /// <summary>
        /// arg param1
        /// </summary>
        unsafe UInt32 *m_pParam1;
    }
}
