/*
 * Sealed invoker that carries a result-id delegate and two native parameter pointers. Disposal
 * runs its own Destruct_ or DestructFinal_ before the base Dispose releases the model reference.
 */
using std;
using boost;
using System.Windows.Forms;
using GuiClr.Client.ViewControls;
using CmnClient;

namespace NativeHandles
{
	unsafe sealed partial class ResultIdCallbackInvoker : InteropCallbackInvoker
	{
		private InteropResultIdCb m_pDelegate;
		private uint* m_pParam1;
		private NativeResultData* m_pParam2;

		private void DestructFinal_()
		{
			Destruct_();
		}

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
