/*
 * Wraps a CefSharp Chromium browser in a WPF control and exposes navigation, zoom, a home page,
 * certificate and cookie tracking, and scripted auto-login as dependency properties and routed
 * NavigationCommands. The constructor binds the commands, reads the login script template and
 * assigns the markup's browser to Browser. That assignment's change callback creates the CefSharp
 * handler objects and subscribes to their events and to the browser's own. Those callbacks are
 * marshalled onto the control's Dispatcher before they touch dependency properties. Zoom is held
 * as a percentage in ZoomLevel, where -1 means fit to width, and is converted to and from
 * Chromium's logarithmic zoom level.
 */
using CefSharp;
using EagleClr;
using GuiClr.Configs;
using GuiClr.Controls.Web;
using GuiClr.WpfBase.Dialogs;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace GuiClr.Controls
{
    /// <summary>
    ///     A web with a toolbar.
    /// </summary>
    public partial class WebBrowser : System.Windows.Controls.UserControl, System.IDisposable
    {
        /// <summary>
        /// Sentinel stored in ZoomLevel that means fit-to-width. The zoom callbacks skip it because
        /// it is not positive, and AutoFitZoom_ replaces it with a computed percentage once it
        /// runs.
        /// </summary>
        private const double k_autoZoom = -1;
        /// <summary>
        /// Upper bound for ZoomLevel, as a percentage. CanIncreaseZoom_ disables zoom-in at this
        /// value, and both the fit code and the conversion code clamp to it.
        /// </summary>
        private const float k_maxZoom = 400f;
        /// <summary>
        /// Lower bound for ZoomLevel, as a percentage. CanDecreaseZoom_ disables zoom-out at this
        /// value, and both the fit code and the conversion code clamp to it.
        /// </summary>
        private const float k_minZoom = 25f;
        /// <summary>
        /// Static, so one popup request at a time is handled across every WebBrowser in the
        /// process; OnPopUpRequest_ waits at most 500 ms for it.
        /// </summary>
        private static readonly System.Threading.SemaphoreSlim m_popupSemaphore =
            new System.Threading.SemaphoreSlim(1, 1);
        /// <summary>
        /// Format template read from configuration; {0} receives the credential's username and {1}
        /// its password in AddCredentialsToAccessControlAutoLoginScript_.
        /// </summary>
        private string m_accessControlAutoLoginScript;
        /// <summary>
        /// Handler objects created by AttachInnerBrowser_ and unhooked by DettachInnerBrowser_;
        /// they stay null until a Browser is set.
        /// </summary>
        private DisplayHandler m_displayHandler;
        private DownloadHandler m_downloadHandler;
        private LifeSpanHandler m_lifeSpanHandler;
        private RequestHandler m_requestHandler;
        /// <summary>
        /// Created once here and disposed in Dispose; attaching and detaching the inner browser
        /// never replaces it.
        /// </summary>
        private WebBrowserPopUpHandler m_popUpHandler;
        /// <summary>
        /// Local list of requested cookie names, so a request handler created later by
        /// AttachInnerBrowser_ starts with names added before any browser was attached.
        /// </summary>
        private List<string> m_requestedCookieNames;

        public WebBrowser()
        {
            InitializeComponent();
            // Gives this control its own request context, the one whose cookie manager Clone
            // copies cookies into.
            cefBrowser.RequestContext = RequestContext;

            // Toolbar commands bubble up to these bindings. Each CanExecute handler is re-queried
            // whenever CommandManager.InvalidateRequerySuggested runs after an address or zoom
            // change.
            CommandBindings.Add(new CommandBinding(NavigationCommands.GoToPage, GoToPageExecuted_, CanGoToPage_));
            CommandBindings.Add(new CommandBinding(NavigationCommands.BrowseBack, BrowseBackExecuted_,
                CanBrowseBack_));
            CommandBindings.Add(new CommandBinding(NavigationCommands.BrowseForward, BrowseForwardExecuted_,
                CanBrowseForward_));
            CommandBindings.Add(new CommandBinding(NavigationCommands.Refresh, BrowseRefreshExecuted_));
            CommandBindings.Add(new CommandBinding(NavigationCommands.IncreaseZoom, IncreaseZoomExecuted_,
                CanIncreaseZoom_));
            CommandBindings.Add(new CommandBinding(NavigationCommands.DecreaseZoom, DecreaseZoomExecuted_,
                CanDecreaseZoom_));
            CommandBindings.Add(new CommandBinding(NavigationCommands.Zoom, ZoomExecuted_));
            CommandBindings.Add(new CommandBinding(NavigationCommands.BrowseStop, BrowseStopExecuted_));
            CommandBindings.Add(new CommandBinding(NavigationCommands.FirstPage, FirstPageExecuted_, CanFirstPage_));
            // BrowseBack is a static WPF command, so clearing its default key gestures affects
            // every element in the application, not just this control.
            NavigationCommands.BrowseBack.InputGestures.Clear();
            m_popUpHandler = new WebBrowserPopUpHandler();

            m_requestedCookieNames = new List<string>();
            SetupAccessControlAutoLogin_();
            // The inner browser is the markup's; setting it attaches the handlers (last, as they
            // take the cookie names and the login script).
            Browser = cefBrowser;
        }

        /// <summary>
        ///     The event fired when the web page is navigated.
        /// </summary>
        public event System.EventHandler<System.Windows.Navigation.NavigationEventArgs> Navigated;

        /// <summary>
        ///     Used to notify that the user requested cookie was found.
        ///     This allows the container of the web browser to use the cookie for something
        /// </summary>
        public event RequestedCookieFoundHandler RaiseRequestedCookieFound;

        /// <summary>
        ///     A dependency property representing the <see cref="ICredential"> that are available for auto login.
        /// </summary>
        public static readonly DependencyProperty AcmCredentialsProperty =
            DependencyProperty.Register("AcmCredentials",
                typeof(List<ICredential>),
                typeof(WebBrowser),
                new UIPropertyMetadata(new List<ICredential>(), AcmCredentialsPropertyChanged_));

        /// <summary>
        ///     A dependency property representing the source of graphic on web page.
        /// </summary>
        public static readonly DependencyProperty BindableSourceProperty =
            DependencyProperty.Register("BindableSource",
                typeof(string),
                typeof(WebBrowser),
                new UIPropertyMetadata("about:blank", BindableSourcePropertyChanged_));

        /// <summary>
        ///     A dependency property representing the web browser owned by this control.
        /// </summary>
        public static readonly DependencyProperty BrowserProperty =
            DependencyProperty.Register("Browser",
                typeof(CefSharp.Wpf.ChromiumWebBrowser),
                typeof(WebBrowser),
                new UIPropertyMetadata(null, BrowserPropertyChanged_));

        /// <summary>
        ///     A dependency property representing the current url.
        /// </summary>
        public static readonly DependencyProperty CurrentUrlProperty =
            DependencyProperty.Register("CurrentUrl", typeof(string), typeof(WebBrowser),
                new UIPropertyMetadata(string.Empty));

        /// <summary>
        ///     A dependency property representing the IsNavigating Flag.
        /// </summary>
        public static readonly DependencyProperty IsNavigatingProperty =
            DependencyProperty.Register("IsNavigating", typeof(bool), typeof(WebBrowser),
                new UIPropertyMetadata(false));

        /// <summary>
        ///     A dependency property representing known certificates.
        /// </summary>
        public static readonly DependencyProperty KnownCertificateProperty =
            DependencyProperty.Register("KnownCertificates",
                typeof(HashSet<string>),
                typeof(WebBrowser),
                new UIPropertyMetadata(new HashSet<string>(), KnownCertificatePropertyChanged_));

        /// <summary>
        ///     A dependency property representing the NPAM app endpoint for this control.
        /// </summary>
        public static readonly DependencyProperty ServerEndpointProperty =
            DependencyProperty.Register("ServerEndpoint",
                typeof(IAppEndpoint),
                typeof(WebBrowser),
                new UIPropertyMetadata(new AppEndpoint(), ServerEndpointPropertyChanged_));
        /// <summary>
        ///     A dependency property representing the zoom percentage.
        ///     On set, the actual zoom level on the browser will be updated but may be corrected
        /// </summary>
        public static readonly DependencyProperty ZoomLevelProperty =
            DependencyProperty.Register("ZoomLevel", typeof(double), typeof(WebBrowser),
                new UIPropertyMetadata(k_autoZoom, ZoomLevelPropertyChanged_));

        /// <summary>
        ///     A dependency property representing the home page url
        /// </summary>
        public static readonly DependencyProperty HomePageProperty =
             DependencyProperty.Register("HomePage", typeof(string), typeof(WebBrowser),
                new UIPropertyMetadata(string.Empty));

        /// <summary>
        ///     A dependency property representing actions that would occur when web browser fails to load
        /// </summary>
        public static readonly DependencyProperty CustomErrorActionProperty =
            DependencyProperty.Register("CustomErrorAction", typeof(ICommand), typeof(WebBrowser), new UIPropertyMetadata());

        /// <summary>
        ///     Collects the certain user specified cookies
        /// </summary>
        /// <param name="cookieName">The name of the cookie to collect</param>
        public void AddCookieRequest(string cookieName)
        {
            // The handler exists only after a browser is attached; before that the name is kept
            // only in m_requestedCookieNames. That field is a List, so adding a name twice stores
            // it twice.
            if(m_requestHandler != null)
            {
                m_requestHandler.ResourceRequestHandler.RequestedCookieNames.Add(cookieName);
            }
            m_requestedCookieNames.Add(cookieName);
        }

        /// <summary>
        ///     Stops collecting the user specified cookie
        /// </summary>
        /// <param name="cookieName">The name of the cookie to stop collecting</param>
        public void RemoveCookieRequest(string cookieName)
        {
            // List.Remove drops only the first occurrence, so a name that was added twice needs
            // two removals to leave m_requestedCookieNames.
            if (m_requestHandler != null)
            {
                m_requestHandler.ResourceRequestHandler.RequestedCookieNames.Remove(cookieName);
            }
            m_requestedCookieNames.Remove(cookieName);
        }

        /// <summary>
        ///     A collection of Credentials that this control can use to automatically login to ACM.
        /// </summary>
        public List<ICredential> AcmCredentials
        {
            // Assigning a new list runs AcmCredentialsPropertyChanged_, which retries auto-login
            // for the current address; adding items to the existing list does not. Controls that
            // never assign one share the single default list from the metadata.
            get => (List<ICredential>)GetValue(AcmCredentialsProperty);
            set => SetValue(AcmCredentialsProperty, value);
        }

        /// <summary>
        ///     The current containing graphic.
        /// </summary>
        public string BindableSource
        {
            // Defaults to about:blank. Setting it runs BindableSourcePropertyChanged_, which
            // normalizes the value and navigates; OnIsBrowserInitializedChanged_ loads it again
            // once the browser is ready.
            get => (string)GetValue(BindableSourceProperty);
            set => SetValue(BindableSourceProperty, value);
        }

        /// <summary>
        ///     The internal cef browser used by this control.
        /// </summary>
        public CefSharp.Wpf.ChromiumWebBrowser Browser
        {
            // Assigning a browser runs BrowserPropertyChanged_, which builds and attaches a fresh
            // handler set; the constructor assigns the markup's cefBrowser.
            get => (CefSharp.Wpf.ChromiumWebBrowser)GetValue(BrowserProperty);
            set => SetValue(BrowserProperty, value);
        }

        /// <summary>
        ///     The current url
        /// </summary>
        public string CurrentUrl
        {
            // Updated from the display handler's address events, and read by GoToPageExecuted_ as
            // the address to load.
            get => (string)GetValue(CurrentUrlProperty);
            set => SetValue(CurrentUrlProperty, value);
        }

        /// <summary>
        ///     Whether or not this control is Navigating
        /// </summary>
        public bool IsNavigating
        {
            // Set from LoadingStateChanged; it is true while Chromium reports a load in progress.
            get => (bool)GetValue(IsNavigatingProperty);
            set => SetValue(IsNavigatingProperty, value);
        }

        /// <summary>
        ///     Certificates known to be good.
        /// </summary>
        public HashSet<string> KnownCertificates
        {
            // Assigning a set unions its entries into the attached request handler's set, and
            // certificates reported by the handler are unioned back into this one. Controls that
            // never assign a set share the default set from the metadata, so those additions land
            // there.
            get => (HashSet<string>)GetValue(KnownCertificateProperty);
            set => SetValue(KnownCertificateProperty, value);
        }

        /// <summary>
        ///     The NPAM endpoint to use for this control.
        /// </summary>
        public IAppEndpoint ServerEndpoint
        {
            // A new value is pushed to the request handler if one is attached; otherwise
            // AttachInnerBrowser_ passes the current value to the next handler it creates.
            get => (IAppEndpoint)GetValue(ServerEndpointProperty);
            set => SetValue(ServerEndpointProperty, value);
        }

        /// <summary>
        /// The Valid Percentage is between 25 and 400
        /// When auto zoom value is used (a value of -1), the zoom percentage becomes automatically calculated based on window
        /// </summary>
        public double ZoomLevel
        {
            // Positive values are applied to Chromium only once the browser is initialized. The
            // value -1 is never applied directly; instead it makes RefreshZoom_ fit the page to
            // the width.
            get => (double)GetValue(ZoomLevelProperty);
            set => SetValue(ZoomLevelProperty, value);
        }

        /// <summary>
        /// Encapsulates an alternative web page to go to during an error, for the first page navigation field
        /// </summary>
        public ICommand CustomErrorAction
        {
            // Executed with a null parameter after every load error except Aborted, but only when
            // its CanExecute returns true.
            get => (ICommand)GetValue(CustomErrorActionProperty);
            set => SetValue(CustomErrorActionProperty, value);
        }

        /// <summary>
        /// Home page url
        /// </summary>
        public string HomePage
        {
            // Loaded by the FirstPage command, which stays disabled while this is blank.
            get => (string)GetValue(HomePageProperty);
            set => SetValue(HomePageProperty, value);
        }

        /// <summary>
        /// Request Context 
        /// </summary>
        public CefSharp.IRequestContext RequestContext { get; } = new CefSharp.RequestContext();

        /// <summary>
        /// Creates a control that shares this one's credential list and certificate set objects,
        /// then copies every cookie from this request context into the new one. Other properties
        /// such as BindableSource, HomePage and ZoomLevel keep their defaults. After
        /// ConfigureAwait(false) the result may be returned off the UI thread, although the control
        /// itself is built on the calling thread.
        /// </summary>
        public async Task<object> Clone()
        {
            var browser = new WebBrowser
            {
                AcmCredentials = AcmCredentials,
                KnownCertificates = KnownCertificates
            };

            await browser.LoadCookiesAsync_(this).ConfigureAwait(false);

            return browser;
        }

        /// <summary>
        ///     When browser is clicked back, browse to previous web page in history
        /// </summary>
        private void BrowseBackExecuted_(object sender, ExecutedRoutedEventArgs e)
        {
            // Delegates to CefSharp's own back command. CanBrowseBack_ enables it only when the
            // browser is initialized and has history to go back to.
            Browser.BackCommand.Execute(sender);
        }

        /// <summary>
        ///     When browser is clicked forward, browse to the next web page in history
        /// </summary>
        private void BrowseForwardExecuted_(object sender, ExecutedRoutedEventArgs e)
        {
            Browser.ForwardCommand.Execute(sender);
        }

        /// <summary>
        ///     Action for refresh button
        /// </summary>
        private void BrowseRefreshExecuted_(object sender, ExecutedRoutedEventArgs e)
        {
            // Refresh has no CanExecute handler, so it is always enabled.
            Browser.ReloadCommand.Execute(sender);
        }

        /// <summary>
        ///     Stop loading the current address.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrowseStopExecuted_(object sender, ExecutedRoutedEventArgs e)
        {
            Browser?.StopCommand.Execute(sender);
        }

        /// <summary>
        /// Steps Chromium's zoom level down by ZoomLevelIncrement, which AttachInnerBrowser_ sets
        /// to 0.5, then reads the result back as a percentage. For example, level 0 becomes -0.5,
        /// and 1.2^-0.5 ≈ 0.913, so 91 is stored. Storing it fires ZoomLevelPropertyChanged_, which
        /// writes the percentage back through ConvertPercentageToZoomLevel_ and replaces the auto
        /// value -1.
        /// </summary>
        private void DecreaseZoomExecuted_(object sender, ExecutedRoutedEventArgs e)
        {
            if (Browser == null)
            {
                return;
            }

            Browser?.ZoomOutCommand?.Execute(sender);

            SetCurrentValue(ZoomLevelProperty, GetInnerBrowserZoomPercentage_());

            // Re-queries the zoom CanExecute handlers so the buttons disable at 25 or at 400.
            CommandManager.InvalidateRequerySuggested();
        }

        private void FirstPageExecuted_(object sender, ExecutedRoutedEventArgs e)
        {
            Browser?.Load(HomePage);
        }

        /// <summary>
        ///     Load the current url
        /// </summary>
        private void GoToPageExecuted_(object sender, ExecutedRoutedEventArgs e)
        {
            Browser?.Load(CurrentUrl);
        }
        /// <summary>
        /// Mirrors DecreaseZoomExecuted_: level 0 goes to 0.5, and 1.2^0.5 ≈ 1.095, so 110 is
        /// stored in ZoomLevel.
        /// </summary>
        private void IncreaseZoomExecuted_(object sender, ExecutedRoutedEventArgs e)
        {
            if (Browser == null)
            {
                return;
            }

            Browser?.ZoomInCommand?.Execute(sender);

            SetCurrentValue(ZoomLevelProperty, GetInnerBrowserZoomPercentage_());

            CommandManager.InvalidateRequerySuggested();
        }

        private void ZoomExecuted_(object sender, ExecutedRoutedEventArgs e)
        {
            var zoomLevel = e.Parameter as string;
            if (string.IsNullOrWhiteSpace(zoomLevel))
            {
                return;
            }

            if (System.Convert.ToDouble(zoomLevel) == k_autoZoom)
            {
                AutoFitZoom_(this);
            }
            else
            {
                SetCurrentValue(ZoomLevelProperty, GetInnerBrowserZoomPercentage_());
            }
        }

        /// <summary>
        ///     Determines whether backward browsing command available
        /// </summary>
        private void CanBrowseBack_(object sender, CanExecuteRoutedEventArgs e)
        {
            // Every CanExecute handler here requires an initialized browser. OnAddressChanged_
            // invalidates requery so that back and forward follow the history.
            e.CanExecute = Browser != null && Browser.IsBrowserInitialized
                                           && Browser.CanGoBack;
        }

        /// <summary>
        ///     Determines whether forward browsing command available
        /// </summary>
        private void CanBrowseForward_(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = Browser != null && Browser.IsBrowserInitialized
                                           && Browser.CanGoForward;
        }

        /// <summary>
        ///     Determines whether loading the current url is allowed
        /// </summary>
        private void CanGoToPage_(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = Browser != null && Browser.IsBrowserInitialized;
        }

        /// <summary>
        /// While ZoomLevel is still -1 (auto), decrease is disabled because -1 is not above 25,
        /// while increase stays enabled because -1 is below 400.
        /// </summary>
        private void CanDecreaseZoom_(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = Browser != null && Browser.IsBrowserInitialized
                                           && ZoomLevel > k_minZoom;
        }

        private void CanIncreaseZoom_(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = Browser != null && Browser.IsBrowserInitialized
                                           && ZoomLevel < k_maxZoom;
        }

        private void CanFirstPage_(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = Browser != null && Browser.IsBrowserInitialized
                                           && !string.IsNullOrWhiteSpace(HomePage);
        }

        /// <summary>
        /// Kill all associated resources whens shutting down
        /// </summary>
        public void Dispose()
        {
            // Unhooks and disposes the handler objects before disposing the browser; the popup
            // handler is disposed even when no browser was ever set.
            if (Browser != null)
            {
                DettachInnerBrowser_();
                Browser.Dispose();
            }

            m_popUpHandler?.Dispose();
        }

        /// <summary>
        /// Runs whenever Browser is assigned. Detaching first unhooks and releases the handlers
        /// from any previous attach, and then a fresh set is created.
        /// </summary>
        private static void BrowserPropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var webBrowser = obj as WebBrowser;

            if (webBrowser == null)
            {
                return;
            }

            webBrowser.DettachInnerBrowser_();
            webBrowser.AttachInnerBrowser_();
        }

        /// <summary>
        /// Translates the stored percentage into Chromium's zoom level. Values of zero or below,
        /// including -1, are skipped, as is any change before initialization; RefreshZoom_
        /// reapplies the value later. The event args are not read, which lets RefreshZoom_ pass
        /// default.
        /// </summary>
        private static void ZoomLevelPropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var webBrowser = obj as WebBrowser;

            if (webBrowser?.Browser == null)
            {
                return;
            }

            if (webBrowser.ZoomLevel > 0 && webBrowser.Browser.IsBrowserInitialized)
            {
                webBrowser.Browser.SetZoomLevel(ConvertPercentageToZoomLevel_(webBrowser.ZoomLevel));
            }
        }

        /// <summary>
        /// Retries auto-login against the browser's current address; LoginToAccessControl_ returns
        /// at once when there is no address.
        /// </summary>
        private static void AcmCredentialsPropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var webBrowser = obj as WebBrowser;

            if (webBrowser == null)
            {
                return;
            }

            webBrowser.LoginToAccessControl_(webBrowser.Browser?.Address);
        }

        /// <summary>
        /// Normalizes the new source with CreateURI_, runs auto-login for it, then navigates, and a
        /// blank source clears Address. If CreateURI_ returns null, uri.ToString() throws and the
        /// catch clears Address, as it does for any other exception.
        /// </summary>
        private static void BindableSourcePropertyChanged_(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var webBrowser = o as WebBrowser;
            var browser = webBrowser?.Browser;

            if (browser == null)
            {
                return;
            }

            try
            {
                var source = e.NewValue as string;
                var uri = CreateURI_(source);

                if (string.IsNullOrWhiteSpace(source))
                {
                    browser.Address = null;
                    return;
                }

                // Login runs before navigating. On an initialized browser the script executes in
                // the page already loaded; otherwise it waits for a page load. OnFrameLoadEnd_
                // attempts login again once the new page finishes.
                webBrowser.LoginToAccessControl_(uri.ToString());
                browser.Address = uri.ToString();
            }
            catch
            {
                browser.Address = null;
            }
        }

        /// <summary>
        /// UnionWith only adds, so this callback never removes certificates that the handler
        /// already knows.
        /// </summary>
        private static void KnownCertificatePropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var webBrowser = obj as WebBrowser;

            if (webBrowser?.KnownCertificates == null)
            {
                return;
            }

            webBrowser.m_requestHandler?.KnownCertificates?.UnionWith(webBrowser.KnownCertificates);
        }

        /// <summary>
        /// Without an attached handler, the new endpoint is picked up by AttachInnerBrowser_
        /// instead.
        /// </summary>
        private static void ServerEndpointPropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var webBrowser = obj as WebBrowser;

            if (webBrowser?.m_requestHandler != null)
            {
                webBrowser.m_requestHandler.ServerEndpoint = webBrowser.ServerEndpoint;
            }
        }

        /// <summary>
        /// Fits the page to an 800-pixel layout: narrower controls scale down proportionally, and
        /// wider ones stay at 100. A width of 600 gives 75, a width of 150 gives 18, which is
        /// raised to the 25 minimum, and the cast truncates, so 799 gives 99. Nothing changes while
        /// the control is not loaded.
        /// </summary>
        private static void AutoFitZoom_(DependencyObject src)
        {
            var browser = src as WebBrowser;

            if (browser?.IsLoaded == false)
            {
                return;
            }

            var percentage = browser.ZoomLevel;

            if (browser.ActualWidth < 800)
            {
                percentage = (int)(browser.ActualWidth / 800 * 100);
            }
            else
            {
                percentage = 100;
            }

            percentage = System.Math.Min(percentage, k_maxZoom);
            percentage = System.Math.Max(percentage, k_minZoom);

            if (browser.Browser != null)
            {
                // SetCurrentValue keeps any binding on ZoomLevel in place, fires
                // ZoomLevelPropertyChanged_ to apply the value, and replaces -1 in ZoomLevel with
                // the computed percentage.
                browser?.SetCurrentValue(WebBrowser.ZoomLevelProperty, percentage);
            }
        }

        /// <summary>
        /// Inverts Chromium's scale of 1.2 per level step: for 202 percent, log(2)/log(1.2) ≈ 3.8.
        /// Because the divisor is 101, 100 percent maps to about -0.055.
        /// </summary>
        private static double ConvertPercentageToZoomLevel_(double zoomPercentage)
        {
            return System.Math.Log(zoomPercentage / 101.0) / System.Math.Log(1.2);
        }

        /// <summary>
        /// Level 1 gives 120, level -1 gives 1.2^-1*100 ≈ 83, and level 10 gives 619, which is
        /// clamped to 400.
        /// </summary>
        private static double ConvertZoomLevelToPercentage_(double zoomLevel)
        {
            var percentage = System.Math.Round(System.Math.Pow(1.2, zoomLevel) * 100);
            return System.Math.Max(System.Math.Min(k_maxZoom, percentage), k_minZoom);
        }
        private static System.Uri CreateURI_(string url)
        {
            System.Uri theUrl;
            if (System.Uri.TryCreate(url, System.UriKind.Absolute, out theUrl))
            {
                return theUrl;
            }

            System.Uri.TryCreate(@"http://" + url, System.UriKind.Absolute, out theUrl);
            return theUrl;
        }

        private static string AddCredentialsToAccessControlAutoLoginScript_(
            string script,
            ICredential credential)
        {
            // string.Format fills {0} with the username and {1} with the password. A template that
            // refers to a higher index, or contains unescaped single braces, throws
            // FormatException.
            return string.Format(script, credential.Username, credential.Password);
        }

        /// <summary>
        /// Builds a fresh handler set for Browser and wires it up: address changes update
        /// CurrentUrl, popup requests go to OnPopUpRequest_, and the request handler gets the
        /// current certificates, endpoint and cookie names. Does nothing when there is no Browser.
        /// </summary>
        private void AttachInnerBrowser_()
        {
            if (Browser == null)
            {
                return;
            }

            m_displayHandler = new DisplayHandler();
            m_displayHandler.AddressChanged += OnAddressChanged_;

            m_lifeSpanHandler = new LifeSpanHandler();
            m_lifeSpanHandler.PopupRequest += OnPopUpRequest_;

            m_requestHandler = new RequestHandler(new UsernamePasswordPromtpProxy())
            {
                KnownCertificates = KnownCertificates,
                ServerEndpoint = ServerEndpoint,
            };

            m_requestHandler.KnownCertificatesChanged += OnKnownCertificatesChanged_;
            m_requestHandler.ResourceRequestHandler.RaiseRequestedCookieFound += RequestedCookieFoundHandler_;
            // Hands over the control's cookie-name list so that names added before attaching take
            // effect.
            m_requestHandler.ResourceRequestHandler.RequestedCookieNames = m_requestedCookieNames;

            m_downloadHandler = new DownloadHandler();

            Browser.LoadError += OnLoadError_;
            Browser.SizeChanged += OnBrowserSizeChanged_;
            Browser.IsBrowserInitializedChanged += OnIsBrowserInitializedChanged_;
            Browser.LoadingStateChanged += OnBrowserLoadingStateChanged_;
            Browser.FrameLoadEnd += OnFrameLoadEnd_;

            Browser.MenuHandler = new MenuHandler();
            Browser.RequestHandler = m_requestHandler;
            Browser.DisplayHandler = m_displayHandler;
            Browser.LifeSpanHandler = m_lifeSpanHandler;
            Browser.DownloadHandler = m_downloadHandler;
            // Each ZoomIn or ZoomOut step moves the Chromium level by 0.5, which is about 9.5
            // percent at level 0.
            Browser.ZoomLevelIncrement = 0.5;
        }

        /// <summary>
        /// Builds a minimal page from the localized title and body. The failed URL and the error
        /// text are HTML-encoded so they render as text.
        /// </summary>
        private static string CreateErrorHtml_(string url,
            string errorText)
        {
            var title = EagleClr.Localization.GetString("WebPanelUnreachableSiteTitle");
            var description = EagleClr.Localization.GetString("WebPanelUnreachableSiteBody")
                % System.Net.WebUtility.HtmlEncode(url);
            var encodedErrorText = System.Net.WebUtility.HtmlEncode(errorText);
            return "<html><style> body { background-color: White;}</style>"
                + $"<body><h3>{title}</h3><p>{description}</p><p>{encodedErrorText}</p></body></html>";
        }

        /// <summary>
        /// Unsubscribes from every handler and browser event that AttachInnerBrowser_ subscribed.
        /// The life-span and download handlers are disposed and the display handler is dropped; the
        /// next attach overwrites the fields.
        /// </summary>
        private void DettachInnerBrowser_()
        {
            if (m_lifeSpanHandler != null)
            {
                m_lifeSpanHandler.PopupRequest -= OnPopUpRequest_;
                m_lifeSpanHandler.Dispose();
            }

            if (m_displayHandler != null)
            {
                m_displayHandler.AddressChanged -= OnAddressChanged_;
                m_displayHandler = null;
            }

            if (m_downloadHandler != null)
            {
                m_downloadHandler.Dispose();
            }

            if (m_requestHandler != null)
            {
                m_requestHandler.KnownCertificatesChanged -= OnKnownCertificatesChanged_;
                m_requestHandler.ResourceRequestHandler.RaiseRequestedCookieFound -= RequestedCookieFoundHandler_;
            }

            if (Browser != null)
            {
                Browser.SizeChanged -= OnBrowserSizeChanged_;
                Browser.LoadingStateChanged -= OnBrowserLoadingStateChanged_;
                Browser.LoadError -= OnLoadError_;
                Browser.IsBrowserInitializedChanged -= OnIsBrowserInitializedChanged_;
                Browser.FrameLoadEnd -= OnFrameLoadEnd_;
            }
        }

        /// <summary>
        /// LoadHtml receives the failed URL as the page address, so the error page appears under
        /// it. Invoke blocks the calling thread until the load call returns on the dispatcher.
        /// </summary>
        private void DisplayErrorPage_(string url, string errorText)
        {
            Dispatcher.Invoke(() => 
            {
                var html = CreateErrorHtml_(url, errorText);
                Browser.LoadHtml(html, url, System.Text.Encoding.UTF8);
            });
        }

        /// <summary>
        /// Reads Chromium's current level and converts it with ConvertZoomLevelToPercentage_, so
        /// the result is already clamped to the range 25 to 400.
        /// </summary>
        private double GetInnerBrowserZoomPercentage_()
        {
            return ConvertZoomLevelToPercentage_(Browser.ZoomLevel);
        }

        private async Task LoadCookiesAsync_(WebBrowser parentWebBrowser)
        {
            if(parentWebBrowser != null)
            {
                var cookies = await parentWebBrowser.RequestContext?
                                                    .GetCookieManager(null)?
                                                    .VisitAllCookiesAsync();
                foreach (var cookie in cookies)
                {
                    //Sets each cookie on this web browser for the url of its domain
                    var baseUrl = @"https://" + cookie.Domain;
                    await RequestContext?.GetCookieManager(null)?.SetCookieAsync(baseUrl, cookie);
                }
            }
        }

        /// <summary>
        /// On the UI thread, picks the first credential that is valid, has a non-blank username and
        /// password, and whose Domain equals the URL's host exactly. It then runs the configured
        /// script with those values. A blank URL, a URI without a host, no matching credential, or
        /// an element not yet initialized ends it without running anything.
        /// </summary>
        private void LoginToAccessControl_(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return;
            }

            Dispatcher.Invoke(() =>
           {
               var uri = CreateURI_(url);
               var host = uri?.Host;

               if (string.IsNullOrWhiteSpace(host))
               {
                   return;
               }

               var credential = AcmCredentials
                   .Where(cred =>
                   {
                       return cred.IsValid &&
                           cred.Domain == host &&
                           !string.IsNullOrWhiteSpace(cred.Username) &&
                           !string.IsNullOrWhiteSpace(cred.Password);
                   })
                   .FirstOrDefault();

               if (credential == null)
               {
                   return;
               }

               if (!Browser.IsInitialized)
               {
                   return;
               }

               var script = AddCredentialsToAccessControlAutoLoginScript_(m_accessControlAutoLoginScript, credential);

               // An initialized browser runs the script immediately in the current main frame;
               // otherwise CefSharp queues it until a page has loaded.
               if (Browser.IsBrowserInitialized)
               {
                   Browser.GetMainFrame().ExecuteJavaScriptAsync(script, "about:blank");
               }
               else
               {
                   Browser.ExecuteScriptAsyncWhenPageLoaded(script);
               }
           });
        }

        /// <summary>
        /// Sets CurrentUrl on the UI thread and re-queries the commands so that Back, Forward and
        /// GoToPage reflect the new page.
        /// </summary>
        private void OnAddressChanged_(string url)
        {
            Dispatcher.Invoke(() =>
            {
                SetCurrentValue(CurrentUrlProperty, url);
                CommandManager.InvalidateRequerySuggested();
            });
        }

        /// <summary>
        /// IsNavigating is a dependency property, so it is only set through the control's
        /// Dispatcher.
        /// </summary>
        private void OnBrowserLoadingStateChanged_(object sender, CefSharp.LoadingStateChangedEventArgs args)
        {
            if (args.IsLoading)
            {
                Dispatcher.Invoke(() => { SetCurrentValue(IsNavigatingProperty, true); });
            }
            else
            {
                Dispatcher.Invoke(() => { SetCurrentValue(IsNavigatingProperty, false); });
            }
        }

        /// <summary>
        /// Refits on every resize of the inner browser, even when ZoomLevel holds a percentage
        /// chosen by the user.
        /// </summary>
        private void OnBrowserSizeChanged_(object sender, SizeChangedEventArgs e)
        {
            AutoFitZoom_(this);
        }

        /// <summary>
        /// Zoom is reapplied on the browser's dispatcher for every frame that finishes loading,
        /// sub-frames included.
        /// </summary>
        private void OnFrameLoadEnd_(object sender, CefSharp.FrameLoadEndEventArgs e)
        {
            var browser = (CefSharp.Wpf.ChromiumWebBrowser)sender;

            if (browser == null)
            {
                return;
            }

            browser.Dispatcher.Invoke(() =>
            {
                RefreshZoom_();
            });

            // Runs when the main frame finishes, using its URL, so a matching credential
            // is applied on each page load.
            if (e.Frame != null && e.Frame.IsMain)
            {
                LoginToAccessControl_(e.Url);
            }
        }

        /// <summary>
        /// Zoom values set before Chromium was ready were skipped by ZoomLevelPropertyChanged_, so
        /// they are applied here; once the browser is ready it also loads BindableSource.
        /// </summary>
        private void OnIsBrowserInitializedChanged_(object sender, DependencyPropertyChangedEventArgs e)
        {
            var browser = (CefSharp.Wpf.ChromiumWebBrowser)sender;

            if (browser == null)
            {
                return;
            }

            browser.Dispatcher.Invoke(() =>
            {
                RefreshZoom_();
                if (browser.IsBrowserInitialized)
                {
                    browser.Load(BindableSource);
                }
            });
        }

        /// <summary>
        /// Merges certificates reported by the request handler into KnownCertificates on the UI
        /// thread. UnionWith changes the set in place, so no property-change callback runs.
        /// </summary>
        private void OnKnownCertificatesChanged_(HashSet<string> certificates)
        {
            Dispatcher.Invoke(() => { KnownCertificates.UnionWith(certificates); });
        }

        /// <summary>
        /// In auto mode this refits to the current width; otherwise it reuses
        /// ZoomLevelPropertyChanged_ to push the stored percentage to Chromium.
        /// </summary>
        private void RefreshZoom_()
        {
            if (ZoomLevel == k_autoZoom)
            {
                AutoFitZoom_(this);
            }
            else
            {
                ZoomLevelPropertyChanged_(this, default);
            }
        }

        /// <summary>
        /// Aborted loads end silently. The listed network failures replace the page with the
        /// generated error page, and any other code leaves the page as it is. In both of those
        /// cases CustomErrorAction then runs on the dispatcher if it can execute.
        /// </summary>
        private void OnLoadError_(object sender, CefSharp.LoadErrorEventArgs e)
        {
            switch (e.ErrorCode)
            {
                case CefSharp.CefErrorCode.Aborted:
                    return;
                case CefSharp.CefErrorCode.ConnectionTimedOut:
                case CefSharp.CefErrorCode.AddressUnreachable:
                case CefSharp.CefErrorCode.AddressInvalid:
                case CefSharp.CefErrorCode.NameNotResolved:
                case CefSharp.CefErrorCode.ConnectionFailed:
                case CefSharp.CefErrorCode.ConnectionRefused:
                case CefSharp.CefErrorCode.Failed:
                    {
                        DisplayErrorPage_(e.FailedUrl, e.ErrorText);
                        break;
                    }
                default:
                    break;
            }

            DispatcherService.ExecuteWithDispatcher(() =>
            {
                if (CustomErrorAction?.CanExecute(null) == true)
                {
                    CustomErrorAction.Execute(null);
                }
            });
        }

        /// <summary>
        /// Shows the requested popup through m_popUpHandler unless it reports one already active
        /// for this URL. The wait gives up after 500 ms and the method goes on either way, and
        /// Release runs only when the slot was taken. Exceptions are caught here, since in an async
        /// void method they would otherwise reach the synchronization context.
        /// </summary>
        private async void OnPopUpRequest_(string url,
                                           int height,
                                           int width)
        {
            var acquired = false;
            try
            {
                acquired = await m_popupSemaphore.WaitAsync(500).ConfigureAwait(false);

                if (!Dispatcher.Invoke(() =>
                {
                    return m_popUpHandler.IsPopupActive(url);
                }))
                {
                    // ShowPopup returns a task that is awaited, so the semaphore stays held until
                    // that task completes.
                    await Dispatcher.Invoke(() =>
                    {
                        return m_popUpHandler.ShowPopup(url, height, width, this);

                    }).ConfigureAwait(false);
                }
            }
            catch
            {
            }
            finally
            {
                if (acquired)
                {
                    m_popupSemaphore.Release();
                }
            }
        }

        /// <summary>
        /// Read once, in the constructor; LoginToAccessControl_ formats this stored template on
        /// each login attempt.
        /// </summary>
        private void SetupAccessControlAutoLogin_()
        {
            m_accessControlAutoLoginScript = new ConfigItemManager()
                .GetStringConfigItem(ConfigItemNames.AccessControlAutoLogin);
        }

        /// <summary>
        ///     Hook from back end process to front end. The event is fired on the owning thread of
        ///     web browser
        /// </summary>
        /// <param name="netCookie"></param>
        private void RequestedCookieFoundHandler_(System.Net.Cookie netCookie)
        {
            // Invoke is synchronous, so the request handler's thread waits until the
            // RaiseRequestedCookieFound subscribers have run on the UI thread.
            Dispatcher.Invoke(() => 
            {
                RaiseRequestedCookieFound?.Invoke(netCookie);
            });
        }
    }
}
