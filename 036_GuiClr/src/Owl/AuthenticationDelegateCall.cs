/*
 * Packages a call to an authentication handler taking two uints and a float. The constructor
 * copies each argument into its own cell from Native.CLR_RTL_New, DoInvoke_ reads the three cells
 * back and calls the handler, and disposal runs Destruct_ before handing the same disposing flag
 * to the base class.
 */
using System.Windows.Forms;
using GuiClr;
using Eagle;
using CmnSys;

namespace Owl
{
	internal sealed partial class AuthenticationDelegateCall : RefCountedInvokerBase
	{

		private GuiClr.Client.ViewControls.AuthenticationHandler m_pDelegate;

		private unsafe uint * m_pParam1;

		private unsafe uint * m_pParam2;

		private unsafe float * m_pParam3;

		public unsafe AuthenticationDelegateCall( ModelControlBaseInternal pRefClass , GuiClr.Client.ViewControls.AuthenticationHandler pDelegate , System.Windows.Forms.Control pSynchronizationObject , uint * param1 , uint * param2 , float * param3 )
			: base( pRefClass, pSynchronizationObject )
		{
			m_pDelegate = pDelegate;

			// Copying now means the later call does not rely on the caller's pointers staying
			// valid.
			m_pParam1 = (uint*) Native.CLR_RTL_New( sizeof( uint ) * 1 );
			if ( m_pParam1 != null )
			{
				*m_pParam1 = *param1;
			}
			else
			{
				m_pParam1 = null;
			}

			m_pParam2 = (uint*) Native.CLR_RTL_New( sizeof( uint ) * 1 );
			if ( m_pParam2 != null )
			{
				*m_pParam2 = *param2;
			}
			else
			{
				m_pParam2 = null;
			}

			m_pParam3 = (float*) Native.CLR_RTL_New( sizeof( float ) * 1 );
			if ( m_pParam3 != null )
			{
				*m_pParam3 = *param3;
			}
			else
			{
				m_pParam3 = null;
			}
		}

		private void OnDispose()
		{
			Destruct_();
		}

		private void OnFinalize()
		{
			Destruct_();
		}

		protected sealed override unsafe void DoInvoke_()
		{
			( (GuiClr.Client.ViewControls.AuthenticationHandler) m_pDelegate )( (uint)( *m_pParam1 ), (uint)( *m_pParam2 ), (float)( *m_pParam3 ) );
		}

		protected sealed override void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
		bool disposing )
		{
			// Both branches run Destruct_ first; the finally still disposes the base class if it
			// throws.
			if ( disposing )
			{
				try
				{
					Destruct_();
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
					Destruct_();
				}

				finally
				{
					base.Dispose( false );
				}
			}
		}

	}

}
