using System.Windows.Forms;
using Eagle.Interop;
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.Io;
using GuiClr.Base.Controls.SiteTree;
using GuiClr.Base.MenuStructure;
using GuiClr.Base.SiteTree;
using GuiClr.Base.Commands;
using GuiClr.Base.Io.ServerSide;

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
