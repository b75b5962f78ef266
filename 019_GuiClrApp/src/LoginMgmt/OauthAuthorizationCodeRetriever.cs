/*
 * Shows the OAuth sign-in browser as a modal dialog on the WPF UI thread and returns the code it
 * captured. Dispatcher.Invoke blocks the calling thread until the dialog closes, so callers on
 * worker threads wait synchronously.
 */
using GuiClr.Controls;

namespace GuiClr.App.LoginMgmt
{
    public class OauthAuthorizationCodeRetriever : IOauthAuthorizationCodeRetriever
    {
        public string RetrieveAuthenticationCode(string url)
        {
            return System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                var oauthBrowser = new OauthWebBrowser(url);
                DialogManager.ShowModal(oauthBrowser);
                return oauthBrowser.Code;
            });
        }
    }
}
