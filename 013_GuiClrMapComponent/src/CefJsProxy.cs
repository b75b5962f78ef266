using System;
using CefSharp;
using CefSharp.Wpf;
using GuiClr.MapComponent.Interfaces;
using GuiClr.App;

namespace GuiClr.MapComponent
{
    /// <summary>
    /// Class that acts as the main proxy between the CEFSharp browser object
    /// and the client. Used for interacting with the client using JS, and
    /// for attaching the render process message handler and the browser
    /// event observer to the CEFSharp browser object.
    /// </summary>
    public class CefJsProxy : ICefJsProxyBase, IDisposable, IBrowserEventObservable
    {
        #region ConstructorAndClassMembers

        IWpfWebBrowser m_browser = null;
        IBrowserEventObserver m_eventObserver = null;

        /// <summary>
        /// Simple base constructor for the CefJsProxy class.
        /// </summary>
        public CefJsProxy()
            :base()
        {
            // The subscription is to a singleton, so the singleton keeps this proxy alive until
            // Dispose removes the handler.
            GuiClr.App.GuiManager.Instance.ThemeManager.ThemeChanged += OnRalvibexThemeChanged_;
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Used to attach the browser proxy to the browser host. Allows
        /// operations such as RegisterJsObject to leverage the full
        /// functionality of the navigable browser object.
        /// </summary>
        /// <param name="webBrowser">A reference to the browser host.</param>
        public void AttachBrowser(IWpfWebBrowser webBrowser)
        {
            // Only the first browser is kept; later calls are ignored, so a second host never gets
            // the handler, the loading event or the observer registration.
            if (m_browser != null)
            {
                return;
            }
            m_browser = webBrowser;
            m_browser.RenderProcessMessageHandler = new CefJsRenderProcessMessageHandler();
            m_browser.LoadingStateChanged += OnLoadingStateChanged_;
            // An observer attached before the browser has no repository to bind to yet, so it is
            // registered here instead.
            if (m_eventObserver != null)
            {
                m_browser.JavascriptObjectRepository.Register(m_eventObserver.BindableObjectName, m_eventObserver, true);
            }
        }

        /// <summary>
        /// Reloads the browser via the accessibility feature.
        /// </summary>
        public void ReloadBrowser()
        {
            m_browser?.ReloadCommand?.Execute(null);
        }

        /// <summary>
        /// Shows Chromium DevTools inspector.
        /// </summary>
        public void ShowDevTools()
        {
            m_browser?.ShowDevTools();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Called when the application's Theme has been changed.
        /// </summary>
        void OnRalvibexThemeChanged_(object sender, EventArgs e)
        {
            // A theme change is picked up by reloading the whole page, and the page reads the
            // theme again on load.
            ReloadBrowser();
        }

        /// <summary>
        /// Called when the browser loading state changes. Useful to monitor when a full page reload is done.
        /// </summary>
        void OnLoadingStateChanged_(object sender, LoadingStateChangedEventArgs args)
        {
            // The observer sees IsLoading go true and then false, which is how it can tell that a
            // full reload has finished.
            m_eventObserver?.NotifyLoadingStateChanged(args.IsLoading);
        }

        #endregion
        #region IBrowserEventObservable Methods

        /// <summary>
        /// Attachs a browser observer object to be binded to the browser navigated to by this proxy.
        /// </summary>
        /// <param name="observer">A browser event observer.</param>
        /// <exception cref="NotSupportedException">If a browser observer has already been attached to this proxy.</exception>
        public void AttachProxy(IBrowserEventObserver observer)
        {
            // Only one observer may be bound at a time, because a single field backs the loading
            // notifications and the registration.
            if (m_eventObserver != null)
            {
                throw new NotSupportedException("Invalid operation when attempting to attach browser observer to proxy.");
            }
            m_eventObserver = observer;
            // When no browser is attached yet this only stores the observer, and AttachBrowser
            // registers it later.
            m_browser?.JavascriptObjectRepository.Register(observer.BindableObjectName, observer, isAsync: true);
        }

        /// <summary>
        /// Detaches the browser observer object from the proxy and unregisters it from the browser.
        /// </summary>
        /// <param name="observer">A browser observer object</param>
        public void DetachProxy(IBrowserEventObserver observer)
        {
            // The field is cleared whatever observer is passed in, while the unregister uses the
            // argument's BindableObjectName.
            m_eventObserver = null;
            m_browser?.JavascriptObjectRepository.UnRegister(observer.BindableObjectName);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Performs cleanup such as detaching events and freeing variables.
        /// </summary>
        public void Dispose()
        {
            // Unsubscribing first stops a theme change from reloading a browser that is about to
            // be released.
            GuiClr.App.GuiManager.Instance.ThemeManager.ThemeChanged -= OnRalvibexThemeChanged_;

            if (m_eventObserver != null)
            {
                m_browser?.JavascriptObjectRepository.UnRegister(m_eventObserver.BindableObjectName);
            }

            // After this, ReloadBrowser and ShowDevTools do nothing, because every browser call
            // goes through a null-conditional.
            m_browser = null;
            m_eventObserver = null;
        }

        #endregion
    }
}
