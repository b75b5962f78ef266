using System.Windows.Forms;
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.MenuStructure;
using GuiClr.Base.Commands;

namespace GuiClr.App
{
    /// <summary>
    /// Menu entry that opens the Galrarel website; it is a StringCommand and defines no members, so
    /// everything comes from the base class.
    /// </summary>
    public class OpenGalrarelWebsiteMenuCommand : StringCommand
    {
        public OpenGalrarelWebsiteMenuCommand()
        {
        }
    }
}
