using GuiClr.App;
using GuiClr.MapComponent.Parser;
using GuiClr.MapComponent.Parser.Interfaces.Json;

namespace GuiClr.MapComponent.Events
{
    /// <summary>
    /// Represents a general Map event. The only property we require is the name of the device
    /// to notify observers the device that has an event.
    /// </summary>
    public interface IMapEvent
    {
        /// <summary>
        /// Returns the JSON payload that is sent to the map for this event.
        /// </summary>
        IJsonEntityEvent GetPayload();
        /// <summary>
        /// The device the event belongs to; observers use it to locate the marker.
        /// </summary>
        DeviceGid DeviceId { get; }
    }
}
