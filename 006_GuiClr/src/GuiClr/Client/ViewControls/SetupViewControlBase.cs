/*
 * Holds the setup-page state for view controls: the current page state, pending commit and revert
 * flags, and the id of the current save. Callbacks update this state. PageStateChangedCb_ stores
 * the new state and raises PageStateChanged with this control as sender. RevertDoneCb_ clears the
 * pending-revert flag only when the revert id matches the saving id. LinksSetupVC adds link query,
 * add and remove events and passes disposal straight to the base.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using CmnClient;
using CmnSys;
using Eagle;
using NativeHandles;

namespace GuiClr.Client.ViewControls
{
	public unsafe abstract class SetupViewControlBase : ViewControlBase, ISetupVC
	{
		#region Event

		public virtual event VoidHandler Edited;
		protected virtual void raise_Edited()
		{
			VoidHandler handler = Edited;
			if (handler != null)
			{
				handler();
			}
		}

		public virtual event SetupPageStateHandler PageStateChanged;
		protected virtual void raise_PageStateChanged(object value0, CmnClient.SetupPageState_t value1)
		{
			SetupPageStateHandler handler = PageStateChanged;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		public virtual event ResultIdHandler CommitDone;
		#endregion

		private SetupPageState_t m_setupPageState;
		private bool m_isPendingCommit;
		private bool m_isPendingRevert;
		private uint m_savingId;

		public virtual CmnClient.SetupPageState_t GetSetupPageState()
		{
			return m_setupPageState;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsPendingCommit()
		{
			return m_isPendingCommit;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsPendingRevert()
		{
			return m_isPendingRevert;
		}

		protected void PageStateChangedCb_(SetupPageState_t setupPageState)
		{
			// The state is stored before the event is raised, so a handler that calls
			// GetSetupPageState sees the new value.
			m_setupPageState = setupPageState;
			raise_PageStateChanged(this, setupPageState);
		}

		protected void RevertDoneCb_(uint revertId)
		{
			// Example: with m_savingId at 5, a callback for id 4 leaves the flag set, and only id
			// 5 clears it.
			if (revertId == m_savingId)
			{
				m_isPendingRevert = false;
			}
		}

		public SetupViewControlBase()
		{
			// The page state starts at the enum's zero value and the saving id starts at 0.
			m_setupPageState = (CmnClient.SetupPageState_t)0;
			m_isPendingCommit = false;
			m_isPendingRevert = false;
			m_savingId = 0u;
		}
	}

	public partial class LinksSetupVC : SetupViewControlBase
	{
		#region Event

		public event LinksHandler QueryResult;
		protected unsafe void raise_QueryResult(std.LinkList* value0)
		{
			LinksHandler handler = QueryResult;
			if (handler != null)
			{
				handler(value0);
			}
		}

		public event LinkHandler Added;
		protected unsafe void raise_Added(CmnSys.Link_t* value0)
		{
			LinkHandler handler = Added;
			if (handler != null)
			{
				handler(value0);
			}
		}

		public event LinkHandler Removed;
		protected unsafe void raise_Removed(CmnSys.Link_t* value0)
		{
			LinkHandler handler = Removed;
			if (handler != null)
			{
				handler(value0);
			}
		}


		#endregion

		public LinksSetupVC()
		{
		}

		private void OnDispose_()
		{
		}

		private void OnFinalize_()
		{
		}

		private void Destruct_()
		{
		}

		protected override void Dispose(bool b)
		{
			if (b)
			{
				base.Dispose(true);
				return;
			}
			base.Dispose(false);
		}
	}
}
