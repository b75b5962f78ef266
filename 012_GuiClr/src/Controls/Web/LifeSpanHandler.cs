/*
 * Browser lifetime callbacks whose only active part is popup interception. CEF is told not to open
 * its own popup window, and the target URL and requested size are raised through PopupRequest so
 * the host can show the page itself. Dispose drops the subscribers.
 */
namespace GuiClr.Controls.Web
{
    using System;

    using CefSharp;

    public class LifeSpanHandler : ILifeSpanHandler, IDisposable
    {
        public bool DoClose(IWebBrowser chromiumWebBrowser, IBrowser browser)
        {
            return false;
        }

        public void OnAfterCreated(IWebBrowser chromiumWebBrowser, IBrowser browser)
        {
        }

        public void OnBeforeClose(IWebBrowser chromiumWebBrowser, IBrowser browser)
        {
        }

        public bool OnBeforePopup(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame,
            string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture,
            IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings,
            ref bool noJavascriptAccess, out IWebBrowser newBrowser)
        {
            // Height is passed before width, in the order the Action declares. Returning true with
            // newBrowser set to null cancels CEF's own popup.
            PopupRequest?.Invoke(targetUrl, windowInfo.Height, windowInfo.Width);
            newBrowser = null;
            return true;
        }

        public event Action<string, int, int> PopupRequest;

        public void Dispose()
        {
            PopupRequest = null;
        }
    }
}
