/*
 * Checks a single device identifier and reports pass or fail.
 */
using GuiClr.App;

namespace GuiClr.ViewWindow.Export.Helpers
{
    public interface IDeviceValidator
    {
        bool ValidateDevice(DeviceGid deviceGid);
    }
}
