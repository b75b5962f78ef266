/*
 * View model proxy for one web panel. It holds the URL bar text, the URL the browser is sent to,
 * the home page, the zoom level and the certificate strings of the GUI manager's ACM credentials.
 * Most setters go through ProxyBase.SetValue_, which raises change notification. Setting
 * WebLinkGid fills the other properties from the catalog's weblink. LoadFromSaved writes the
 * backing fields directly, so of its values only HomePage notifies. NavigateUrlCommand turns the
 * typed text into WebUrl.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Input;
using EagleClr;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.SavedViews;

namespace GuiClr.ViewWindow
{
    public class WebPanel : ProxyBase
    {
        public WebPanel()
        {
            // The certificates are a snapshot taken at construction, from credentials that are
            // AcmCredentials only, and the HashSet drops duplicate strings. Later credential
            // changes are not seen unless Certificates is set again.
            Certificates = new HashSet<string>(GuiManager.Instance.GetAcmCredentials().Values.OfType<AcmCredentials>().Select(credential => credential.Certificate));
            NavigateUrlCommand = new Command(NavigateUrlExecuted_);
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
                WebUrl = null;
                return;
            }
        }

        public ICommand NavigateUrlCommand { get; private set; }/**< Command to navigate to the address in UrlBarText */

        public List<ICredential> AcmCredentials
        {
            get
            {
                // A new list is built on every get, from all credential values of any type, unlike
                // the AcmCredentials-only filter used for Certificates.
                return GuiManager.Instance.GetAcmCredentials().Values.ToList();
            }
        }

        public HashSet<string> Certificates
        {
            get
            {
                return m_certificates;
            }
            set
            {
                SetValue_(ref m_certificates, value, () => Certificates);
            }
        }

        public string UrlBarText
        {
            get
            {
                return m_urlBarText;
            }
            set
            {
                SetValue_(ref m_urlBarText, value, () => UrlBarText);
            }
        }

        public string WebUrl
        {
            get
            {
                return m_webUrl;
            }
            set
            {
                SetValue_(ref m_webUrl, value, () => WebUrl);
            }
        }

        public double ZoomLevel
        {
            get
            {
                return m_zoomLevel;
            }
            set
            {
                SetValue_(ref m_zoomLevel, value, ((() => ZoomLevel)));
            }
        }

        public string HomePage
        {
            get
            {
                return m_homePageUrl;
            }
            set
            {
                SetValue_(ref m_homePageUrl, value, () => HomePage);
            }
        }

        public WebLinkGid WebLinkGid
        {
            get
            {
                return m_webLinkGid;
            }
            set
            {
                // The gid is stored before the lookup. If the catalog has no weblink for it, only
                // the gid changes and the other properties keep their old values.
                m_webLinkGid = value;
                var weblinkInfo = GuiManager.Instance.SystemCatalog.GetWebLink(m_webLinkGid);
                if (weblinkInfo != null)
                {
                    string validurl = ValidateURL_(weblinkInfo.URL);
                    HomePage = validurl;
                    UrlBarText = validurl;
                    ZoomLevel = weblinkInfo.ZoomLevel;
                    // WebUrl is assigned last, so when its notification fires the home page, bar
                    // text and zoom already hold the new weblink's values.
                    WebUrl = validurl;
                }
            }
        }

        public void LoadFromSaved(SavedViews.WebPanel savedWp)
        {
            // These assignments bypass SetValue_ and raise no notifications. The home page here is
            // the raw weblink URL and does not pass through ValidateURL_.
            m_webLinkGid = savedWp.WebLink;
            m_zoomLevel = savedWp.ZoomLevel;
            m_urlBarText = savedWp.Url;
            m_webUrl = savedWp.Url;
            var weblinkInfo = GuiManager.Instance.SystemCatalog.GetWebLink(m_webLinkGid);
            if (weblinkInfo != null)
            {
                HomePage = weblinkInfo.URL;
            }
        }

        /// <summary>
        /// This uses the same two-step parse as navigation, but when neither form parses it returns
        /// the input unchanged rather than null.
        /// </summary>
        private string ValidateURL_(string url)
        {
            Uri parsedUri;
            if (Uri.TryCreate(url, UriKind.Absolute, out parsedUri))
            {
                return url;
            }
            if (Uri.TryCreate("http://" + url, UriKind.Absolute, out parsedUri))
            {
                return "http://" + url;
            }

            return url;
        }


        private string m_urlBarText;
        private string m_homePageUrl;
        private WebLinkGid m_webLinkGid;
        private Dictionary<string, ICredential> m_acmCredentials = new Dictionary<string, ICredential>();
        private HashSet<string> m_certificates = new HashSet<string>();
        /// <summary>
        /// The zoom starts at -1 until a weblink or saved data supplies a value.
        /// </summary>
        private double m_zoomLevel = -1;
        private string m_webUrl;

        private static readonly Logger sr_logger = new Logger("GuiClr.ViewWindow.WebPanel");
    }
}
