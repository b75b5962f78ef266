// Stand-in for CefSharp (the embedded Chromium browser, not served and needing a native engine). It is a
// plain stand-in: there is no page engine, so no page is drawn and no script runs (EvaluateScriptAsync
// answers that it failed). It keeps the state the client sets and reads (address, handlers, bound
// objects, zoom, cookies in memory) and raises the load events when a page is loaded. Only the members
// that 012, 013, 015 and 018 use are here; the handler interfaces list the calls the browser makes.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace CefSharp
{
    public class CefSettings
    {
        private readonly Dictionary<string, string> m_commandLineArgs = new Dictionary<string, string>();

        public string Locale { get; set; }
        public string CachePath { get; set; }
        public string RootCachePath { get; set; }
        public int RemoteDebuggingPort { get; set; }

        public void DisableGpuAcceleration()
        {
            m_commandLineArgs["disable-gpu"] = "1";
        }
    }

    public static class CefSharpSettings
    {
        public static bool ConcurrentTaskExecution { get; set; }
    }

    public static class Cef
    {
        private static readonly RequestContext ms_globalRequestContext = new RequestContext();

        public static bool IsInitialized { get; private set; }

        public static bool Initialize(CefSettings settings)
        {
            IsInitialized = true;
            return true;
        }

        public static ICookieManager GetGlobalCookieManager(ICompletionCallback callback = null) => ms_globalRequestContext.GetCookieManager(callback);

        public static IRequestContext GetGlobalRequestContext() => ms_globalRequestContext;
    }

    public class Cookie
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Domain { get; set; }
        public string Path { get; set; }
        public bool Secure { get; set; }
        public bool HttpOnly { get; set; }
    }

    public interface ICookieVisitor : IDisposable
    {
        bool Visit(Cookie cookie, int count, int total, ref bool deleteCookie);
    }

    public interface ISetCookieCallback
    {
        void OnComplete(bool success);
    }

    public interface ICompletionCallback
    {
        void OnComplete();
    }

    public interface ICookieManager : IDisposable
    {
        bool VisitAllCookies(ICookieVisitor visitor);
        Task<List<Cookie>> VisitAllCookiesAsync();
        bool SetCookie(string url, Cookie cookie, ISetCookieCallback callback = null);
        Task<bool> SetCookieAsync(string url, Cookie cookie);
        bool DeleteCookies(string url = null, string name = null);
        bool FlushStore(ICompletionCallback callback);
    }

    /// <summary>Cookies kept in memory for the life of the process.</summary>
    internal class CookieManager : ICookieManager
    {
        private readonly List<Cookie> m_cookies = new List<Cookie>();

        public bool VisitAllCookies(ICookieVisitor visitor)
        {
            List<Cookie> cookies;
            lock (m_cookies)
            {
                cookies = m_cookies.ToList();
            }
            for (int i = 0; i < cookies.Count; ++i)
            {
                bool delete = false;
                bool goOn = visitor.Visit(cookies[i], i, cookies.Count, ref delete);
                if (delete)
                {
                    lock (m_cookies)
                    {
                        m_cookies.Remove(cookies[i]);
                    }
                }
                if (!goOn)
                {
                    break;
                }
            }
            visitor.Dispose();
            return true;
        }

        public Task<List<Cookie>> VisitAllCookiesAsync()
        {
            lock (m_cookies)
            {
                return Task.FromResult(m_cookies.ToList());
            }
        }

        public bool SetCookie(string url, Cookie cookie, ISetCookieCallback callback = null)
        {
            if (string.IsNullOrEmpty(cookie.Domain) && Uri.TryCreate(url, UriKind.Absolute, out Uri uri))
            {
                cookie.Domain = uri.Host;
            }
            lock (m_cookies)
            {
                m_cookies.RemoveAll(c => c.Name == cookie.Name && c.Domain == cookie.Domain && c.Path == cookie.Path);
                m_cookies.Add(cookie);
            }
            callback?.OnComplete(true);
            return true;
        }

        public Task<bool> SetCookieAsync(string url, Cookie cookie) => Task.FromResult(SetCookie(url, cookie));

        public bool DeleteCookies(string url = null, string name = null)
        {
            string host = Uri.TryCreate(url ?? string.Empty, UriKind.Absolute, out Uri uri) ? uri.Host : null;
            lock (m_cookies)
            {
                m_cookies.RemoveAll(c => (host == null || c.Domain == host) && (string.IsNullOrEmpty(name) || c.Name == name));
            }
            return true;
        }

        public bool FlushStore(ICompletionCallback callback)
        {
            callback?.OnComplete();
            return true;
        }

        public void Dispose()
        {
        }
    }

    public interface IRequestContext : IDisposable
    {
        ICookieManager GetCookieManager(ICompletionCallback callback);
        void ClearCertificateExceptions(ICompletionCallback callback);
        void CloseAllConnections(ICompletionCallback callback);
    }

    public class RequestContext : IRequestContext
    {
        private readonly CookieManager m_cookieManager = new CookieManager();

        public ICookieManager GetCookieManager(ICompletionCallback callback)
        {
            callback?.OnComplete();
            return m_cookieManager;
        }

        public void ClearCertificateExceptions(ICompletionCallback callback) => callback?.OnComplete();

        public void CloseAllConnections(ICompletionCallback callback) => callback?.OnComplete();

        public void Dispose()
        {
        }
    }

    public class JavascriptResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public object Result { get; set; }
    }

    public interface IJavascriptCallback : IDisposable
    {
        bool CanExecute { get; }
        Task<JavascriptResponse> ExecuteAsync(params object[] parms);
    }

    public class BindingOptions
    {
    }

    public interface IJavascriptObjectRepository
    {
        void Register(string name, object objectToBind, bool isAsync = false, BindingOptions options = null);
        bool UnRegister(string name);
    }

    /// <summary>The objects the client binds for page scripts, by name.</summary>
    internal class JavascriptObjectRepository : IJavascriptObjectRepository
    {
        private readonly Dictionary<string, object> m_objects = new Dictionary<string, object>();

        public void Register(string name, object objectToBind, bool isAsync = false, BindingOptions options = null)
        {
            if (m_objects.ContainsKey(name))
            {
                throw new ArgumentException($"An object is already registered under the name {name}.", nameof(name));
            }
            m_objects[name] = objectToBind;
        }

        public bool UnRegister(string name) => m_objects.Remove(name);
    }

    public interface IFrame : IDisposable
    {
        string Url { get; }
        bool IsMain { get; }
        void ExecuteJavaScriptAsync(string code, string scriptUrl = "about:blank", int startLine = 1);
        void Undo();
        void Redo();
        void Cut();
        void Copy();
        void Paste();
        void SelectAll();
        void ViewSource();
    }

    public interface IBrowserHost : IDisposable
    {
        void Print();
    }

    public interface IBrowser : IDisposable
    {
        IFrame MainFrame { get; }
        IFrame FocusedFrame { get; }
        bool CanGoBack { get; }
        bool CanGoForward { get; }
        bool IsLoading { get; }
        IBrowserHost GetHost();
        void GoBack();
        void GoForward();
        void Reload(bool ignoreCache = false);
    }

    public interface IWebBrowser : IDisposable
    {
        string Address { get; }
        bool IsBrowserInitialized { get; }
        bool IsLoading { get; }
        bool CanGoBack { get; }
        bool CanGoForward { get; }
        IRequestHandler RequestHandler { get; set; }
        ILifeSpanHandler LifeSpanHandler { get; set; }
        IDisplayHandler DisplayHandler { get; set; }
        IContextMenuHandler MenuHandler { get; set; }
        IDownloadHandler DownloadHandler { get; set; }
        IRenderProcessMessageHandler RenderProcessMessageHandler { get; set; }
        IJavascriptObjectRepository JavascriptObjectRepository { get; }
        event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;
        event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;
        event EventHandler<LoadErrorEventArgs> LoadError;
        void Load(string url);
        IBrowser GetBrowser();
        bool Focus();
    }

    public static class WebBrowserExtensions
    {
        public static IFrame GetMainFrame(this IWebBrowser browser) => browser.GetBrowser()?.MainFrame;

        public static void ExecuteScriptAsync(this IWebBrowser browser, string script) => browser.GetMainFrame()?.ExecuteJavaScriptAsync(script);

        public static void ExecuteScriptAsyncWhenPageLoaded(this IWebBrowser browser, string script, bool oneTime = true)
        {
            if (browser.IsBrowserInitialized && !browser.IsLoading)
            {
                browser.ExecuteScriptAsync(script);
                return;
            }
            EventHandler<LoadingStateChangedEventArgs> handler = null;
            handler = (sender, args) =>
            {
                if (args.IsLoading)
                {
                    return;
                }
                if (oneTime)
                {
                    browser.LoadingStateChanged -= handler;
                }
                browser.ExecuteScriptAsync(script);
            };
            browser.LoadingStateChanged += handler;
        }

        /// <summary>There are no developer tools without an engine.</summary>
        public static void ShowDevTools(this IWebBrowser browser)
        {
        }

        /// <summary>Nothing renders the html; the address is loaded as an empty page.</summary>
        public static void LoadHtml(this IWebBrowser browser, string html, string url, System.Text.Encoding encoding) => browser.Load(url);
    }

    public class LoadingStateChangedEventArgs : EventArgs
    {
        public LoadingStateChangedEventArgs(IBrowser browser, bool canGoBack, bool canGoForward, bool isLoading)
        {
            Browser = browser;
            CanGoBack = canGoBack;
            CanGoForward = canGoForward;
            IsLoading = isLoading;
        }

        public IBrowser Browser { get; }
        public bool CanGoBack { get; }
        public bool CanGoForward { get; }
        public bool IsLoading { get; }
    }

    public class FrameLoadEndEventArgs : EventArgs
    {
        public FrameLoadEndEventArgs(IBrowser browser, IFrame frame, int httpStatusCode)
        {
            Browser = browser;
            Frame = frame;
            Url = frame.Url;
            HttpStatusCode = httpStatusCode;
        }

        public IBrowser Browser { get; }
        public IFrame Frame { get; }
        public string Url { get; }
        public int HttpStatusCode { get; }
    }

    public class LoadErrorEventArgs : EventArgs
    {
        public LoadErrorEventArgs(IBrowser browser, IFrame frame, CefErrorCode errorCode, string errorText, string failedUrl)
        {
            Browser = browser;
            Frame = frame;
            ErrorCode = errorCode;
            ErrorText = errorText;
            FailedUrl = failedUrl;
        }

        public IBrowser Browser { get; }
        public IFrame Frame { get; }
        public CefErrorCode ErrorCode { get; }
        public string ErrorText { get; }
        public string FailedUrl { get; }
    }

    public class AddressChangedEventArgs : EventArgs
    {
        public AddressChangedEventArgs(IBrowser browser, string address)
        {
            Browser = browser;
            Address = address;
        }

        public IBrowser Browser { get; }
        public string Address { get; }
    }

    public class TitleChangedEventArgs : EventArgs
    {
        public string Title { get; set; }
    }

    public class StatusMessageEventArgs : EventArgs
    {
        public string Value { get; set; }
    }

    public class ConsoleMessageEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class JavascriptException
    {
        public string Message { get; set; }
    }

    public enum CefErrorCode
    {
        None = 0,
        Failed,
        Aborted,
        ConnectionRefused,
        ConnectionFailed,
        NameNotResolved,
        AddressInvalid,
        AddressUnreachable,
        ConnectionTimedOut,
    }

    public enum CefReturnValue
    {
        Cancel,
        Continue,
        ContinueAsync,
    }

    public enum CefTerminationStatus
    {
        AbnormalTermination,
    }

    public enum UrlRequestStatus
    {
        Unknown,
    }

    public enum WindowOpenDisposition
    {
        Unknown,
    }

    public enum ContextMenuMediaType
    {
        None,
        Image,
    }

    public enum CefMenuCommand
    {
        NotFound = -1,
        Back = 100,
        Forward,
        Reload,
        Undo,
        Redo,
        Cut,
        Copy,
        Paste,
        SelectAll,
        Print,
        ViewSource,
        CustomFirst = 220,
    }

    public enum CefEventFlags
    {
        None = 0,
    }

    public interface IRequest
    {
        string Url { get; }
        string GetHeaderByName(string name);
    }

    public interface IResponse
    {
        int StatusCode { get; }
        NameValueCollection Headers { get; }
    }

    public interface IResponseFilter
    {
    }

    public interface ISslInfo
    {
        X509Certificate2 X509Certificate { get; }
    }

    public interface ICallbackBase : IDisposable
    {
        bool IsDisposed { get; }
    }

    public interface IRequestCallback : ICallbackBase
    {
        void Continue(bool allow);
    }

    public interface IAuthCallback : ICallbackBase
    {
        void Continue(string username, string password);
    }

    public interface ISelectClientCertificateCallback : ICallbackBase
    {
    }

    public interface IRunContextMenuCallback : ICallbackBase
    {
        void Cancel();
    }

    public interface IMenuModel
    {
        int Count { get; }
        string GetLabelAt(int index);
        CefMenuCommand GetCommandIdAt(int index);
        bool IsEnabledAt(int index);
        bool AddItem(CefMenuCommand commandId, string label);
    }

    public interface IContextMenuParams
    {
        ContextMenuMediaType MediaType { get; }
        string SourceUrl { get; }
    }

    public interface IPopupFeatures
    {
    }

    public interface IWindowInfo
    {
        int Width { get; set; }
        int Height { get; set; }
    }

    public interface IBrowserSettings
    {
    }

    public interface IDomNode
    {
    }

    // The handlers that the client gives the browser. The stand-in browser calls those that a load raises.
    public interface IRequestHandler
    {
    }

    public interface IResourceRequestHandler : IDisposable
    {
    }

    public interface ILifeSpanHandler
    {
        void OnAfterCreated(IWebBrowser chromiumWebBrowser, IBrowser browser);
        void OnBeforeClose(IWebBrowser chromiumWebBrowser, IBrowser browser);
    }

    public interface IDisplayHandler
    {
        void OnAddressChanged(IWebBrowser chromiumWebBrowser, AddressChangedEventArgs addressChangedArgs);
    }

    public interface IContextMenuHandler
    {
    }

    public interface IDownloadHandler
    {
    }

    public interface IRenderProcessMessageHandler
    {
        void OnContextCreated(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame);
        void OnContextReleased(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame);
    }
}

namespace CefSharp.Handler
{
    public class ResourceRequestHandler : IResourceRequestHandler
    {
        protected virtual bool OnResourceResponse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IResponse response)
        {
            return false;
        }

        public void Dispose()
        {
        }
    }
}

namespace CefSharp.Structs
{
    public struct Size
    {
        public Size(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }
    }

    public struct CursorInfo
    {
    }
}

namespace CefSharp.Enums
{
    public enum CursorType
    {
        Pointer,
    }
}
