/*
 * Records a web panel in a saved view: the web link id, the URL and the zoom level, each fixed by
 * the constructor.
 */
namespace GuiClr.SavedViews
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.Versioning;
    using App;
    using EagleClr;
    using NativeLayouts;
    
    public class WebPanel : ChildPanel
    {
        // Fields
        private WebLinkGid m_webLink;
        private string m_url;
        private int m_zoomLevel;
        
        // Methods
        public WebPanel(WebLinkGid webLink, string url, int zoomLevel, Uuid id, uint position) : base(id, position)
        {
            this.m_webLink = webLink;
            // The URL is stored as its own string beside the link id; nothing here checks that the
            // two agree or that the URL is non-null.
            this.m_url = url;
            // zoomLevel is an int kept as given, with no range check.
            this.m_zoomLevel = zoomLevel;
        }
        
        public override unsafe ChildPanelType Type
        {
            get
            {
                return ChildPanelType.Web;
            }
        }
        
        public WebLinkGid WebLink
        {
            get
            {
                return this.m_webLink;
            }
        }
        
        public string Url
        {
            get
            {
                return this.m_url;
            }
        }
        
        public int ZoomLevel
        {
            get
            {
                return this.m_zoomLevel;
            }
        }
    }
}
