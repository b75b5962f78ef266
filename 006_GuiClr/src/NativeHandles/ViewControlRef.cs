/*
 * A counted handle to a LinksSetupVC. Each constructor or assignment that receives a non-null
 * control increments the control's count. Clear gives that count back once and nulls both fields.
 * m_pIVC holds the same object through the interface used for the decrement. op_Assign takes the
 * new count before dropping the old one, so self-assignment never lets the count reach zero in
 * between.
 */
using GuiClr.Client.ViewControls;
using System;
using System.Runtime.InteropServices;

namespace NativeHandles
{
	internal unsafe class ViewControlRef : IDisposable
	{
		private LinksSetupVC m_pVC;

		private IViewControlBase m_pIVC;

		public ViewControlRef(ViewControlRef other)
		{
			// Copying adds a count, so each copy must be disposed or cleared on its own.
			var pVC = other.m_pVC;
			if (pVC != null)
			{
				(m_pVC = pVC).IncreaseRefCount();
				m_pIVC = pVC;
			}
		}

		private void OnDispose_()
		{
			this.Clear();
		}

		private void OnFinalize_()
		{
			this.Clear();
		}

		public void Clear()
		{
			if (this.m_pVC != null)
			{
				var pIVC = this.m_pIVC;
				if (pIVC != null)
				{
					pIVC.DecreaseRefCount();
					this.m_pIVC = null;
					this.m_pVC = null;
				}
			}
		}

		public LinksSetupVC op_MemberSelection()
		{
			return this.m_pVC;
		}

		private void Assign_(LinksSetupVC pVC)
		{
			if (pVC != null)
			{
				(m_pVC = pVC).IncreaseRefCount();
				m_pIVC = pVC;
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
		{
			this.Clear();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		public ViewControlRef(LinksSetupVC pVC)
		{
			if (pVC != null)
			{
				(m_pVC = pVC).IncreaseRefCount();
				m_pIVC = pVC;
			}
		}

		public ViewControlRef()
		{
		}

		public ViewControlRef op_Assign(ViewControlRef other)
		{
			var pIVC = this.m_pIVC;
			var pVC = other.m_pVC;
			if (pVC != null)
			{
				(m_pVC = pVC).IncreaseRefCount();
				m_pIVC = pVC;
			}
			else
			{
				m_pVC = null;
				m_pIVC = null;
			}
			if (pIVC != null)
			{
				pIVC.DecreaseRefCount();
			}
			return this;
		}

		public LinksSetupVC Get()
		{
			return this.m_pVC;
		}
	}
}
