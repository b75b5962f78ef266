using GuiClr.Base;
using GuiClr.Base.Controls;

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
