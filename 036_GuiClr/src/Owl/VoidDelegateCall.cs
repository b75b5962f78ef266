/*
 * Defers a call to a parameterless handler; disposal in either path only drops the delegate
 * reference before the base class is disposed.
 */
using System.Windows.Forms;
using GuiClr;
using Eagle;
using CmnSys;

namespace Owl
{
	internal sealed class VoidDelegateCall : RefCountedInvokerBase
	{

		private GuiClr.VoidHandler m_pDelegate;

		public VoidDelegateCall( ModelControlBaseInternal pRefClass , GuiClr.VoidHandler pDelegate , System.Windows.Forms.Control pSynchronizationObject )
			: base( pRefClass, pSynchronizationObject )
		{
			m_pDelegate = pDelegate;
		}

		private void OnDispose()
		{
			m_pDelegate = null;
		}

		private void OnFinalize()
		{
			m_pDelegate = null;
		}

		/// <summary>
		/// After disposal m_pDelegate is null, so invoking then throws NullReferenceException.
		/// </summary>
		protected sealed override void DoInvoke_()
		{
			( (GuiClr.VoidHandler) m_pDelegate )();
		}

		protected sealed override void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
		bool disposing )
		{
			// The finally still disposes the base class with the same flag if clearing throws.
			if ( disposing )
			{
				try
				{
					m_pDelegate = null;
				}

				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				try
				{
					m_pDelegate = null;
				}

				finally
				{
					base.Dispose( false );
				}
			}
		}

		private void Destruct_()
		{
			m_pDelegate = null;
		}

	}

}
