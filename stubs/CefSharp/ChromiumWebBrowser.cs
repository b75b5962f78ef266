// Stand-in for CefSharp.Wpf's ChromiumWebBrowser (not served; the real one hosts a native Chromium).
// Loading a page here only records its address, raises the address, load and loading-state events and
// tells the render-process handler that a script context exists; nothing is fetched, drawn or run.
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace CefSharp.Wpf
{
    public interface IWpfWebBrowser : IWebBrowser
    {
        ICommand BackCommand { get; }
        ICommand ForwardCommand { get; }
        ICommand ReloadCommand { get; }
        ICommand StopCommand { get; }
        ICommand ZoomInCommand { get; }
        ICommand ZoomOutCommand { get; }
        double ZoomLevel { get; set; }
        double ZoomLevelIncrement { get; set; }
        event DependencyPropertyChangedEventHandler IsBrowserInitializedChanged;
    }

    public class ChromiumWebBrowser : Control, IWpfWebBrowser
    {
        public static readonly DependencyProperty AddressProperty =
            DependencyProperty.Register(nameof(Address), typeof(string), typeof(ChromiumWebBrowser),
                new PropertyMetadata(null, (d, e) => ((ChromiumWebBrowser)d).Navigate_((string)e.NewValue)));
        public static readonly DependencyProperty ZoomLevelProperty =
            DependencyProperty.Register(nameof(ZoomLevel), typeof(double), typeof(ChromiumWebBrowser));

        private readonly Browser m_browser;
        private bool m_isBrowserInitialized;

        public ChromiumWebBrowser()
        {
            m_browser = new Browser(this);
            JavascriptObjectRepository = new JavascriptObjectRepository();
            BackCommand = new Command_(() => m_browser.GoBack(), () => CanGoBack);
            ForwardCommand = new Command_(() => m_browser.GoForward(), () => CanGoForward);
            ReloadCommand = new Command_(() => m_browser.Reload(), () => Address != null);
            StopCommand = new Command_(() => { }, () => false);
            ZoomInCommand = new Command_(() => ZoomLevel += ZoomLevelIncrement, () => true);
            ZoomOutCommand = new Command_(() => ZoomLevel -= ZoomLevelIncrement, () => true);
            Loaded += (sender, e) => InitializeBrowser_();
        }

        public string Address
        {
            get => (string)GetValue(AddressProperty);
            set => SetValue(AddressProperty, value);
        }

        public double ZoomLevel
        {
            get => (double)GetValue(ZoomLevelProperty);
            set => SetValue(ZoomLevelProperty, value);
        }

        public double ZoomLevelIncrement { get; set; } = 0.1;

        public bool IsBrowserInitialized => m_isBrowserInitialized;
        public bool IsLoading { get; private set; }
        public bool CanGoBack => m_browser.CanGoBack;
        public bool CanGoForward => m_browser.CanGoForward;

        public IRequestContext RequestContext { get; set; }
        public IRequestHandler RequestHandler { get; set; }
        public ILifeSpanHandler LifeSpanHandler { get; set; }
        public IDisplayHandler DisplayHandler { get; set; }
        public IContextMenuHandler MenuHandler { get; set; }
        public IDownloadHandler DownloadHandler { get; set; }
        public IRenderProcessMessageHandler RenderProcessMessageHandler { get; set; }
        public IJavascriptObjectRepository JavascriptObjectRepository { get; }

        public ICommand BackCommand { get; }
        public ICommand ForwardCommand { get; }
        public ICommand ReloadCommand { get; }
        public ICommand StopCommand { get; }
        public ICommand ZoomInCommand { get; }
        public ICommand ZoomOutCommand { get; }

        public event DependencyPropertyChangedEventHandler IsBrowserInitializedChanged;
        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;
        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;
        public event EventHandler<LoadErrorEventArgs> LoadError;

        public void Load(string url)
        {
            Address = url;
        }

        public IBrowser GetBrowser() => m_isBrowserInitialized ? m_browser : null;

        public void SetZoomLevel(double zoomLevel)
        {
            ZoomLevel = zoomLevel;
        }

        bool IWebBrowser.Focus() => Focus();

        public void Dispose()
        {
            LifeSpanHandler?.OnBeforeClose(this, m_browser);
        }

        private void InitializeBrowser_()
        {
            if (m_isBrowserInitialized)
            {
                return;
            }
            m_isBrowserInitialized = true;
            LifeSpanHandler?.OnAfterCreated(this, m_browser);
            IsBrowserInitializedChanged?.Invoke(this, new DependencyPropertyChangedEventArgs(IsVisibleProperty, false, true));
            if (Address != null)
            {
                Navigate_(Address);
            }
        }

        /// <summary>Raises what a finished load raises; the page itself is empty.</summary>
        internal void Navigate_(string url)
        {
            if (!m_isBrowserInitialized || url == null)
            {
                return;
            }
            m_browser.Visit(url);
            if (Address != url)
            {
                Address = url;
            }
            DisplayHandler?.OnAddressChanged(this, new AddressChangedEventArgs(m_browser, url));
            IsLoading = true;
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(m_browser, CanGoBack, CanGoForward, true));
            RenderProcessMessageHandler?.OnContextCreated(this, m_browser, m_browser.MainFrame);
            IsLoading = false;
            FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs(m_browser, m_browser.MainFrame, 200));
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(m_browser, CanGoBack, CanGoForward, false));
        }

        private class Command_ : ICommand
        {
            private readonly Action m_execute;
            private readonly Func<bool> m_canExecute;

            public Command_(Action execute, Func<bool> canExecute)
            {
                m_execute = execute;
                m_canExecute = canExecute;
            }

            public event EventHandler CanExecuteChanged
            {
                add => CommandManager.RequerySuggested += value;
                remove => CommandManager.RequerySuggested -= value;
            }

            public bool CanExecute(object parameter) => m_canExecute();

            public void Execute(object parameter) => m_execute();
        }
    }

    /// <summary>The browser behind the control: its history and its one frame.</summary>
    internal class Browser : IBrowser, IBrowserHost
    {
        private readonly ChromiumWebBrowser m_owner;
        private readonly System.Collections.Generic.List<string> m_history = new System.Collections.Generic.List<string>();
        private int m_current = -1;

        public Browser(ChromiumWebBrowser owner)
        {
            m_owner = owner;
            MainFrame = new Frame(this);
        }

        public IFrame MainFrame { get; }
        public IFrame FocusedFrame => MainFrame;
        public string Url => m_current >= 0 ? m_history[m_current] : null;
        public bool CanGoBack => m_current > 0;
        public bool CanGoForward => m_current < m_history.Count - 1;
        public bool IsLoading => m_owner.IsLoading;

        public void Visit(string url)
        {
            if (url == Url)
            {
                return;
            }
            m_history.RemoveRange(m_current + 1, m_history.Count - m_current - 1);
            m_history.Add(url);
            m_current = m_history.Count - 1;
        }

        public IBrowserHost GetHost() => this;

        public void GoBack()
        {
            if (CanGoBack)
            {
                m_owner.Navigate_(m_history[--m_current]);
            }
        }

        public void GoForward()
        {
            if (CanGoForward)
            {
                m_owner.Navigate_(m_history[++m_current]);
            }
        }

        public void Reload(bool ignoreCache = false)
        {
            string url = Url;
            m_current = m_history.Count - 1;
            m_owner.Navigate_(url);
        }

        /// <summary>There is no page to print.</summary>
        public void Print()
        {
        }

        public void Dispose()
        {
        }
    }

    internal class Frame : IFrame
    {
        private readonly Browser m_browser;

        public Frame(Browser browser)
        {
            m_browser = browser;
        }

        public string Url => m_browser.Url;

        public bool IsMain => m_browser.MainFrame == this;

        /// <summary>No script engine: the script is dropped.</summary>
        public void ExecuteJavaScriptAsync(string code, string scriptUrl = "about:blank", int startLine = 1)
        {
        }

        // The editing commands act on a page's content; the page is empty.
        public void Undo() { }
        public void Redo() { }
        public void Cut() { }
        public void Copy() { }
        public void Paste() { }
        public void SelectAll() { }
        public void ViewSource() { }

        public void Dispose()
        {
        }
    }
}
