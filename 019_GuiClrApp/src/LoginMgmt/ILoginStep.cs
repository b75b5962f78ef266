using static GuiClr.Controls.DialogManager;

namespace GuiClr.App.LoginMgmt
{
    /// <summary>
    /// One stage of the sign-in flow, shown in a dialog with its own buttons.
    /// </summary>
    public interface ILoginStep
    {
        Buttons GetButtons();
        void SetLoginHandler(LoginResultHandler handler);
        /// <summary>
        /// Must be called before the step is shown so that it has the manager and the request.
        /// </summary>
        void SetLoginInfo(IGuiManagerBase guiManager, LoginRequest loginReq);
        /// <summary>
        /// If this step can re-attempt login, Try to return a request that would work again.
        /// This should return whatever was logged in, including a password if that was entered.
        /// Exception to rule: Password is not included in result if it was entered wrong.
        /// Returns null if we aren't able to retry (because it hasn't happened yet or whatever)
        /// </summary>
        LoginRequest GetRetryingRequest();
        /// <summary>
        /// True if it's not the first time the user is attempting to login (either password or identity provider login)
        /// </summary>
        bool IsRetrying { get; }
    }
}
