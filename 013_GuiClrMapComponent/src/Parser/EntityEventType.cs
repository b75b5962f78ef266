/*
 * Names the two kinds of event that entity event details can carry.
 */
namespace GuiClr.MapComponent.Parser
{
    public enum EntityEventType
    {
        status,
        alarm
    }
}
