/*
 * Declares a StringCommand subclass with an empty constructor; all menu behavior comes from the
 * base.
 */
using System.Windows.Forms;

using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.Commands;

namespace GuiClr.App
{
    public class LicensePlateOverlayMenuCommand : StringCommand
    {
        public LicensePlateOverlayMenuCommand()
        {
        }
    }
}
