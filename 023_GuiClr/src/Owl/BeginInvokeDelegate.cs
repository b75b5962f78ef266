using System.Windows.Forms;

namespace Owl
{
    /// <summary>
    /// Queues one call of a parameterless handler on the synchronisation control's thread (see
    /// EagleClr.InvokeProxyBase); the owner is the object that raises it.
    /// </summary>
    internal sealed class BeginInvokeDelegate : EagleClr.InvokeProxyBase
    {
        private readonly object m_pOwner;
        private readonly GuiClr.VoidHandler m_pDelegate;

        public BeginInvokeDelegate(object pOwner, GuiClr.VoidHandler pDelegate, Control pSynchronizationObject)
            : base(pSynchronizationObject)
        {
            m_pOwner = pOwner;
            m_pDelegate = pDelegate;
        }

        protected override void DoInvoke_()
        {
            m_pDelegate();
        }
    }
}
