/*
 * Exposes a flag for showing camera previews, an observable list of preview items, and a handler
 * that takes a single device id.
 */
using System.Collections.ObjectModel;
using GuiClr.App;

namespace GuiClr.MapComponent.CameraPreview
{
    public interface ICameraPreviewProxy
    {
        bool ShouldShowCameraPreview { get; set; }

        ObservableCollection<ICameraPreviewItem> CameraPreviewItems { get; }

        void HandleCameraPreview(DeviceGid deviceGid);
    }
}
