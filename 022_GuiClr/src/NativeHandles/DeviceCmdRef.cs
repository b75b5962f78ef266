using System;

using GuiClr.Client.ViewControls;

namespace NativeHandles
{
	/// <summary>
	/// A counted reference to a device command view control: taking a control raises its count, and
	/// Clear or Dispose lowers it once and drops both fields.
	/// </summary>
	public class DeviceCmdRef : IDisposable
	{
		private DeviceCmdVC m_pVC;

		private IViewControlBase m_pIVC;

		public DeviceCmdRef()
		{
		}

		public DeviceCmdRef(DeviceCmdVC pVC)
		{
			Assign_(pVC);
		}

		public DeviceCmdRef(DeviceCmdRef other)
		{
			Assign_(other.m_pVC);
		}

		~DeviceCmdRef()
		{
			Dispose(false);
		}

		public void Clear()
		{
			if (m_pVC != null)
			{
				IViewControlBase control = m_pIVC;
				if (control != null)
				{
					control.DecreaseRefCount();
					m_pIVC = null;
					m_pVC = null;
				}
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			Clear();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public DeviceCmdRef op_Assign(DeviceCmdRef other)
		{
			// The new control is taken before the previous one is released, so assigning a
			// reference to itself goes from count n to n+1 and back to n, without dropping to zero
			// first.
			IViewControlBase previous = m_pIVC;
			DeviceCmdVC pVC = other.m_pVC;
			if (pVC != null)
			{
				Assign_(pVC);
			}
			else
			{
				m_pVC = null;
				m_pIVC = null;
			}
			if (previous != null)
			{
				previous.DecreaseRefCount();
			}
			return this;
		}

		public DeviceCmdVC op_MemberSelection()
		{
			return m_pVC;
		}

		public DeviceCmdVC Get()
		{
			return m_pVC;
		}

		private void Assign_(DeviceCmdVC pVC)
		{
			if (pVC != null)
			{
				m_pVC = pVC;
				m_pIVC = pVC;
				m_pIVC.IncreaseRefCount();
			}
		}
	}
}
