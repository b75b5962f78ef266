/*
 * An invoker that carries a result-id callback and two native parameter pointers. Dispose runs
 * Destruct_ on both paths, and then the base returns the view-control count.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GuiClr.Client.ViewControls;

namespace NativeHandles
{
	internal sealed unsafe partial class ResultIdInvoker : AsyncInvokerBase
	{
		private InteropResultIdCb m_pDelegate;

		private uint* m_pParam1;

		private boost.NativeResultData* m_pParam2;

		private void OnDispose_()
		{
			this.Destruct_();
		}

		private void OnFinalize_()
		{
			this.Destruct_();
		}

		protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
		{
			try
			{
				if (b)
				{
					this.Destruct_();
					return;
				}
				this.Destruct_();
			}
			finally
			{
				base.Dispose(b);
			}
		}
	}
}
