/*
 * A drop-down toolbar button whose menu is rebuilt each time it opens and torn down after it
 * closes. The menu lists one ViewLayoutMenuCommand per layout counted by GuiManager, then a
 * separator and a localized edit item. The button is enabled only while a docked view panel
 * exists.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
using System.Windows.Forms;


namespace GuiClr.ViewLayout
{
	public partial class ViewLayoutDropMenuCommand : ToolStripDropDownButton
	{
		private GuiClr.ViewWindow.ViewWindow m_pViewWindow;

		private ToolStripDropDownMenu m_pChildToolStrip;

		protected override void OnDropDownShow(EventArgs e)
		{
			// With no window or no current view panel, the menu is not rebuilt and whatever
			// DropDown is already set is shown.
			if (this.m_pViewWindow != null && this.m_pViewWindow.CurrentViewPanel != null)
			{
				if (this.m_pChildToolStrip != null)
				{
					ToolStripDropDownMenu oldToolStrip = this.m_pChildToolStrip;
					if (oldToolStrip != null)
					{
						oldToolStrip.Dispose();
					}
					this.m_pChildToolStrip = null;
				}
				this.m_pChildToolStrip = new ToolStripDropDownMenu();
				this.m_pChildToolStrip.ShowCheckMargin = false;
				// Menu position i corresponds to layout index i, from 0 up to NumViewLayouts minus
				// 1.
				for (byte index = 0; (uint)index < (uint)GuiClr.App.GuiManager.Instance.NumViewLayouts; index += 1)
				{
					ViewLayoutMenuCommand viewLayoutMenuCommand = new ViewLayoutMenuCommand(this.m_pViewWindow, index);
					viewLayoutMenuCommand.ShowShortcutKeys = false;
					this.m_pChildToolStrip.Items.Add(viewLayoutMenuCommand);
				}
				this.m_pChildToolStrip.Items.Add(new ToolStripSeparator());
				ToolStripMenuItem value = new ToolStripMenuItem(NativeHandles.Localization.GetString("ViewLayoutEditCommandText"), null, new EventHandler(this.OnEditButtonClick_));
				this.m_pChildToolStrip.Items.Add(value);
				this.DropDown = this.m_pChildToolStrip;
			}
			base.OnDropDownShow(e);
		}

		protected override void OnDropDownClosed(EventArgs e)
		{
			if (this.Owner != null && this.Owner.IsHandleCreated)
			{
				// Disposal is posted through BeginInvoke so the menu is not destroyed while its
				// own close notification is still running; without a created owner handle, the old
				// menu stays until the next opening replaces it.
				this.Owner.BeginInvoke(new VoidHandler(this.OnDropDownClosed_));
			}
			base.OnDropDownClosed(e);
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

		private void OnDropDownClosed_()
		{
			ToolStripDropDownMenu childToolStrip = this.m_pChildToolStrip;
			if (childToolStrip != null)
			{
				childToolStrip.Dispose();
			}
			this.m_pChildToolStrip = null;
			this.DropDown = null;
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
