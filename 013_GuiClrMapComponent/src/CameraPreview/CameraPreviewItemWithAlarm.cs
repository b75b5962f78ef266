/*
 * Pairs a camera's device id with the alarm it belongs to, so the preview can show that alarm
 * alongside the camera.
 */
using GuiClr.App;

namespace GuiClr.MapComponent.CameraPreview
{
    public class CameraPreviewItemWithAlarm : ICameraPreviewItem
    {
        public CameraPreviewItemWithAlarm(DeviceGid deviceId, IAlarmInfo alarmInfo)
        {
            DeviceId = deviceId;
            AlarmInfo = alarmInfo;
        }

        public DeviceGid DeviceId { get; set; }

        public IAlarmInfo AlarmInfo { get; set; }
    }
}
