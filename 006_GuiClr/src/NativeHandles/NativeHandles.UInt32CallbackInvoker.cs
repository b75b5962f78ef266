/*
 * Invoker that delivers one uint to a UInt32Handler on the control's thread. The value is copied
 * at construction into a four-byte native block, so the caller's pointer is read only once.
 */
using GuiClr;
using GuiClr.Client;
using CmnClient;
using System.Windows.Forms;

namespace NativeHandles
{
	unsafe sealed partial class UInt32CallbackInvoker : InteropCallbackInvoker
	{
		private UInt32Handler m_pDelegate;
		private uint* m_pParam1;

		public UInt32CallbackInvoker( RefCountedModelBase pRefClass, UInt32Handler pDelegate, Control pSynchronizationObject, uint* param1) : base (pRefClass, pSynchronizationObject)
		{
			m_pDelegate = pDelegate;
			uint* pParamCopy = (uint*)Module1.@new(4);
			uint* svar0;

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
			// The stored value is read from the copy and passes through int on its way back to
			// uint.
			m_pDelegate((uint)(int)(*m_pParam1));
		}
		/// <summary>
		/// Local cleanup runs first, then the base Dispose, which releases the model reference.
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
