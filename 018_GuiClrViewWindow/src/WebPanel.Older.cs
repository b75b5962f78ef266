using GuiClr.App;
using GuiClr.Res;
using GuiClr.SavedViews;
using System;
using System.Linq.Expressions;
using System.Windows.Input;

namespace GuiClr.ViewWindow
{
  /**
   * <summary>The Proxy object that holds the data for the WebPanelUI</summary>
   */
  public class WebPanel : ProxyBase
  {
    
    /// <summary>
    /// Bound to the browser; changing it starts a navigation.
    /// </summary>
    string m_webUrl;/**<< The URL currently being displayed */
    string m_urlBarText;/**< The text that should be displayed in the urlbar, may not show up if invalid */
    bool m_isNavigating;
    /// <summary>
    /// A value of -1 marks a zoom that has not been set yet.
    /// </summary>
    double m_zoomLevel = -1;
    WebLinkGid m_webLinkGid;
    string m_homeUrl;/**< The home URL of this WebLink that shows up when the 'Home' button is pressed */

    public WebPanel() : base()
    {
      NavigateUrlCommand = new Command(NavigateUrlExecuted_);
      NavigateHomeCommand = new Command(NavigateHomeExecuted_);
      ChangeZoomLevelCommand = new Command(null, ChangeZoomLevelExecuted_);     
    }

    /// <summary>Attempts to navigate to <see cref="UrlBarText"/></summary>
    private void NavigateUrlExecuted_()
    {
      Uri result;
      if (Uri.TryCreate(UrlBarText, UriKind.Absolute, out result))
        WebUrl = UrlBarText;
      else if (Uri.TryCreate("http://" + UrlBarText, UriKind.Absolute, out result))
        WebUrl = "http://" + UrlBarText;
      else
      {
        // Unparseable text clears WebUrl, so the browser is not sent an invalid address.
        WebUrl = null;
        return;
      }
    }
    /// <summary>Navigates to the Home Page with the <see cref="m_homeUrl"/></summary>
    private void NavigateHomeExecuted_()
    {
      string homeUrl = m_homeUrl;
          
      // WebUrl is cleared first so a home URL equal to the current one still counts as a change
      // and navigates again.
      WebUrl = null;
      UrlBarText = homeUrl;
      NavigateUrlCommand.Execute(null);
    }

    private void ChangeZoomLevelExecuted_(Object zoomLevel)
    {
      try
      {
        // Text or values that cannot be turned into an integer are ignored, leaving the zoom
        // unchanged.
        ZoomLevel = Convert.ToInt32(zoomLevel);
      }
      catch (Exception) { }
    }

    public bool IsNavigating
    {
      get { return m_isNavigating; }
      set { SetValue_(ref m_isNavigating, value, () => IsNavigating); }
    }
    public String WebUrl
    {
      get { return m_webUrl; }
      set { SetValue_(ref m_webUrl, value, () => WebUrl); }
    }
    public String UrlBarText
    {
      get { return m_urlBarText; }
      set { SetValue_(ref m_urlBarText, value, () => UrlBarText); }
    }
    public double ZoomLevel
    {
      get { return m_zoomLevel; }
      set { SetValue_(ref m_zoomLevel, value, () => ZoomLevel); }
    }
    public WebLinkGid WebLinkGid
    {
      get { return m_webLinkGid; }
      set
      {
        m_webLinkGid = value;
        WebLinkInfo webLinkInfo = GuiManager.Instance.SystemCatalog.GetWebLink(m_webLinkGid);

        if (webLinkInfo != null)
        {
          m_homeUrl = webLinkInfo.URL;
          UrlBarText = webLinkInfo.URL;
          NavigateUrlCommand.Execute(null);          
          double l = webLinkInfo.ZoomLevel;
          // The zoom is set on the field directly, so no ZoomLevel change is raised and the model
          // is not written to.
          m_zoomLevel = l;
        }
      }
    }

    /// <summary>
    /// Fields are set directly without change notices; the caller refreshes the bindings by
    /// resetting the DataContext.
    /// </summary>
    public void LoadFromSaved(SavedViews.WebPanel savedWp)
    {
      m_webLinkGid = savedWp.WebLink;

      m_zoomLevel = savedWp.ZoomLevel;
      m_urlBarText = savedWp.Url;
      m_webUrl = savedWp.Url;

      WebLinkInfo webLinkInfo = GuiManager.Instance.SystemCatalog.GetWebLink(m_webLinkGid);
      if(webLinkInfo != null)
        m_homeUrl = webLinkInfo.URL;
    }

    public ICommand NavigateHomeCommand { get; private set; }/**< Command to go back to the Home page */
    public ICommand NavigateUrlCommand { get; private set; }/**< Command to navigate to the address in UrlBarText */
    public ICommand ChangeZoomLevelCommand { get; private set; }/**< Command to change the zoom level of the browser */
  }
}
