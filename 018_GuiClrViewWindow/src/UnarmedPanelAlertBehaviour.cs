/*
 * Whether an alert for an unarmed panel is ignored or added to that panel.
 */
namespace GuiClr.ViewWindow
{
    public enum UnarmedPanelAlertBehaviour
    {
        IgnoreAlert,
        AddToUnarmedPanel,
    }
}
