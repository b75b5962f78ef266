/*
 * A menu item bound to one layout index and a view window. It refreshes through Update_ when the
 * view control reports a change to that index. It is enabled only while a docked view panel
 * exists.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
using System.Windows.Forms;


namespace GuiClr.ViewLayout
{
	public partial class ViewLayoutMenuCommand2 : ToolStripMenuItem
	{
		private byte m_index;

		private GuiClr.ViewWindow.ViewWindow m_pViewWindow;

		private readonly NativeHandles.ViewControlHandle m_pVC;

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Detaching runs first because it reaches the layout event through m_pVC,
					// which is disposed last.
					this.DetachHandlers_();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						this.m_pVC.Dispose();
					}
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private void DetachHandlers_()
		{
			// Removal works with a fresh delegate because delegates compare equal by target and
			// method.
			this.m_pVC.op_MemberSelection().LayoutChanged -= new UInt8Handler(this.OnLayoutChanged_);
			this.m_pViewWindow.CurrentDockedViewPanelChanged -= new GuiClr.ViewWindow.ViewPanelEventHandler(this.OnCurrentDockedViewPanelChanged_);
		}

		private void OnLayoutChanged_(byte index)
		{
			if (index == this.m_index)
			{
				this.Update_();
			}
		}

		private void OnCurrentDockedViewPanelChanged_(GuiClr.ViewWindow.ViewPanel pViewPanel)
		{
			bool enabled;
			if (pViewPanel != null)
			{
				enabled = true;
			}
			else
			{
				enabled = false;
			}
			base.Enabled = enabled;
		}
	}
}
