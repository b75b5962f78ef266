/*
 * Declares WarningAlert, an internal class in the alerts namespace that has no members.
 */
namespace GuiClr.App.Alerts
{
	class WarningAlert
	{
	}
}
