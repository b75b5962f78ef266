/*
 * Declares a StringCommand subclass whose empty constructor adds nothing, leaving all menu
 * behavior to the base class.
 */
using System.Windows.Forms;

using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.Commands;

namespace GuiClr.App
{
    public class CameraLocationOverlayMenuCommand : StringCommand
    {
        public CameraLocationOverlayMenuCommand()
        {
        }
    }
}
