/*
 * Declares ConfirmationAlert, an internal class that has no members.
 */
using Telerik.Windows.Controls;

namespace GuiClr.App.Alerts
{
	class ConfirmationAlert
	{
	}
}
