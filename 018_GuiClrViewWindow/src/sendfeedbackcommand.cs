/*
 * Singleton command for leaving feedback. It is given a localized label, tooltip and image, and
 * when executed it opens Customization.FeedbackUrl in a web browser.
 */
using EagleClr;

using GuiClr;
using GuiClr.Res;
using GuiClr.App;
using GuiClr.Base.Helpers;
using ResourceLoader = GuiClr.Res.ResourceLoader;

namespace GuiClr.ViewWindow
{
  class SendFeedbackCommand : SingletonCommand<SendFeedbackCommand>
  {
    public SendFeedbackCommand()
    {
      Text = Localization.GetString("LeaveFeedbackCommandText");
      Image = ResourceLoader.GetImageSource("GalrarelLogo");
      ToolTip = Localization.GetString("LeaveFeedbackCommandToolTip");
    }

    protected override void Execute_()
    {
      WebBrowserHelper.LaunchBrowser(Customization.FeedbackUrl);
    }
  }
}
