/*
 * Calls a Uuid handler with a stored native Uuid pointer and disposes through OnDispose or
 * OnFinalize before the base class.
 */
using System.Windows.Forms;
using GuiClr;
using Eagle;
using CmnSys;

namespace Owl
{
	internal sealed partial class UuidDelegateCall : RefCountedInvokerBase
	{

		private GuiClr.UuidHandler m_pDelegate;

		private unsafe Eagle.Uuid * m_pParam1;

		/// <summary>
		/// Passes the pointer itself, so the handler reads the Uuid where m_pParam1 points.
		/// </summary>
		protected sealed override unsafe void DoInvoke_()
		{
			( (GuiClr.UuidHandler) m_pDelegate )( m_pParam1 );
		}

		protected sealed override void Dispose(
			[System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]

			bool disposing )
		{
			if ( disposing )
			{
				try
				{
					OnDispose();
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
					OnFinalize();
				}
				finally
				{
					base.Dispose( false );
				}
			}
		}

	}

}
