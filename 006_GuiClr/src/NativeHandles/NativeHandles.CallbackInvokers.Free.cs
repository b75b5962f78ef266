namespace NativeHandles
{
	// The cleanup halves of SetupPageStateCallbackInvoker and UInt32CallbackInvoker: on either path
	// the copy of the callback's value the constructor made is freed once.
	unsafe sealed partial class SetupPageStateCallbackInvoker
	{
		private void Destruct_()
		{
			Module1.FreeAuto(ref m_pParam1);
		}

		private void DestructFinal_()
		{
			Module1.FreeAuto(ref m_pParam1);
		}
	}

	unsafe sealed partial class UInt32CallbackInvoker
	{
		private void Destruct_()
		{
			Module1.FreeAuto(ref m_pParam1);
		}

		private void DestructFinal_()
		{
			Module1.FreeAuto(ref m_pParam1);
		}
	}
}
