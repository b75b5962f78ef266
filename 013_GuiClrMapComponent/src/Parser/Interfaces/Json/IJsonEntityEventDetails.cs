/*
 * Base for event details, which the status and alarm details extend.
 */
namespace GuiClr.MapComponent.Parser.Interfaces.Json
{
    public interface IJsonEntityEventDetails
    {
        EntityEventType EventType { get; }
    }
}
