/*
 * Base for setup view controls that keeps the current page state, pending commit and revert flags
 * and a saving id. It publishes Edited, PageStateChanged and CommitDone events whose add and
 * remove are synchronized. The protected callback methods update this stored state so that the
 * getters reflect the latest report.
 */
using System.Runtime.CompilerServices;
using CmnClient;
using NativeHandles;

namespace GuiClr.Client.ViewControls
{
	unsafe public abstract class SetupViewControlBase3 : RefCountedModelBase, ISetupVC
	{
		// The setup requests each view control sends to its native model (abstract here, as the
		// interface leaves them to the concrete controls).
		public abstract void CommitChanges(bool bIgnoreNonErrorResults);

		public abstract void RevertChanges();

		public abstract void RestoreDefaults();

		public abstract int GetSetupPageError();

		private VoidHandler Edited_;
		private SetupPageStateHandler PageStateChanged_;
		private ResultIdHandler CommitDone_;

		
		private SetupPageState_t m_setupPageState;
		private bool m_isPendingCommit;
		private bool m_isPendingRevert;
		private uint m_savingId;


		public virtual SetupPageState_t GetSetupPageState()
		{
			return m_setupPageState;
		}
		public virtual bool IsPendingCommit()
		{
			return m_isPendingCommit;
		}
		public virtual bool IsPendingRevert()
		{
			return m_isPendingRevert;
		}

		
		#region ISetupVC Members

		public virtual event VoidHandler Edited
		{
			// Synchronized add and remove lock on the instance, so concurrent subscriptions cannot
			// lose one another.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { Edited_ += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { Edited_ -= value; }
		}
		protected virtual void raise_Edited()
		{
			// Copying the delegate to a local means a handler removed between the null check and
			// the call cannot leave a null to invoke.
			VoidHandler piDelegate = Edited_;
			if (piDelegate != null)
			{
				piDelegate();
			}
		}
		public virtual event SetupPageStateHandler PageStateChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { PageStateChanged_ += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { PageStateChanged_ -= value; }
		}
		protected virtual void raise_PageStateChanged(object value0, SetupPageState_t value1)
		{
			SetupPageStateHandler piDelegate = PageStateChanged_;
			if (piDelegate != null)
			{
				piDelegate(value0, value1);
			}
		}
		




		public virtual event ResultIdHandler CommitDone
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { CommitDone_ += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { CommitDone_ -= value; }
		}

		#endregion


		#region Interop methods
		protected void PageStateChangedCb_(SetupPageState_t setupPageState)
		{
			// The state is stored before raising, so handlers that call GetSetupPageState see the
			// new value.
			m_setupPageState = setupPageState;
			raise_PageStateChanged(this, setupPageState);
		}
		
		protected void RevertDoneCb_(uint revertId)
		{
			// Only a completion whose id matches m_savingId clears the pending revert. Any other
			// id is ignored.
			if (revertId == m_savingId)
			{
				m_isPendingRevert = false;
			}
		}
		#endregion

		/// <summary>
		/// A control starts with the default page state, nothing pending and saving id 0.
		/// </summary>
		public SetupViewControlBase3()
		{
			m_setupPageState = default(SetupPageState_t);
			m_isPendingCommit = false;
			m_isPendingRevert = false;
			m_savingId = 0;
		}
	}
}
