/*
 * Provides a toolbar button that opens a new web link editing dialog modally on each click, after
 * the base class raises Click. OnAllowedChanged_ shows or hides the button to match whether the
 * action is allowed.
 */
using System;
using System.Windows.Forms;
using GuiClr.App;
using GuiClr.Base.Controls;
using Label = GuiClr.Base.Controls.Label;
using GuiClr.ControlTemplates;
using NativeBridge;

namespace GuiClr.Forms
{
	public class CreateWebLinkButtonCommand : EditWebLinkButton
	{
		public CreateWebLinkButtonCommand()
		{
		}
	}
	public class EditWebLinkButton : ToolStripButton
	{
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			EditWebLinkForm linkForm = new EditWebLinkForm();
			linkForm.ShowDialog();
		}

		protected void OnAllowedChanged_(bool bAllowed)
		{
			base.Visible = bAllowed;
		}
		protected void Destruct_()
		{
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					Destruct_();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
