/*
 * Declares two command types for the physical device-tree view, a menu command and a button
 * command, each with an empty constructor.
 */
using GuiClr.Base.Helpers;

namespace GuiClr.App
{
    public class DeviceTreePhysicalViewMenuCommand : DeviceTreeMenuCommand
    {
        public DeviceTreePhysicalViewMenuCommand() { }
    }

    public class DeviceTreePhysicalViewButtonCommand : DeviceTreeButtonCommand
    {
        public DeviceTreePhysicalViewButtonCommand() { }
    }
}
