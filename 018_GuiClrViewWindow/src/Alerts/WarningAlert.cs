/*
 * Declares an empty internal class with no members or behavior.
 */
namespace GuiClr.ViewWindow.Alerts
{
    class WarningAlert
    {
    }
}
