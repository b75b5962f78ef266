/*
 * Carries one camera's new online or offline status and turns it into the JSON entity event that
 * the map receives, with the status wrapped as the event's details.
 */
using GuiClr.App;
using GuiClr.MapComponent.Parser;
using GuiClr.MapComponent.Parser.Interfaces.Json;
using GuiClr.MapComponent.Parser.Json;

namespace GuiClr.MapComponent.Events
{
    public class CameraStatusMapEvent : MapEventBase, ICameraStatusMapEvent
    {
        private readonly EntityStatusType m_entityStatusType;

        public CameraStatusMapEvent(DeviceGid deviceGid, EntityStatusType entityStatusType)
        {
            // m_deviceGid is the base-class field behind DeviceId.
            m_deviceGid = deviceGid;
            m_entityStatusType = entityStatusType;
        }

        public override IJsonEntityEvent GetPayload()
        {
            var details = new JsonEntityStatusDetails(m_entityStatusType);
            return new JsonEntityEvent(m_deviceGid, details);
        }
    }
}
