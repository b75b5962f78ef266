/*
 * Counted reference to an ExportVC. Taking a non-null VC adds one reference, and Clear gives it
 * back and empties the handle. op_Assign takes the new reference before releasing the old one.
 * Dispose is simply Clear.
 */
using System;
using GuiClr.Panels;


namespace NativeHandles
{
	internal class ExportVCHandle: IDisposable
	{
		#region Construct

		public ExportVCHandle()
		{
		}
		public ExportVCHandle(GuiClr.Panels.ExportVC pVC)
		{
			if (pVC != null)
			{
				m_pVC = pVC;
				m_pIVC = pVC;
				pVC.IncreaseRefCount();
			}
		}
		void Assign_(GuiClr.Panels.ExportVC pVC)
		{
			if (pVC != null)
			{
				m_pVC = pVC;
				m_pIVC = pVC;
				pVC.IncreaseRefCount();
			}
		}
		#endregion

		#region Reference operator

		/// <summary>
		/// Empty handles are skipped, so repeated Clear or Dispose releases only once.
		/// </summary>
		public void Clear()
		{
			if (m_pVC != null)
			{
				if (m_pIVC != null)
				{
					m_pIVC.DecreaseRefCount();
					m_pIVC = null;
					m_pVC = null;
				}
			}
		}
		#endregion

		#region Object model

		GuiClr.Panels.ExportVC m_pVC;
		IViewControlBase m_pIVC;
		#endregion

		#region Assignment operator overloads

		/// <summary>
		/// Incrementing before decrementing keeps self-assignment from freeing the VC. For example,
		/// a count of 1 goes to 2 and back to 1.
		/// </summary>
		public ExportVCHandle op_Assign(ExportVCHandle other)
		{
			IViewControlBase pIVC = m_pIVC;
			GuiClr.Panels.ExportVC otherVC = other.m_pVC;
			
			if(otherVC != null)
			{
				m_pVC = otherVC;
				m_pIVC = otherVC;
				otherVC.IncreaseRefCount();
			}
			else
			{
				m_pVC = null;
				m_pIVC = null;
			}
			if(pIVC != null)
			{
				pIVC.DecreaseRefCount();
			}
			return this;
		}
		#endregion

		#region Member Operators

		/// <summary>
		/// Returns null once the handle is cleared or if it was never assigned.
		/// </summary>
		public GuiClr.Panels.ExportVC op_MemberSelection()
		{
			return m_pVC;
		}
		#endregion

		#region Destruct

		protected virtual void Dispose(bool bForce)
		{
			Clear();
		}
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		#endregion
	}
}
