/*
 * Defers a call to a float handler: the float is copied into a cell from Native.CLR_RTL_New when
 * the object is built, DoInvoke_ passes that copy to the handler, and Dispose cleans up through
 * OnDispose or OnFinalize before the base class.
 */
using System.Windows.Forms;
using GuiClr;
using Eagle;
using CmnSys;

namespace Owl
{
	internal sealed partial class FloatDelegateCall : RefCountedInvokerBase
	{

		private GuiClr.FloatHandler m_pDelegate;

		private unsafe float * m_pParam1;

		public unsafe FloatDelegateCall( ModelControlBaseInternal pRefClass , GuiClr.FloatHandler pDelegate , System.Windows.Forms.Control pSynchronizationObject , float * param1 )
			: base( pRefClass, pSynchronizationObject )
		{
			m_pDelegate = pDelegate;

			// The copy keeps the value independent of the caller's pointer.
			m_pParam1 = (float*) Native.CLR_RTL_New( sizeof( float ) * 1 );
			if ( m_pParam1 != null )
			{
				*m_pParam1 = *param1;
			}
			else
			{
				m_pParam1 = null;
			}
		}

		protected sealed override unsafe void DoInvoke_()
		{
			( (GuiClr.FloatHandler) m_pDelegate )( (float)( *m_pParam1 ) );
		}

		protected sealed override void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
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
