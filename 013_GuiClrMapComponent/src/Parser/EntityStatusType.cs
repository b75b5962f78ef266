/*
 * Lists the two status values that status details and dragged entities expose.
 */
namespace GuiClr.MapComponent.Parser
{
    public enum EntityStatusType
    {
        online,
        offline
    }
}
