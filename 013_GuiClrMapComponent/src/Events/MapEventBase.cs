/*
 * Base for map events: it stores the target device id and leaves the JSON payload to each
 * subclass.
 */
using GuiClr.App;
using GuiClr.MapComponent.Parser.Interfaces.Json;

namespace GuiClr.MapComponent.Events
{
    public abstract class MapEventBase : IMapEvent
    {
        protected DeviceGid m_deviceGid;

        public DeviceGid DeviceId => m_deviceGid;

        public abstract IJsonEntityEvent GetPayload();
    }
}
