/*
 * Keeps a counted reference to a SitesVC, incrementing its count when a non-null control is taken
 * and decrementing it once on Clear, Dispose or finalization. m_pVC and m_pIVC always hold the
 * same object or are both null.
 */
using System;

using GuiClr.Client.ViewControls;

namespace NativeHandles {
	internal class ViewControlRef2 : IDisposable {

		#region Data members...

		private SitesVC m_pVC;

		private IViewControlBase m_pIVC;

		#endregion

		#region Construction and destruction...

		public void Clear() {

			if(m_pVC != null) {

				// Both fields are nulled after the decrement, so any later call from Dispose or
				// the finalizer does nothing.
				IViewControlBase pIVC = m_pIVC;
				if(pIVC != null) {
					pIVC.DecreaseRefCount();
					m_pIVC = null;
					m_pVC = null;
				}
			}
		}

		~ViewControlRef2() {
			Clear();
		}

		#region Code to correctly implement the disposable pattern...

		protected virtual void Dispose(bool disposing) {
			if(disposing) {
				// Dispose managed resources...
				Clear();
			} else {
				// Dispose unmanaged resources...
				Clear();
			}
		}

		public void Dispose() {
			Dispose(true);

			// Take this object off the finalization queue to prevent it getting finalized...
			GC.SuppressFinalize(this);
		}
		#endregion

		public ViewControlRef2(ViewControlRef2 other) {

			SitesVC pVC = other.m_pVC;

			if(pVC != null) {
				m_pVC = pVC;
				m_pIVC = pVC;
				pVC.IncreaseRefCount();
			}

		}

		public ViewControlRef2(SitesVC pVC) {

			if(pVC != null) {
				m_pVC = pVC;
				m_pIVC = pVC;
				pVC.IncreaseRefCount();
			}

		}

		public ViewControlRef2() {}

		#endregion

		#region Operators...

		/// <summary>
		/// The new target is incremented before the old one is decremented, so assigning from a
		/// reference that holds the same control does not drop its count to zero in between.
		/// </summary>
		public ViewControlRef2 op_Assign(ViewControlRef2 other) {

			SitesVC pVC;
			IViewControlBase pUnkOld = m_pIVC;

			pVC = other.m_pVC;

			if(pVC != null) {

				m_pVC = pVC;
				m_pIVC = pVC;
				pVC.IncreaseRefCount();

			} else {

				m_pVC = null;
				m_pIVC = null;

			}

			if(pUnkOld != null)
				pUnkOld.DecreaseRefCount();

			return this;

		}

		public SitesVC op_MemberSelection() {
			return m_pVC;
		}

		#endregion

		#region Private methods...

		/// <summary>
		/// Unlike op_Assign, this does not release a control that is already held.
		/// </summary>
		private void Assign_(SitesVC pVC) {

			if(pVC != null) {

				m_pVC = pVC;
				m_pIVC = pVC;
				pVC.IncreaseRefCount();

			}

		}

		#endregion

	}; // end class ViewControlRef2

} // end namespace NativeHandles
