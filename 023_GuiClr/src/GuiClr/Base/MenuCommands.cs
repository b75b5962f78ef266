using System.Windows.Forms;

// The bases of the menu and toolbar commands (overlays, zoom, help, feedback, device-tree views):
// each command is a menu item or toolbar button that the main menu and toolbars add as it is; the
// command's own class is what tells them apart.

namespace GuiClr.Base.Commands
{
    /// <summary>
    /// A menu item command shown by its text.
    /// </summary>
    public class StringCommand : ToolStripMenuItem
    {
    }
}

namespace GuiClr.Base.MenuStructure
{
    /// <summary>
    /// A toolbar button that stays pressed while its option is on.
    /// </summary>
    public class ToggleButtonCommand : ToolStripButton
    {
        public ToggleButtonCommand()
        {
            CheckOnClick = true;
        }
    }
}

namespace GuiClr.Base
{
    /// <summary>
    /// A menu item that is checked while its option is on.
    /// </summary>
    public class MenuToggleCommand : ToolStripMenuItem
    {
        public MenuToggleCommand()
        {
            CheckOnClick = true;
        }
    }

    /// <summary>
    /// A toolbar button that runs its command once a click.
    /// </summary>
    public class SimpleButtonCommand : ToolStripButton
    {
    }

    /// <summary>
    /// A toolbar button that switches a monitoring mode on and off.
    /// </summary>
    public class MonitorModeButtonCommand : ToolStripButton
    {
        public MonitorModeButtonCommand()
        {
            CheckOnClick = true;
        }
    }
}

namespace GuiClr.Base.Helpers
{
    /// <summary>
    /// A menu item that shows the device tree in one of its views.
    /// </summary>
    public class DeviceTreeMenuCommand : ToolStripMenuItem
    {
    }

    /// <summary>
    /// A menu item that shows the device tree in the site view.
    /// </summary>
    public class SiteDeviceTreeMenuCommand : ToolStripMenuItem
    {
    }

    /// <summary>
    /// A toolbar button that shows the device tree in one of its views.
    /// </summary>
    public class DeviceTreeButtonCommand : ToolStripButton
    {
    }
}
