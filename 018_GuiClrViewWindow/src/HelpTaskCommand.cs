using EagleClr;
using GuiClr;
using GuiClr.App;
using GuiClr.Res;

namespace GuiClr.ViewWindow
{
	/// <summary>
	/// Command for toggling help mode.
	/// </summary>
	public class HelpTaskCommand : HelpCommand<HelpTaskCommand>
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public HelpTaskCommand()
		{
			// Menu text and glyph are both looked up by key from the localization and image
			// resources.
			Text = (string)Localization.GetString("NewTaskMenuHelp");
			Image = ResourceLoader.GetImageSource("GlyphIconsActionsMenuHelp");
		}
	}  // end of class HelpTaskCommand
}  // end of namespace GuiClr.ViewWindow
