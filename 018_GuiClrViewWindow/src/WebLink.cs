using GuiClr.App;
using GuiClr.SystemTree;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// What the web link dialog edits (GuiManager.EditWebLink): the link's name, address and
    /// zoom, whether its address may be edited, and its place in the site tree.
    /// </summary>
    public class WebLink : SiteViewItemInfo
    {
        public string Url
        {
            get { return m_url; }
            set { SetValue_(ref m_url, value, () => Url); }
        }

        public bool CanEditUrl
        {
            get { return m_bCanEditUrl; }
            set { SetValue_(ref m_bCanEditUrl, value, () => CanEditUrl); }
        }

        public float ZoomLevel
        {
            get { return m_zoomLevel; }
            set { SetValue_(ref m_zoomLevel, value, () => ZoomLevel); }
        }

        /// <summary>
        /// Whether the site tree location can be chosen (the servers support it).
        /// </summary>
        public bool ShowLocation
        {
            get { return m_bShowLocation; }
            set { SetValue_(ref m_bShowLocation, value, () => ShowLocation); }
        }

        public void LoadFromWebLinkInfo(WebLinkInfo webLinkInfo)
        {
            Gid = webLinkInfo.Id;
            DisplayName = webLinkInfo.Name;
            Url = webLinkInfo.URL;
            CanEditUrl = webLinkInfo.CanEdit;
            ZoomLevel = webLinkInfo.ZoomLevel;
        }

        /// <summary>
        /// A link the catalog does not hold keeps only its id.
        /// </summary>
        public void LoadFromWebLinkGid(WebLinkGid webLinkGid)
        {
            Gid = webLinkGid;
            WebLinkInfo webLinkInfo = GuiManager.Instance.SystemCatalog.GetWebLink(webLinkGid);
            if (webLinkInfo != null)
            {
                LoadFromWebLinkInfo(webLinkInfo);
            }
        }

        public WebLinkInfo ToWebLinkInfo()
        {
            return new WebLinkInfo((WebLinkGid)Gid, DisplayName, Url, CanEditUrl, ZoomLevel);
        }

        private string m_url;
        private bool m_bCanEditUrl;
        private float m_zoomLevel;
        private bool m_bShowLocation;
    }
}
