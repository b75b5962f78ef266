/*
 * Code-behind for the web child panel. It loads and saves its WebPanel proxy through
 * SavedViews.WebPanel records and clones itself by saving and reloading. When the panel is
 * maximized or restored, it swaps the focus button's image and tooltip. Browser navigations are
 * re-raised as Navigated for a WebPanelSynchronizer.
 */
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.Res;
using GuiClr.SavedViews;
using GuiClr.ViewWindow;
using EagleClr;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using ChildPanel = GuiClr.SavedViews.ChildPanel;
using Localization = EagleClr.Localization;
using Image = System.Windows.Controls.Image;

namespace GuiClr.ViewWindow
{
  /**
   * <summary>Interaction for the UI component for the WebPanel</summary>
   */
  public partial class WebPanelUI : ChildPanelElement
  {    
    public WebPanelUI( Gid gid )
    {
      InitializeComponent();
      // The panel starts with just the gid it was created for. LoadData later replaces it with the
      // saved weblink.
      Gids = new Gid[] { gid };
    }

    public event EventHandler<NavigationEventArgs> Navigated;

    public override void LoadData(ChildPanel panel)
    {
      if (!(panel is SavedViews.WebPanel))
        return;

      SavedViews.WebPanel wpanel = (SavedViews.WebPanel)panel;
      var proxy = (WebPanel)DataContext;

      // The proxy is detached and reattached because LoadFromSaved raises almost no change
      // notifications, so bindings would otherwise keep the old values.
      DataContext = null;
      proxy.LoadFromSaved(wpanel);
      DataContext = proxy;

      Gids = new Gid[] { proxy.WebLinkGid };
    }

    public override ChildPanel SaveData()
    {
      var wpanel = (WebPanel)DataContext;
      // The record stores the URL bar text and a zoom truncated to int, and gets a new Uuid on
      // every call, so repeated saves are not equal.
      return new SavedViews.WebPanel(wpanel.WebLinkGid, wpanel.UrlBarText, (int)wpanel.ZoomLevel, Uuid.Generate(), 0);
    }
    public override IChildPanel Clone()
    {
      SavedViews.WebPanel saved = (SavedViews.WebPanel)SaveData();
      var panel = new WebPanelUI(saved.WebLink);
      // A separate proxy means the clone shares no state with this panel, and its certificates are
      // collected anew in the WebPanel constructor.
      var proxy = new WebPanel();

      proxy.LoadFromSaved(saved);
      panel.DataContext = proxy;
      return panel;
    }

    public override void Dispose()
    {
      base.Dispose();
      webBrowser.Dispose();
    }

    /// <summary>Handles the close button.</summary>
    private void OnCloseButtonClicked_(object sender, RoutedEventArgs e)
    {
      Close();
    }
    /// <summary>handles the focus button.</summary>
    private void OnFocusButtonClicked_(object sender, RoutedEventArgs e)
    {
      ToggleFocus();
    }

    protected override void OnIsMaximizedChanged_()
    {
      if (IsMaximized)
      {
        // A maximized panel shows the restore image with the unfocus tooltip. A new Image is made
        // each time, and its style is looked up before it is placed in the button.
        var contentImage = new Image();
        contentImage.Source = ResourceLoader.GetImageSource("OverlayRestore");
        contentImage.Style = (Style)contentImage.TryFindResource("BitmapImageStyle");

        focusButton.Content = contentImage;
        focusButton.ToolTip = Localization.GetString("ChildPanelUnfocusToolTip");
      }
      else
      {
        // A panel that is not maximized shows the maximize image with the focus tooltip.
        var contentImage = new Image();
        contentImage.Source = ResourceLoader.GetImageSource("OverlayMaximize");
        contentImage.Style = (Style)contentImage.TryFindResource("BitmapImageStyle");

        focusButton.Content = contentImage;
        focusButton.ToolTip = Localization.GetString("ChildPanelFocusToolTip");
      }
      // The base handler runs only after the button has been updated.
      base.OnIsMaximizedChanged_();
    }
    private void OnWebBrowserNavigated_(object sender, NavigationEventArgs e)
    {
      // With no subscribers, the navigation is simply dropped.
      if (Navigated != null)
        Navigated(this, e);
    }
  }
}
