/*
 * Face match activation time entry adding device, event and image requestor, plus loading and
 * unloading of the captured image.
 */
using GuiClr.App;
using GuiClr.App.Search;

namespace GuiClr.ViewWindow
{
    public interface IFaceMatchActivationTimeDisplay : IActivationTimeDisplay
    {
        DeviceGid DeviceId { get; }
        IEventDeviceFaceMatchStart FaceMatchEvent { get; }
        IRoiImageRequestor ImageRequestor { get; }

        void LoadCapturedImage();
        void UnloadCapturedImage();
    }
}
