using System.Windows.Forms;


using NativeHandles;

namespace GuiClr.Client.ViewControls
{
	///	<summary>
	///	Superclass for control set setup vcs.
	///	</summary>

	public abstract class SetupViewControlBase2 : ViewControlBase3, ISetupVC
	{
		// The setup requests each view control sends to its native model (abstract here, as the
		// interface leaves them to the concrete controls).
		public abstract void CommitChanges(bool bIgnoreNonErrorResults);

		public abstract void RevertChanges();

		public abstract void RestoreDefaults();

		public abstract int GetSetupPageError();

		#region Events

		public virtual CmnClient.SetupPageState_t GetSetupPageState()
		{
			return m_setupPageState;
		}

		///	<summary>
		///	Whether a commit is pending.
		///	</summary>
		public virtual bool IsPendingCommit()
		{
			return m_isPendingCommit;
		}

		public virtual bool IsPendingRevert()
		{
			return m_isPendingRevert;
		}

		///	<summary>
		///	Occurs when the underlying object changes.
		///	</summary>
		public virtual event VoidHandler Edited;

		///	<summary>
		///	Raises the Edited event.
		///	</summary>
		protected virtual void raise_Edited()
		{
			// Copied first so a handler removed on another thread cannot null the event between
			// the check and the call.
			VoidHandler handler = Edited;
			if (handler != null)
				handler();
		}

		///	<summary>Occurs when the setup page state changes.</summary>
		public virtual event SetupPageStateHandler PageStateChanged;
		
		///	<summary>Raises PageStateChanged.</summary>
		protected virtual void raise_PageStateChanged( object sender, CmnClient.SetupPageState_t pageState )
		{
			SetupPageStateHandler handler = PageStateChanged;
			if (handler != null)
				handler(sender, pageState);
		}


		#region Restore implementation

		///	<summary>Occurs when a commit is done.</summary>
		public virtual event ResultIdHandler CommitDone;
		#endregion

		///	<summary>
		///	Updates the internal state and passes the event on to externals.
		///	</summary>
		protected void PageStateChangedCb_(
			CmnClient.SetupPageState_t setupPageState )
		{
			// Stored before raising, so handlers calling GetSetupPageState read the new state.
			m_setupPageState = setupPageState;

			raise_PageStateChanged(this, setupPageState);
		}

		#endregion

		protected void RevertDoneCb_( uint revertId )
		{
			// Only the revert matching the current saving id clears the pending flag; replies for
			// other ids are ignored.
			if (revertId == m_savingId)
				m_isPendingRevert = false;
		}

		CmnClient.SetupPageState_t m_setupPageState;
		bool m_isPendingCommit;
		bool m_isPendingRevert;
		uint m_savingId;

		public SetupViewControlBase2()
		{
			// Starts disabled with no commit or revert pending and saving id zero.
			m_setupPageState = CmnClient.SetupPageState_t.SPS_Disabled;
			m_isPendingCommit = false;
			m_isPendingRevert = false;
			m_savingId = 0;
		}
	}
}
