/*
 * Declares a MenuToggleCommand subclass whose empty constructor adds no behavior.
 */
using System.Windows.Forms;

using GuiClr.Base;

namespace GuiClr.App
{
    public class OpenHelpButtonCommand : MenuToggleCommand
    {
        public OpenHelpButtonCommand()
        {
        }
    }
}
