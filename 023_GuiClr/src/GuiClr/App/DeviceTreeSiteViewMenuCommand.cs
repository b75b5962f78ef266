/*
 * Declares a site device-tree menu command for the site view, adding nothing.
 */
using GuiClr.Base.Helpers;

namespace GuiClr.App
{
    public class DeviceTreeSiteViewMenuCommand : SiteDeviceTreeMenuCommand
    {
        public DeviceTreeSiteViewMenuCommand() { }
    }
}
