/*
 * Builds camera-status events from a device id and a status type, and alarm-status events from
 * alarm info and a device id.
 */
using GuiClr.App;
using GuiClr.MapComponent.Parser;

namespace GuiClr.MapComponent.Events
{
    /// <summary>
    /// Library for creating mapevents.
    /// </summary>
    public interface IMapEventFactory
    {
        ICameraStatusMapEvent CreateCameraStatusMapEvent(DeviceGid deviceGid, EntityStatusType entityStatusType);
        IAlarmStatusMapEvent CreateAlarmStatusMapEvent(IAlarmInfo info, DeviceGid device);
    }
}
