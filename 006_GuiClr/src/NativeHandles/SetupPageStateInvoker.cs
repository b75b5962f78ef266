/*
 * Carries a setup-page state callback over to the UI thread. The constructor copies the caller's
 * value into a 4-byte native heap block, so the caller's pointer does not have to stay valid after
 * the call. DoInvoke_ passes that copy to the delegate. Dispose frees the copy through Destruct_,
 * and then a finally lets the base return the view-control count.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CmnClient;
using GuiClr.Client;

namespace NativeHandles
{
	internal sealed unsafe partial class SetupPageStateInvoker : AsyncInvokerBase
	{
		private InteropSetupPageStateCb m_pDelegate;

		private SetupPageState_t* m_pParam1;

		public unsafe SetupPageStateInvoker(ViewControlBase pRefClass, InteropSetupPageStateCb pDelegate, Control pSynchronizationObject, SetupPageState_t* param1) : base(pRefClass, pSynchronizationObject)
		{
			this.m_pDelegate = pDelegate;
			SetupPageState_t* ptr = (SetupPageState_t*)NativeHeap.@new(4ul);
			SetupPageState_t* pParam;
			if (ptr != null)
			{
				*ptr = *param1;
				pParam = ptr;
			}
			else
			{
				// If the allocation returns null, no copy is made and m_pParam1 stays null.
				pParam = null;
			}
			this.m_pParam1 = pParam;
		}

		protected sealed override void DoInvoke_()
		{
			this.m_pDelegate(*this.m_pParam1);
		}

		/// <summary>
		/// Frees the copy of the callback's value the constructor made (once; the base then gives back
		/// the view-control reference).
		/// </summary>
		private void OnDispose_()
		{
			this.Destruct_();
		}

		private void OnFinalize_()
		{
			this.Destruct_();
		}

		private void Destruct_()
		{
			Module1.FreeAuto(ref this.m_pParam1);
		}

		protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
		{
			try
			{
				if (b)
				{
					this.OnDispose_();
					return;
				}
				this.OnFinalize_();
			}
			finally
			{
				base.Dispose(b);
			}
		}
	}
}
