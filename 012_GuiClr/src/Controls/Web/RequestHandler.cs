/*
 * CEF request hooks for the embedded browser that mostly keep defaults but handle certificate
 * errors, HTTP authentication and the resource handler lookup. A certificate error is allowed when
 * its SHA-256 fingerprint is already known, when the page is on the configured server endpoint and
 * passes the custom check, or when the user accepts a modal warning. Accepted fingerprints are
 * added to KnownCertificates and announced through KnownCertificatesChanged. Authentication
 * requests from both overloads go to the injected username/password prompt, and every request gets
 * the same ResourceRequestHandler.
 */
namespace GuiClr.Controls.Web
{
    using System;
    using System.Collections.Generic;
    using System.Security.Cryptography.X509Certificates;
    using System.Windows;

    using CefSharp;

    using EagleClr;

    using GuiClr.WpfBase;
    using GuiClr.WpfBase.Dialogs;

    using NetClr;

    public class RequestHandler : IRequestHandler
    {
        private readonly IUsernamePasswordPromptProxy m_userNamePasswordProxy;

        /// <summary>
        /// Holds lowercase, 64-character hex SHA-256 fingerprints in the form GetSha2Thumbprint_
        /// produces; entries in any other form never match.
        /// </summary>
        public HashSet<string> KnownCertificates { get; set; } = new HashSet<string>();

        /// <summary>
        /// Compared with the scheme and authority of each failing URL; its Fqdn is passed to the
        /// custom certificate check.
        /// </summary>
        public IAppEndpoint ServerEndpoint { get; set; } = new AppEndpoint();

        public ResourceRequestHandler ResourceRequestHandler { get; } = new ResourceRequestHandler();

        public RequestHandler(IUsernamePasswordPromptProxy userNamePasswordProxy)
        {
            m_userNamePasswordProxy = userNamePasswordProxy;
        }

        public event Action<HashSet<string>> KnownCertificatesChanged;

        public bool CanGetCookies(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request)
        {
            return true;
        }

        public bool CanSetCookie(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, Cookie cookie)
        {
            return true;
        }

        public bool GetAuthCredentials(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, bool isProxy, string host, int port,
            string realm, string scheme, IAuthCallback callback)
        {
            // Both overloads ignore host, realm and scheme and return whether the prompt produced
            // a valid credential.
            return PromptForUserNamePassword_(callback);
        }

        public bool GetAuthCredentials(IWebBrowser chromiumWebBrowser, IBrowser browser, string originUrl, bool isProxy, string host, int port,
            string realm, string scheme, IAuthCallback callback)
        {
            return PromptForUserNamePassword_(callback);
        }

        public IResponseFilter GetResourceResponseFilter(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IResponse response)
        {
            return null;
        }

        public bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool userGesture, bool isRedirect)
        {
            // Returning false lets every navigation proceed.
            return false;
        }

        public CefReturnValue OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback)
        {
            // For now, return the value that makes no changes to any request
            return CefReturnValue.Continue;
        }

        public bool OnCertificateError(IWebBrowser chromiumWebBrowser, IBrowser browser, CefErrorCode errorCode, string requestUrl, ISslInfo sslInfo, IRequestCallback callback)
        {
            // Disposing the callback causes MCEF to crash if we're disallowing load of bad resource
            if (callback.IsDisposed) return false;

            bool canContinue;
            var localhost = new Uri(requestUrl).GetLeftPart(UriPartial.Authority) == ServerEndpoint.ToString();
            // The condition below short-circuits. The custom verification runs only for an unknown
            // fingerprint on the server endpoint, and the popup appears only when both earlier
            // checks fail.
            var fingerprint = GetSha2Thumbprint_(sslInfo.X509Certificate);

            // Show warning popup only if we haven't seen this certificate before
            // and don't already trust its issuer
            if (KnownCertificates.Contains(fingerprint) ||
                (localhost && SslUtils.VerifyCustomCertificate(sslInfo.X509Certificate, requestUrl, ServerEndpoint.Fqdn)) ||
                 ShowCertificatePopup_(fingerprint, sslInfo.X509Certificate))
            {
                // Adding a fingerprint already in the set does nothing, but the event still fires
                // on every accepted error and passes the live set, not a copy.
                KnownCertificates.Add(fingerprint);
                KnownCertificatesChanged?.Invoke(KnownCertificates);

                // Continue(true) lets the load proceed, and the using block then disposes the
                // callback. Returning true tells CEF the error is being handled.
                using (callback)
                {
                    callback.Continue(true);
                    canContinue = true;
                }
            }
            else
            {
                // On rejection the callback is disposed without Continue, and false tells CEF to
                // cancel the request.
                callback.Dispose();
                return false;
            }

            return canContinue;
        }

        public bool OnOpenUrlFromTab(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, WindowOpenDisposition targetDisposition, bool userGesture)
        {
            return false;
        }

        public void OnPluginCrashed(IWebBrowser chromiumWebBrowser, IBrowser browser, string pluginPath)
        {
            // When a plugin crashes we can execute an action here to bring the chromium
            // window forward as it might be in the background obscuring the error message
            // from CEF
            var activateBrowser = pluginPath != null;
            if (activateBrowser)
                chromiumWebBrowser.Focus();
        }

        public bool OnProtocolExecution(IWebBrowser chromiumWebBrowser, IBrowser browser, string url)
        {
            return true;
        }

        public bool OnQuotaRequest(IWebBrowser chromiumWebBrowser, IBrowser browser, string originUrl, long newSize, IRequestCallback callback)
        {
            return false;
        }

        public void OnRenderProcessTerminated(IWebBrowser chromiumWebBrowser, IBrowser browser, CefTerminationStatus status)
        {

        }

        public void OnRenderViewReady(IWebBrowser chromiumWebBrowser, IBrowser browser)
        {

        }

        public void OnResourceLoadComplete(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame,
                                            IRequest request, IResponse response, UrlRequestStatus status,
                                            long receivedContentLength)
        {

        }

        public void OnResourceRedirect(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame,
                                        IRequest request, IResponse response, ref string newUrl)
        {

        }

        public bool OnResourceResponse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IResponse response)
        {
            return false;
        }

        public bool OnSelectClientCertificate(IWebBrowser chromiumWebBrowser, IBrowser browser, bool isProxy, string host,
                                                int port, X509Certificate2Collection certificates, ISelectClientCertificateCallback callback)
        {
            return true;
        }

        public IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling)
        {
            // The same instance serves every request, so any state it keeps is shared across all
            // of them.
            return ResourceRequestHandler;
        }

        public void OnDocumentAvailableInMainFrame(IWebBrowser chromiumWebBrowser, IBrowser browser)
        {

        }

        /// <summary>
        /// Continue is called only for a valid credential. The callback and the credential are
        /// disposed either way, and the validity is returned so CEF knows whether the request was
        /// handled.
        /// </summary>
        private bool PromptForUserNamePassword_(IAuthCallback callback)
        {
            // Disposing the callback causes MCEF to crash if we're disallowing load of bad resource
            if (callback.IsDisposed) return false;

            var credential = m_userNamePasswordProxy.ShowUsernamePasswordPrompt();
            var isValid = credential.IsValid;
            if (isValid)
            {
                callback.Continue(credential.Username, credential.Password);
            }
            callback.Dispose();
            credential.Dispose();
            return isValid;
        }

        /// <summary>
        /// SHA-256 over the certificate's raw DER bytes. BitConverter renders the hash as
        /// dash-separated pairs, which are joined and lowercased, so 32 bytes become 64 hex
        /// characters.
        /// </summary>
        private static string GetSha2Thumbprint_(X509Certificate2 cert)
        {
            byte[] binHash;
            using (var alg = new System.Security.Cryptography.SHA256Cng())
            {
                binHash = alg.ComputeHash(cert.RawData);
            }
            return BitConverter.ToString(binHash).Replace("-", string.Empty).ToLower();
        }

        /// <summary>
        /// Dispatcher.Invoke blocks the calling CEF thread until the modal dialog closes on the WPF
        /// thread. The result comes back through the captured local.
        /// </summary>
        private static bool ShowCertificatePopup_(string fingerprint, X509Certificate2 certificate)
        {
            var result = false;
            Application.Current.Dispatcher.Invoke(() =>
            {
                var dialogContext = new WebBrowserCertDialog(fingerprint, certificate);
                result = DialogManager.ShowModal(dialogContext);
            });
            return result;
        }
    }
}
