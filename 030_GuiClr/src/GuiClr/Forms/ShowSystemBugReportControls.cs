/*
 * Provides a toolbar button that opens the shared system bug report window. The window is shown
 * through the singleton helper before the base class raises Click, and disposal adds no cleanup of
 * its own.
 */
using System;
using System.Windows.Forms;
using GuiClr.App;

namespace GuiClr.Forms
{
	public class ShowSystemBugReportButtonCommand : SystemBugReportButton
	{
		public ShowSystemBugReportButtonCommand()
		{
		}
	}
	public class SystemBugReportButton : ToolStripButton
	{
		protected override void OnClick(EventArgs e)
		{
			SingletonMainWindowChildForm<SystemBugReportForm>.ShowInstance();
			base.OnClick(e);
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
