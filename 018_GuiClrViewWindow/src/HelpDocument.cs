using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using EagleClr;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.Commands;
using Localization = EagleClr.Localization;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Help tab that hosts the help page in a HelpDocumentView. The view's DataContext is this
    /// object.
    /// </summary>
    public class HelpDocument : GuiClr.App.HelpDocument, GuiClr.Controls.IWindow
    {
        private string m_url;
        private IAppEndpoint m_serverEndpoint;
        private HashSet<string> m_certificateFingerprints;
        private HelpDocumentView m_ui = new HelpDocumentView();

        /// <summary>
        /// Only the first secure endpoint is used, and it may be null if there are none. The known
        /// certificate fingerprints come from the server's cluster identity.
        /// </summary>
        public HelpDocument(string url, IServerInfo serverInfo)
        {
            m_ui.DataContext = this;
            m_url = url;
            m_serverEndpoint = serverInfo.SecureEndpoints.FirstOrDefault();
            Certificates = ClusterOps.GetKnownCertificatesFromUuid(serverInfo.Id.ToClusterGid.UuidString());
            Text = Localization.GetString("HelpTabText");
        }

        /// <summary>
        /// This constructor leaves ServerEndpoint and Certificates null, so consumers must accept a
        /// help page with no server and no certificate set.
        /// </summary>
        public HelpDocument(string url)
        {
            m_ui.DataContext = this;
            m_url = url;
            Text = Localization.GetString("HelpTabText");
        }

        public string Url => m_url;

        public IAppEndpoint ServerEndpoint => m_serverEndpoint;

        public HashSet<string> Certificates
        {
            get => m_certificateFingerprints;
            set => SetValue_(ref m_certificateFingerprints, value, () => Certificates);
        }

        public override FrameworkElement TabContent => m_ui;

        #region IWindow Members

        /// <summary>
        /// Identifies whether this window can ever minimize.
        /// </summary>
        public bool CanMinimize => true;

        /// <summary>
        /// Identifies whether this window can ever maximize.
        /// </summary>
        public bool CanMaximize => true;

        /// <summary>
        /// If true, this window has an entry in the Win32 taskbar.
        /// This is almost always true, but we may set it false for some floating palletes.
        /// </summary>
        public bool ShowInTaskbar => true;

        #endregion
    }
}
