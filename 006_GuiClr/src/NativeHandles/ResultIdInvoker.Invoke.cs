using System.Windows.Forms;
using GuiClr.Client.ViewControls;

namespace NativeHandles
{
    // The construct and invoke half of ResultIdInvoker, as UInt32Invoker's: the result id is copied
    // into its own memory (the caller's value may be gone when the posted call runs), the callback
    // gets the id and the result on the control's thread, and the copy is freed once.
    internal sealed unsafe partial class ResultIdInvoker
    {
        public ResultIdInvoker(ViewControlBase pRefClass, InteropResultIdCb pDelegate, Control pSynchronizationObject, uint* param1, boost.NativeResultData* param2) : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            uint* ptr = (uint*)NativeHeap.@new(4ul);
            if (ptr != null)
                *ptr = *param1;
            m_pParam1 = ptr;
            m_pParam2 = param2;
        }

        protected sealed override void DoInvoke_()
        {
            m_pDelegate(*m_pParam1, m_pParam2);
        }

        private void Destruct_()
        {
            Module1.FreeAuto(ref m_pParam1);
        }
    }
}
