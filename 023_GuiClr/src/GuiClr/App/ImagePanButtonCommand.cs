/*
 * Declares a toggle-button command with an empty constructor; all behavior comes from
 * ToggleButtonCommand.
 */
using System.Windows.Forms;
using GuiClr.Base;
using GuiClr.Base.MenuStructure;
using GuiClr.Base.Helpers;

namespace GuiClr.App
{
    public class ImagePanButtonCommand : ToggleButtonCommand
    {
        public ImagePanButtonCommand()
        {
        }
    }
}
