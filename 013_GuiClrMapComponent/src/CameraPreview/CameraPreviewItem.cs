/*
 * Holds the device id of one camera to show in the preview, without alarm details.
 */
using GuiClr.App;

namespace GuiClr.MapComponent.CameraPreview
{
    public class CameraPreviewItem : ICameraPreviewItem
    {
        public CameraPreviewItem(DeviceGid deviceId)
        {
            DeviceId = deviceId;
        }

        public DeviceGid DeviceId { get; set; }
    }
}
