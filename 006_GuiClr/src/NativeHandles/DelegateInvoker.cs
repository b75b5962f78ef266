/*
 * Wraps a parameterless delegate so the cross-thread invoker base class, given a control to
 * synchronize with, can run it; DoInvoke_ simply calls the delegate.
 */
using System.Windows.Forms;
using GuiClr;

namespace NativeHandles
{
    sealed class DelegateInvoker : CrossThreadInvokerBase
    {
        private VoidHandler m_pDelegate;

        public DelegateInvoker(ModelViewControlBase pRefClass, VoidHandler pDelegate, Control pSynchronizationObject)
            : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
        }

        protected override void DoInvoke_()
        {
            m_pDelegate();
        }

        private void Destruct_()
        {
            m_pDelegate = null;
        }

        /// <summary>
        /// The finally block makes sure base disposal runs even if clearing the delegate fails.
        /// </summary>
        protected override void Dispose(bool b)
        {
            try
            {
                Destruct_();
            }
            finally
            {
                base.Dispose(b);
            }
        }
    }
}
