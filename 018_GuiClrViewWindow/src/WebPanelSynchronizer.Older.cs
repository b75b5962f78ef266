/*
 * Keeps a web panel, its WebPanel proxy and the saved-view model in step. Browser navigations and
 * proxy zoom changes are written to the model, and the model's zoom and navigate notifications for
 * this panel's Id are pushed back into the proxy. Dispose must run to detach every handler the
 * constructor attaches.
 */
using GuiClr.App;
using GuiClr.SavedViews;
using EagleClr;
using System;
using System.Windows.Navigation;
using System.Windows.Controls;

namespace GuiClr.ViewWindow
{
  /**
   * <summary>Synchronization class for web panels</summary>
   */
  class WebPanelSynchronizer : ChildPanelSynchronizer
  {
    readonly SavedViewGid m_savedViewGid;
    readonly WebPanelUI m_panel;
    readonly WebPanel m_proxy;

    string m_lastNavigated;
    /// <summary>
    /// The panel's DataContext must already be a WebPanel, or the cast throws.
    /// </summary>
    public WebPanelSynchronizer( SavedViewM model, Uuid id, WebPanelUI panel, SavedViewGid savedViewGid ) :
      base(model, id, panel)
    {
      m_model = model;
      m_panel = panel;
      m_savedViewGid = savedViewGid;

      m_panel.Navigated += new EventHandler<NavigationEventArgs>(OnNavigated_);
      m_proxy = (WebPanel)m_panel.DataContext;
      m_proxy.PropertyChanged += OnPropertyChanged_;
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
        return;
      // Skips repeat reports of the same address, so the model is written once per distinct URL.
      if (m_lastNavigated == e.Uri.ToString())
        return;

      m_lastNavigated = e.Uri.ToString();
      m_model.SetWebPanelNavigate(m_savedViewGid, Id, m_lastNavigated);      
    }

    private static readonly string k_zoomlevelIdentifier = ProxyBase.GetPropertyName<WebPanel, double>(p => p.ZoomLevel);

    private void OnPropertyChanged_(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      if (e.PropertyName == k_zoomlevelIdentifier)
      {
        // The model stores zoom as an int, so a proxy zoom such as 1.5 is truncated to 1.
        m_model.SetWebPanelZoom(m_savedViewGid, Id, (int)m_proxy.ZoomLevel);
      }
    }

    private void OnModelZoom_(WebLinkGid gid, int newzoomlevel)
    {
      m_proxy.ZoomLevel = newzoomlevel;
    }
    private void OnModelNavigate_(WebLinkGid gid, string navigateUrl)
    {
      // Blank URLs and URLs equal to the URL bar text are ignored, so no navigation is set for
      // them.
      if (!String.IsNullOrWhiteSpace(navigateUrl) && navigateUrl != m_proxy.UrlBarText)
        m_proxy.WebUrl = navigateUrl;
    }
  }
}
