/*
 * Abstract base for setup view controls. It leaves commit, revert, defaults and error queries to
 * subclasses and keeps the page state and pending flags. PageStateChangedCb_ and RevertDoneCb_
 * update that state and raise PageStateChanged for listeners.
 */
using CmnClient;
using GuiClr.Client.Controls;

namespace GuiClr.Client.ViewControls
{
	public abstract class SetupPageControlBase : NativeHandles.ReferencedModelBase, ISetupVC
	{
		// The setup requests each view control sends to its native model (abstract here, as the
		// interface leaves them to the concrete controls).
		public abstract void CommitChanges(bool bIgnoreNonErrorResults);

		public abstract void RevertChanges();

		public abstract void RestoreDefaults();

		public abstract int GetSetupPageError();

        /// <summary>
        /// Last page state reported through PageStateChangedCb_; GetSetupPageState returns it.
        /// </summary>
        private SetupPageState_t m_setupPageState;
		private bool              m_isPendingCommit;
		private bool              m_isPendingRevert;
		private uint              m_savingId;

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
		public virtual event VoidHandler Edited;
		protected virtual void raise_Edited()
		{
			VoidHandler pEvent = Edited;

			if (pEvent != null)
			{
				pEvent();
			}
		}
		public virtual event SetupPageStateHandler PageStateChanged;
		protected virtual void raise_PageStateChanged(object param0, SetupPageState_t param1)
		{
			SetupPageStateHandler pEvent = PageStateChanged;

			if (pEvent != null)
			{
				pEvent(param0, param1);
			}
		}
		public virtual event ResultIdHandler CommitDone;
		/// <summary>
		/// Stores the state before raising, so handlers that call GetSetupPageState see the new
		/// value.
		/// </summary>
		protected void PageStateChangedCb_(SetupPageState_t setupPageState)
		{
			m_setupPageState = setupPageState;

			raise_PageStateChanged(this, setupPageState);
		}
		/// <summary>
		/// Clears the pending revert only when the id matches m_savingId; other ids are ignored.
		/// For example, with m_savingId 0, revert id 0 clears the flag and id 3 leaves it set.
		/// </summary>
		protected void RevertDoneCb_(uint revertId)
		{
			if (revertId == m_savingId)
			{
				m_isPendingRevert = false;
			}
		}
		/// <summary>
		/// Starts with the default page state, no pending operations and a saving id of 0.
		/// </summary>
		public SetupPageControlBase()
		{
			m_setupPageState  = default(SetupPageState_t);
			m_isPendingCommit = false;
			m_isPendingRevert = false;
			m_savingId        = 0u;
		}
	}
}
