/*
 * Invoker that delivers one SetupPageState_t to an InteropSetupPageStateCb on the control's
 * thread. The value is copied into a native block of its own at construction, so DoInvoke_ reads
 * the copy and not the caller's memory.
 */
using GuiClr.Client;
using CmnClient;
using System.Windows.Forms;
using std;
namespace NativeHandles
{
	unsafe sealed partial class SetupPageStateCallbackInvoker : InteropCallbackInvoker
	{
		private InteropSetupPageStateCb m_pDelegate;
		private SetupPageState_t* m_pParam1;

		public SetupPageStateCallbackInvoker( RefCountedModelBase pRefClass, InteropSetupPageStateCb pDelegate, Control pSynchronizationObject, SetupPageState_t* param1 ) : base(pRefClass, pSynchronizationObject)
		{
			m_pDelegate = pDelegate;
			// Four bytes are allocated for the copied value.
			SetupPageState_t* pParamCopy = (SetupPageState_t*)Module1.@new(4);
			SetupPageState_t* svar0;

			if (pParamCopy != null)
			{
				*pParamCopy = *param1;
				svar0 = pParamCopy;
			}
			else
				svar0 = null;

			m_pParam1 = svar0;
		}

		protected override void DoInvoke_()
		{
			m_pDelegate((SetupPageState_t)(int)(*m_pParam1));
		}
		/// <summary>
		/// Local cleanup runs first, and the base Dispose then drops the model reference even if
		/// that cleanup throws.
		/// </summary>
		protected override void Dispose(bool b)
		{
			if (b)
			{
				try
				{
					Destruct_();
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
					DestructFinal_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
