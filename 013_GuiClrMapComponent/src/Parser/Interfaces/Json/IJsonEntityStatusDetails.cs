/*
 * Status variant of event details, carrying an online or offline value.
 */
namespace GuiClr.MapComponent.Parser.Interfaces.Json
{
    public interface IJsonEntityStatusDetails : IJsonEntityEventDetails
    {
        EntityStatusType Status { get; }
    }
}
