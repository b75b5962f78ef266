using System;
using System.Windows.Forms;

using GuiClr.Client.Forms;
using GuiClr.Client.ViewControls;

namespace NativeHandles
{
	///	<summary>
	///	A ViewControl-lifecycle managing class.
	///	</summary>

	internal class ViewControlHandle : IDisposable
	{
		#region Construction and destruction

		///	<summary>
		///	Creates an empty handle.
		///	</summary>
		
		public ViewControlHandle()
		{
		}

		///	<summary>
		///	Takes a reference on pVC.
		///	</summary>
		///	<param name="pVC">The view control to hold.</param>

		public ViewControlHandle( ControlSetSetupVC pVC )
		{
			m_pVC = pVC;
			m_pIVC = pVC;

			// A null view control takes no reference, and Clear then does nothing.
			if (pVC != null)
				pVC.IncreaseRefCount();
		}

		~ViewControlHandle()
		{
			Clear();
		}

		#region	Component Designer generated code

		///	<summary>
		///	Clean up any resources being used.
		///	</summary>
		protected virtual void Dispose( bool bDisposing )
		{
			if (bDisposing)
			{
				Clear();
			}

			else
			{
				Clear();
			}
		}

		///	<summary>
		///	Clean up any resources being used.
		///	</summary>
		///	<remarks>Derived from IDisposable.</remarks>
		public void Dispose()
		{
			//
			//Do not change this code. Put cleanup code in Dispose(bool bDisposing) above.
			//
			Dispose( true );

			GC.SuppressFinalize( this );
		}

		#endregion

		///	<summary>Assignment operator.</summary>
		
		public ViewControlHandle op_Assign( ViewControlHandle other )
		{
			// The old reference is kept until the new one is taken, so self-assignment never drops
			// the count to zero first.
			IViewControlBase pOldIVC = m_pIVC;

			if ( other.m_pVC != null )
			{
				m_pVC = other.m_pVC;
				m_pIVC = other.m_pVC;
				other.m_pVC.IncreaseRefCount();
			}
			else
			{
				m_pVC = null;
				m_pIVC = null;
			}

			// Released last; this may dispose the old view control.
			if ( pOldIVC != null )
				pOldIVC.DecreaseRefCount();

			return this;
		}
		
		public void Clear()
		{
			// Both fields are nulled together, so a second Clear, including from the finalizer,
			// does not decrement again.
			if (m_pVC != null && m_pIVC != null)
			{
				m_pIVC.DecreaseRefCount();
				m_pIVC = null;
				m_pVC = null;
			}
		}

		///	<summary>
		///	Gives access to the held view control.
		///	</summary>
		public ControlSetSetupVC op_MemberSelection()
		{
			return m_pVC;
		}

		/// <summary>
		/// Does not release a view control already held.
		/// </summary>
		private void Assign_( ControlSetSetupVC pVC )
		{
			if (pVC != null)
			{
				m_pVC = pVC;
				m_pIVC = pVC;

				pVC.IncreaseRefCount();
			}
		}

		#endregion

		ControlSetSetupVC m_pVC;
		IViewControlBase m_pIVC;
	}
}
