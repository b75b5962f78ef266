using System;

namespace NativeHandles
{
	/// <summary>
	/// A counted reference on a view control of type T: the reference is taken when a view control
	/// is stored and given back in Dispose or the finalizer. The one type of the native
	/// ViewControlHandle template that 006's ApplyToDevicesForm holds (a ControlSetSetupVC):
	/// NativeHandles.ViewControlHandle without type arguments is 022's ClientSystemVC handle, and
	/// 006's ControlSetSetupVC copy of that name is left out for the clash.
	/// </summary>
	internal class ViewControlHandle<T> : IDisposable where T : class, IViewControlBase
	{
		private T m_pVC;

		public ViewControlHandle( T pVC )
		{
			m_pVC = pVC;

			// A null view control takes no reference, and Clear then does nothing.
			if (pVC != null)
				pVC.IncreaseRefCount();
		}

		~ViewControlHandle()
		{
			Clear();
		}

		public T op_MemberSelection()
		{
			return m_pVC;
		}

		public void Dispose()
		{
			Clear();
			GC.SuppressFinalize( this );
		}

		private void Clear()
		{
			T pVC = m_pVC;
			m_pVC = null;

			if (pVC != null)
				pVC.DecreaseRefCount();
		}
	}
}
