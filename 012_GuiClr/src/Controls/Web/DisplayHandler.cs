/*
 * Display callbacks for a CefSharp browser that act on one notification only: address changes go
 * to AddressChanged subscribers as the new address string. Every other notification is ignored,
 * and each bool-returning hook returns false so CEF keeps its default handling.
 */
namespace GuiClr.Controls.Web
{
    using System.Collections.Generic;

    using CefSharp;
    using CefSharp.Structs;
    using CefSharp.Enums;

    public class DisplayHandler : IDisplayHandler
    {
        public void OnAddressChanged(IWebBrowser chromiumWebBrowser, AddressChangedEventArgs addressChangedArgs)
        {
            // The null-conditional on the arguments means null event args raise the event with a
            // null address instead of throwing.
            AddressChanged?.Invoke(addressChangedArgs?.Address);
        }

        public event System.Action<string> AddressChanged;

        public bool OnAutoResize(IWebBrowser chromiumWebBrowser, IBrowser browser, Size newSize)
        {
            return false;
        }

        public bool OnConsoleMessage(IWebBrowser chromiumWebBrowser, ConsoleMessageEventArgs consoleMessageArgs)
        {
            return false;
        }

        public void OnFaviconUrlChange(IWebBrowser chromiumWebBrowser, IBrowser browser, IList<string> urls)
        {
        }

        public void OnFullscreenModeChange(IWebBrowser chromiumWebBrowser, IBrowser browser, bool fullscreen)
        {
        }

        public void OnLoadingProgressChange(IWebBrowser chromiumWebBrowser, IBrowser browser, double progress)
        {
        }

        public void OnStatusMessage(IWebBrowser chromiumWebBrowser, StatusMessageEventArgs statusMessageArgs)
        {
        }

        public void OnTitleChanged(IWebBrowser chromiumWebBrowser, TitleChangedEventArgs titleChangedArgs)
        {
        }

        public bool OnTooltipChanged(IWebBrowser chromiumWebBrowser, ref string text)
        {
            return false;
        }

        public bool OnCursorChange(IWebBrowser chromiumWebBrowser, IBrowser browser, System.IntPtr cursor, CursorType type, CursorInfo customCursorInfo)
	    {
	        return false;
	    }
    }
}
