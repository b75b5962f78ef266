using GuiClr.App;

namespace GuiClr.MapComponent.CameraPreview
{
    /// <summary>
    /// Represents a Camera preview.
    /// </summary>
    public interface ICameraPreviewItem
    {
        /// <summary>
        /// Gid of the device whose preview this item shows.
        /// </summary>
        DeviceGid DeviceId { get; set; }
    }
}
