namespace NativeHandles
{
    // The construct and invoke half of ResultIdCallback, as SetupPageStateCallback's beside it: the
    // result id is copied into its own memory (the caller's value may be gone when the posted call
    // runs), the callback gets the id and the result on the control's thread, and the copy is freed
    // once.
    internal sealed partial class ResultIdCallback
    {
        public unsafe ResultIdCallback(ReferencedModelBase pRefClass,
                                       GuiClr.Client.ViewControls.InteropResultIdCb pDelegate,
                                       System.Windows.Forms.Control pSynchronizationObject,
                                       uint* param1,
                                       boost.NativeResultData* param2) :
            base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            uint* pP1 = (uint*)global::Module1.@new(4ul);
            if (pP1 != null)
                *pP1 = *param1;
            m_pParam1 = pP1;
            m_pParam2 = param2;
        }

        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate(*m_pParam1, m_pParam2);
        }

        private unsafe void Destruct_()
        {
            Module1.FreeAuto(ref m_pParam1);
        }
    }
}

namespace NativeHandles
{
    // The cleanup half of SetupPageStateCallback: on either path the copy of the state the
    // constructor made is freed once (as UInt32Invoker does).
    internal sealed partial class SetupPageStateCallback
    {
        private unsafe void OnDispose_()
        {
            Module1.FreeAuto(ref m_pParam1);
        }

        private unsafe void OnFinalize_()
        {
            Module1.FreeAuto(ref m_pParam1);
        }
    }
}
