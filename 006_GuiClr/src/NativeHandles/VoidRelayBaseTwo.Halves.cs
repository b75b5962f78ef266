namespace NativeHandles
{
    // The construct and invoke half of ResultIdInvokerAlt, as its siblings': the result id is copied into its
    // own memory (the caller's value may be gone when the queued call runs), the callback gets the
    // id and the result on the control's thread, and the copy is freed once.
    internal sealed partial class ResultIdInvokerAlt
    {
        public unsafe ResultIdInvokerAlt(ControlModelBase pRefClass, GuiClr.Client.ViewControls.InteropResultIdCb pDelegate, System.Windows.Forms.Control pSynchronizationObject, uint* param1, boost.NativeResultRecord* param2)
            : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            uint* pCopy = (uint*)Module1.@new((ulong)sizeof(uint));
            if (pCopy != null)
                *pCopy = *param1;
            m_pParam1 = pCopy;
            m_pParam2 = param2;
        }

        protected sealed override unsafe void DoInvoke_()
        {
            // The record is the native result the delegate takes, held here under its other name.
            m_pDelegate(*m_pParam1, (boost.NativeResultData*)m_pParam2);
        }

        private unsafe void Destruct_()
        {
            Module1.FreeAuto(ref m_pParam1);
        }
    }

    // The cleanup half of SetupPageStateInvokerAlt: on either path the copy of the callback's value the constructor
    // made is freed once.
    internal sealed partial class SetupPageStateInvokerAlt
    {
        private unsafe void ReleaseCallbackState()
        {
            Module1.FreeAuto(ref m_pParam1);
        }

        private unsafe void ReleaseParamState()
        {
            Module1.FreeAuto(ref m_pParam1);
        }
    }

    // The cleanup half of UInt32InvokerAlt: on either path the copy of the callback's value the constructor
    // made is freed once.
    internal sealed partial class UInt32InvokerAlt
    {
        private unsafe void ReleaseCallbackState()
        {
            Module1.FreeAuto(ref m_pParam1);
        }

        private unsafe void ReleaseParamState()
        {
            Module1.FreeAuto(ref m_pParam1);
        }
    }
}
