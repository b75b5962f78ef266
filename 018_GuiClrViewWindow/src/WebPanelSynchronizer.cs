/*
 * Keeps a WebPanel proxy, its WebPanelUI and the SavedViewM model in step for one child panel Id.
 * Browser navigations and proxy zoom changes are written to the model under the saved view gid.
 * The model's zoom and navigate events for this Id are applied back to the proxy. The constructor
 * attaches every handler and Dispose detaches each one before disposing the base.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Navigation;
using EagleClr;
using GuiClr.App;
using GuiClr.SavedViews;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Synchronize the Proxy and UI experience of a WebPanel. 
    /// </summary>
    class WebPanelSynchronizer : ChildPanelSynchronizer
    {
        public WebPanelSynchronizer(SavedViewM model, Uuid id, WebPanelUI panel, SavedViewGid savedViewGid)
            : base(model, id, panel)
        {
            m_model = model;
            m_panel = panel;
            m_savedViewGid = savedViewGid;
            m_panel.Navigated += OnNavigated_;
            // This assumes the panel's DataContext is already a WebPanel. Any other type throws
            // InvalidCastException.
            m_proxy = (WebPanel)panel.DataContext;
            m_proxy.PropertyChanged += OnPropertyChanged_;
            // The model's events are kept per panel Id, so this synchronizer only hears changes
            // for its own panel.
            m_model.WebZoomChanged[Id] += OnModelZoom_;
            m_model.WebNavigateChanged[Id] += OnModelNavigate_;
        }
        public override void Dispose()
        {
            m_proxy.PropertyChanged -= OnPropertyChanged_;
            m_panel.Navigated -= OnNavigated_;
            m_model.WebNavigateChanged[Id] -= OnModelNavigate_;
            m_model.WebZoomChanged[Id] -= OnModelZoom_;
            base.Dispose();
        }

        private void OnNavigated_(object sender, NavigationEventArgs e)
        {
            if (e.Uri == null)
            {
                return;
            }

            // Don't send unnecessary MVC navigated events.
            if (m_lastNavigated != null && m_lastNavigated == e.Uri.ToString())
            {
                // If the browser reports the same URL twice in a row, for example page A and then
                // A again, only the first report calls SetWebPanelNavigate.
                return;
            }
            m_lastNavigated = e.Uri.ToString();

            m_model.SetWebPanelNavigate(m_savedViewGid, Id, m_lastNavigated);
        }

        private void OnPropertyChanged_(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == k_zoomlevelIdentifier)
            {
                // The double zoom is truncated by the cast, so 1.7 is stored as 1.
                m_model.SetWebPanelZoom(m_savedViewGid, Id, (int)m_proxy.ZoomLevel);
            }
        }

        private void OnModelZoom_(WebLinkGid gid, int newzoomlevel)
        {
            m_proxy.ZoomLevel = newzoomlevel;
        }

        private void OnModelNavigate_(WebLinkGid gid, string navigateUrl)
        {
            // The incoming URL is compared with the URL bar text, not with WebUrl. Blank URLs and
            // a URL equal to the bar text are skipped. The gid argument is not used.
            if (!string.IsNullOrWhiteSpace(navigateUrl) &&
                    navigateUrl != m_proxy.UrlBarText)
            {
                m_proxy.WebUrl = navigateUrl;
            }
        }

        private string m_lastNavigated = null;
        private readonly SavedViewGid m_savedViewGid;
        private readonly WebPanelUI m_panel;
        private readonly WebPanel m_proxy;
        /// <summary>
        /// The property name is taken once from the lambda, so it follows the ZoomLevel property's
        /// name.
        /// </summary>
        static readonly string k_zoomlevelIdentifier = ProxyBase.GetPropertyName<WebPanel, double>(p => p.ZoomLevel);
    }
}
