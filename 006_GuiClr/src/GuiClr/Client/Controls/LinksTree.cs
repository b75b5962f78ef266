/*
 * A device tree that holds a counted reference to a LinksSetupVC and a native private part, and
 * passes link events on to its own subscribers. Destruct_ removes the tree's handlers from the
 * view control's QueryResult and Removed events, and both the dispose and finalize paths run it.
 * On dispose, the base control, the native part and then the view-control reference are each
 * released in a finally, so a throw does not skip the later steps.
 */
using System.Windows.Forms;
using Eagle;
using NativeHandles;

namespace GuiClr.Client.Controls
{
	internal unsafe partial class LinksTree : GuiClr.DeviceTree.DeviceTree
	{
		private readonly ViewControlRef m_pLinksSetupVC;

		private readonly LinksTreeNativeRef m_pNativeImpl;

		private void OnDispose_()
		{
			Destruct_();
		}

		private void OnFinalize_()
		{
			Destruct_();
		}

		#region Event

		public event LinkAddHandler ValidateAdd;
		protected void raise_ValidateAdd(CmnSys.Link_t* value0, bool* value1)
		{
			LinkAddHandler handler = ValidateAdd;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}

		public event GuiClr.Client.ViewControls.LinksHandler LinksReceived;
		protected void raise_LinksReceived(std.LinkList* value0)
		{
			GuiClr.Client.ViewControls.LinksHandler handler = LinksReceived;
			if (handler != null)
			{
				handler(value0);
			}
		}

		#endregion

		private void Destruct_()
		{
			m_pLinksSetupVC.op_MemberSelection().QueryResult -= OnQueryResult_;
			m_pLinksSetupVC.op_MemberSelection().Removed -= OnRemoved_;
		}

		private LinksTreePrivateImpl* LinksNativeImpl { get { return this.m_pNativeImpl.GetRef(); } }

		protected override void Dispose(bool b)
		{
			if (b)
			{
				try
				{
					OnDispose_();
					// This return still runs the nested finally blocks, so the base control and
					// both references are released; only the finalizer steps below are skipped.
					return;
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						try
						{
							this.m_pNativeImpl.Dispose();
						}
						finally
						{
							this.m_pLinksSetupVC.Dispose();
						}
					}
				}
			}
			try
			{
				OnFinalize_();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
