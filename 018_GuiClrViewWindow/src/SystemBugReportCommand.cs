using EagleClr;
using GuiClr;
using GuiClr.App;
using GuiClr.Forms;
using System;

namespace GuiClr.ViewWindow
{
	/// <summary>
	/// A single-instance command that opens the system bug report form. It is shown only while
	/// logged in, follows login changes through an event, and Dispose unsubscribes from that event.
	/// </summary>
	internal class SystemBugReportCommand : SingletonCommand<SystemBugReportCommand>, IDisposable
	{
		public SystemBugReportCommand()
		{
			Text = Localization.GetString("ShowSystemBugReportCommandText");
			ToolTip = Localization.GetString("ShowSystemBugReportCommandToolTip");
			Available = GuiManager.Instance.LoginManager.IsLoggedIn;
			GuiManager.Instance.LoginManager.IsLoggedInChanged += UpdateAvailable_;
		}

		public void Dispose()
		{
			GuiManager.Instance.LoginManager.IsLoggedInChanged -= UpdateAvailable_;
		}

		private void UpdateAvailable_()
		{
			Available = GuiManager.Instance.LoginManager.IsLoggedIn;
		}

		protected override void Execute_()
		{
			SingletonMainWindowChildForm<SystemBugReportForm>.ShowInstance();
		}
	}
}
