/*
 * Declares showing client reference objects, or one device, in a panel, optionally in a new
 * window.
 */
namespace GuiClr.App
{
    public interface ICameraInPanelHelper
    {
        void ShowClientRefObjectsInPanel(ClientRefObjects camerasToShow, bool shouldShowInNewWindow);
        void ShowDeviceInPanel(DeviceGid deviceGid, bool shouldShowInNewWindow);
    }
}
