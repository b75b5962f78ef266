/*
 * Code-behind for a web child panel. It keeps the panel's weblink gids and loads its WebPanel
 * proxy from a SavedViews.WebPanel record. SaveData builds such a record back from the proxy, and
 * Clone reuses it to make an independent copy. Browser navigations are re-raised as the Navigated
 * event, which a WebPanelSynchronizer listens to.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Navigation;
using EagleClr;
using GuiClr.App;
using GuiClr.SavedViews;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Interaction logic for WebPanelUI.xaml
    /// </summary>
    public partial class WebPanelUI : ChildPanelElement  
    {
        public WebPanelUI(Gid gid)
        {
            InitializeComponent();
            Gids = new List<Gid>() { gid };
        }

        public override void LoadData(ChildPanel panel)
        {
            // Any other ChildPanel type is ignored and the panel keeps its current state.
            if (panel as SavedViews.WebPanel == null)
            {
                return;
            }

            var webPanelSaved = (SavedViews.WebPanel)panel;
            var dataContext = (WebPanel)DataContext;
            // LoadFromSaved sets fields without change notification, so DataContext is cleared and
            // restored to make every binding read the loaded values again.
            DataContext = null;                            // reset datacontext for list of certificates
            dataContext.LoadFromSaved(webPanelSaved);
            DataContext = dataContext;

            var webPanelProxy = (WebPanel) DataContext;
            // Gids is replaced with the loaded weblink, dropping the gid given to the constructor.
            Gids = new List<Gid>() { webPanelProxy.WebLinkGid };
        }

        public override ChildPanel SaveData()
        {
            var webPanelProxy = (WebPanel)DataContext;
            // The URL bar text is saved, not WebUrl, the zoom is truncated to int, and each call
            // creates a new Uuid.
            var savedWebPanel = new SavedViews.WebPanel(webPanelProxy.WebLinkGid, webPanelProxy.UrlBarText,
                                        (int)webPanelProxy.ZoomLevel, Uuid.Generate(), 0u);
            return savedWebPanel;
        }

        public override IChildPanel Clone()
        {
            var webPanel = (SavedViews.WebPanel) SaveData();
            // The clone gets a fresh proxy, so its Certificates are read again from the GUI
            // manager, and the new Uuid from SaveData keeps it distinct from this panel.
            var clone = new WebPanelUI(webPanel.WebLink);

            // loads the actual data contx
            var dataContext = new WebPanel();
            dataContext.LoadFromSaved(webPanel);
            clone.DataContext = dataContext;
            return clone;
        }

        public event EventHandler<NavigationEventArgs> Navigated;

        public override void Dispose()
        {
            base.Dispose();
            // The base is disposed before the embedded browser.
            webBrowser.Dispose();
        }

        private void OnCloseButtonClicked_(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnFocusButtonClicked_(object sender, RoutedEventArgs e)
        {
            ToggleFocus();
        }

        private void OnWebBrowserNavigated_(object sender, NavigationEventArgs e)
        {
            Navigated?.Invoke(this, e);
        }
    }
}
