/*
 * Creates camera-status and alarm-status map events, so that handlers get them through
 * IMapEventFactory instead of constructing events themselves.
 */
using GuiClr.App;
using GuiClr.MapComponent.Parser;

namespace GuiClr.MapComponent.Events
{
    public class MapEventFactory : IMapEventFactory
    {
        public ICameraStatusMapEvent CreateCameraStatusMapEvent(DeviceGid deviceGid, EntityStatusType entityStatusType) => new CameraStatusMapEvent(deviceGid, entityStatusType);

        public IAlarmStatusMapEvent CreateAlarmStatusMapEvent(IAlarmInfo info, DeviceGid device) => new AlarmStatusMapEvent(info, device);
    }
}
