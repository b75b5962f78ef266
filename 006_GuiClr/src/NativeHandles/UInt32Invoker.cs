/*
 * Carries a uint callback over to the UI thread. The constructor copies the value into its own
 * 4-byte native block, DoInvoke_ calls the delegate with that copy, and Dispose frees the block
 * before the base returns the view-control count.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GuiClr;

namespace NativeHandles
{
	internal unsafe sealed partial class UInt32Invoker : AsyncInvokerBase
	{
		private UInt32Handler m_pDelegate;

		private uint* m_pParam1;

		public unsafe UInt32Invoker(ViewControlBase pRefClass, UInt32Handler pDelegate, Control pSynchronizationObject, uint* param1) : base(pRefClass, pSynchronizationObject)
		{
			this.m_pDelegate = pDelegate;
			// Four bytes hold exactly one uint, and a null allocation leaves m_pParam1 null.
			uint* ptr = (uint*)NativeHeap.@new(4ul);
			uint* pParam;
			if (ptr != null)
			{
				*ptr = *param1;
				pParam = ptr;
			}
			else
			{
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
				// The finally makes the base run even if freeing the copy throws.
				base.Dispose(b);
			}
		}
	}
}
