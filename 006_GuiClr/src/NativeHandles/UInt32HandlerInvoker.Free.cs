namespace NativeHandles
{
    // The cleanup half of UInt32HandlerInvoker: on either path the copy of the callback's value
    // the constructor made is freed once (as UInt32Invoker does).
    sealed partial class UInt32HandlerInvoker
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
