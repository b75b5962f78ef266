/*
 * Singleton command that logs out of the remote site once the user confirms a yes/no prompt.
 * Availability starts from logged-in state, the SiteLogin capability and IsStroomingLogin being
 * false. After that, each IsLoggedInChanged resets it from the logged-in state alone.
 */
using GuiClr.App;
using GuiClr.Controls;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// command for logging out of a remote site
    /// </summary>
    internal class LogOutCommand : SingletonCommand<LogOutCommand>
    {
        private App.ILoginManager m_loginManager;

        public LogOutCommand()
        {
            m_loginManager = GuiManager.Instance.LoginManager;

            Text = EagleClr.Localization.GetString("LogOutCommandText");
            Image = GuiClr.Res.ResourceLoader.GetImageSource("LogoutLarge");
            // The handler is registered before Available is first set; later login changes then
            // update Available.
            m_loginManager.IsLoggedInChanged += OnLoggedInChanged_;
            Available = GuiManager.Instance.LoginManager.IsLoggedIn &&
                GuiManager.Instance.HasCap(App.AppCaps_t.SiteLogin) &&
                !GuiManager.Instance.LoginManager.IsStroomingLogin;
        }

        private void OnLoggedInChanged_()
        {
            Available = GuiManager.Instance.LoginManager.IsLoggedIn;
        }

        protected override void Execute_()
        {
            // Logout runs only when the modal prompt returns true.
            if (DialogManager.ShowModalMessageBox(EagleClr.Localization.GetString("LogOutPromptText"),
               EagleClr.Localization.GetString("LogOutPromptCaption"), DialogManager.Buttons.YesNo,
               DialogManager.Icon.Question))
            {
                GuiManager.Instance.LoginManager.Logout();
            }
        }
    }
}
