using System.Windows.Forms;

using Eagle;
using GuiClr.Base.Controls;
using GuiClr.App;

namespace GuiClr.ViewWindow
{
	partial class UserNotificationErrorDialog : UserNotificationEvent
	{
		public UserNotificationErrorDialog()
		{
		}
	}
}
