namespace NativeHandles
{
    // The construct and invoke half of ResultIdInvoker2, as its siblings': the result id is copied into its
    // own memory (the caller's value may be gone when the queued call runs), the callback gets the
    // id and the result on the control's thread, and the copy is freed once.
    sealed unsafe partial class ResultIdInvoker2
    {
        public unsafe ResultIdInvoker2(ViewControlBase3 pRefClass, GuiClr.Client.ViewControls.InteropResultIdCb pDelegate, System.Windows.Forms.Control pSynchronizationObject, uint* param1, boost.NativeResultData* param2)
            : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            uint* pCopy = (uint*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(uint));
            if (pCopy != null)
                *pCopy = *param1;
            m_pParam1 = pCopy;
            m_pParam2 = param2;
        }

        protected override unsafe void DoInvoke_()
        {
            m_pDelegate(*m_pParam1, m_pParam2);
        }

        private unsafe void Destruct_()
        {
            Module1.FreeAuto(ref m_pParam1);
        }
    }

    // The cleanup half of SetupPageStateInvoker2: on either path the copy of the callback's value the constructor
    // made is freed once.
    sealed unsafe partial class SetupPageStateInvoker2
    {
        private unsafe void Destructor_()
        {
            Module1.FreeAuto(ref m_pParam1);
        }

        private unsafe void Finalizer_()
        {
            Module1.FreeAuto(ref m_pParam1);
        }
    }

    // The cleanup half of UInt32Invoker2: on either path the copy of the callback's value the constructor
    // made is freed once.
    sealed unsafe partial class UInt32Invoker2
    {
        private unsafe void Destructor_()
        {
            Module1.FreeAuto(ref m_pParam1);
        }

        private unsafe void Finalizer_()
        {
            Module1.FreeAuto(ref m_pParam1);
        }
    }
}
