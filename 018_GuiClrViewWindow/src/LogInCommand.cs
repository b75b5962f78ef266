/*
 * Singleton command that opens the site login UI. Its availability is set when it is built: the
 * login manager must be able to log in and the app must have SiteLogin. It is hidden while
 * IsStroomingLogin is true.
 */
using GuiClr.App;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// command for logging into a remote site
    /// </summary>
    internal class LogInCommand : SingletonCommand<LogInCommand>
    {
        public LogInCommand()
        {
            Text = EagleClr.Localization.GetString("LogInCommandText");
            Image = GuiClr.Res.ResourceLoader.GetImageSource("ServerLarge");
            Available = GuiManager.Instance.LoginManager.CanLogin &&
                GuiManager.Instance.HasCap(App.AppCaps_t.SiteLogin);
            Visible = !GuiManager.Instance.LoginManager.IsStroomingLogin;
        }

        protected override void Execute_()
        {
            GuiManager.Instance.ShowSiteLogin();
        }
    }
}
