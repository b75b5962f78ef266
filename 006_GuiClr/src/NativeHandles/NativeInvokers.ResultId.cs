using System.Runtime.InteropServices;

namespace NativeHandles
{
	// The halves NativeInvokers.cs leaves out. ResultIdInvoker4 copies the result id into unmanaged
	// memory as its siblings copy their value, and passes the id and the result on the control's
	// thread; each invoker frees its copy once through Module1.FreeAuto (Marshal.FreeHGlobal, as
	// the constructors' comments say).
	sealed partial class ResultIdInvoker4
	{
		public unsafe ResultIdInvoker4(ViewModelHost pRefClass, GuiClr.Client.ViewControls.InteropResultIdCb pDelegate, System.Windows.Forms.Control pSynchronizationObject, uint* param1, boost.NativeResultRecord* param2)
			: base(pRefClass, pSynchronizationObject) {
			m_pDelegate = pDelegate;
			m_pParam1 = (uint*)Marshal.AllocHGlobal(sizeof(uint));
			*m_pParam1 = *param1;
			m_pParam2 = param2;
		}

		protected override unsafe void DoInvoke_() {
			// The record is the native result the delegate takes, held here under its other name.
			m_pDelegate(*m_pParam1, (boost.NativeResultData*)m_pParam2);
		}

		private unsafe void Destruct_() {
			Module1.FreeAuto(ref m_pParam1);
		}
	}

	sealed partial class SetupPageStateInvoker4
	{
		private unsafe void Destruct_() {
			Module1.FreeAuto(ref m_pParam1);
		}
	}

	sealed partial class UInt32Invoker4
	{
		private unsafe void Destruct_() {
			Module1.FreeAuto(ref m_pParam1);
		}
	}
}
