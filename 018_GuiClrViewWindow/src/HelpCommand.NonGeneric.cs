/*
 * A singleton menu command that takes its label and icon from localized resources. When run, it
 * asks the GUI manager to show help and then reports success to any listeners.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Res;
using System.Windows.Media;

namespace GuiClr.ViewWindow
{
  /**
   * <summary>Control the display of help information.</summary>
   */
  internal class HelpCommand : SingletonCommand<HelpCommand>
  {
    public HelpCommand()
    {
      Text = (string)Localization.GetString("NewTaskMenuHelp");
      Image = (ImageSource)ResourceLoader.GetImageSource("GlyphIconsActionsMenuHelp");
    }

    public static event BoolHandler Complete;

    protected override void Execute_()
    {
      GuiManager.Instance.DisplayHelp();

      // The static event is raised, always with true, only when at least one handler is
      // subscribed.
      if (HelpCommand.Complete != null)
        HelpCommand.Complete(true);
    }
  } 
}
