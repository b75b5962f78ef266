using System;
using GuiClr.App;
using CefSharp.Wpf;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// Defines a Generic Cef Proxy Class methods.
    /// </summary>
    public interface ICefJsProxyBase : IDisposable, IBrowserEventObservable
    {
        /// <summary>
        /// This will allow a user to reload the browser.
        /// </summary>
        void ReloadBrowser();

        /// <summary>
        /// This will allow a user to see more info about errors in the browser.
        /// </summary>
        void ShowDevTools();

        /// <summary>
        /// Attach a browser to the proxy so that the proxy can access events on the browser.
        /// </summary>
        void AttachBrowser(IWpfWebBrowser webBrowser);
    }
}
