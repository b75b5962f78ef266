/*
 * Declares a StringCommand subclass that adds nothing beyond an empty constructor.
 */
using GuiClr.Base;
using GuiClr.Base.Commands;

namespace GuiClr.App
{
    public class ImagePanMenuCommand : StringCommand
    {
        public ImagePanMenuCommand()
        {
        }
    }
}
