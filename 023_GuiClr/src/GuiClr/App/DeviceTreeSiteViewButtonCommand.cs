/*
 * Declares a MonitorModeButtonCommand subclass that adds nothing beyond an empty constructor.
 */
using GuiClr.Base;

namespace GuiClr.App
{
    public class DeviceTreeSiteViewButtonCommand : MonitorModeButtonCommand
    {
        public DeviceTreeSiteViewButtonCommand()
        {
        }
    }
}
