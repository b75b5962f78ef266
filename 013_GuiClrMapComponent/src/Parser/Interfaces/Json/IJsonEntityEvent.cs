/*
 * Pairs an event id with its details, whose EventType marks them as status or alarm.
 */
namespace GuiClr.MapComponent.Parser.Interfaces.Json
{
    public interface IJsonEntityEvent
    {
        string Id { get; }
        IJsonEntityEventDetails Details { get; }
    }
}
