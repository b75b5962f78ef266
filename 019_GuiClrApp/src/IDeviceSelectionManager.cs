/*
 * Declares finding the next camera, the previous camera, or the camera with a given logical id,
 * each as a DeviceGid.
 */
namespace GuiClr.App
{
    public interface IDeviceSelectionManager
    {
        DeviceGid FindNextCamera();
        DeviceGid FindPreviousCamera();
        DeviceGid FindCameraByLogicalId(uint id);
    }
}
