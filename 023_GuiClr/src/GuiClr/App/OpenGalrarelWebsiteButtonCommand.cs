using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.Io;

namespace GuiClr.App
{
    /// <summary>
    /// Simple button that opens the Galrarel website; it adds nothing beyond SimpleButtonCommand.
    /// </summary>
    public class OpenGalrarelWebsiteButtonCommand : SimpleButtonCommand
    {
        public OpenGalrarelWebsiteButtonCommand()
        {
        }
    }
}
