/*
 * A toolbar button bound to one layout index and a view window. It refreshes through Update_ when
 * the view control reports a change to its own index. It is enabled only while a docked view panel
 * exists.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace GuiClr.ViewLayout
{
	public partial class ViewLayoutButtonBase : ToolStripButton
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
					// Handlers are removed first and m_pVC is disposed last, because
					// DetachHandlers_ reaches the layout event through m_pVC.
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
			this.Enabled = pViewPanel != null;
		}
	}
}
