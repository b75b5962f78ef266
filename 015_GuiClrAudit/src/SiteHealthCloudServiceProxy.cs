/*
 * Holds a site's cloud connection details for display: claiming status, reachability and
 * connection flags, version, region, last-connection text, and a nested cloud analytics proxy. The
 * properties are independent, and no value is derived from another. Each one is stored through
 * SetValue_, except CloudAnalytics, which is a plain field assignment.
 */
using System.Linq.Expressions;

using EagleClr;
using GuiClr.App;
using GuiClr.App.Enums;

namespace GuiClr.Audit
{
    public class SiteHealthCloudServiceProxy : ProxyBase
    {
        /// <summary>
        /// Defaults read as not yet connected: claimable, every flag false and the text fields
        /// empty. LastConnectedTime starts as the localized "never" text, so it holds display text
        /// rather than a time value.
        /// </summary>
        public SiteHealthCloudServiceProxy()
        {
            m_claimingStatus = CloudStatus.Claimable;
            m_bIsCloudTalker = false;
            m_bIsReachable = false;
            m_bIsAcsReachable = false;
            m_bIsConnected = false;
            m_wepVersion = string.Empty;
            m_region = string.Empty;
            m_lastConnectedTime = Localization.GetString("ServerStatusAuditPanelCloudLastConnectedNever");
        }

        private CloudStatus m_claimingStatus;
        public CloudStatus ClaimingStatus
        {
            get
            {
                return m_claimingStatus;
            }
            set
            {
                SetValue_(ref m_claimingStatus, value, () => ClaimingStatus);
            }
        }

        private bool m_bIsCloudTalker;
        public bool IsCloudTalker
        {
            get
            {
                return m_bIsCloudTalker;
            }
            set
            {
                SetValue_(ref m_bIsCloudTalker, value, () => IsCloudTalker);
            }
        }

        private bool m_bIsReachable;
        public bool IsReachable
        {
            get
            {
                return m_bIsReachable;
            }
            set
            {
                SetValue_(ref m_bIsReachable, value, () => IsReachable);
            }
        }

        private bool m_bIsAcsReachable;
        public bool IsAcsReachable
        {
            get
            {
                return m_bIsAcsReachable;
            }
            set
            {
                SetValue_(ref m_bIsAcsReachable, value, () => IsAcsReachable);
            }
        }

        private bool m_bIsConnected;
        public bool IsConnected
        {
            get
            {
                return m_bIsConnected;
            }
            set
            {
                SetValue_(ref m_bIsConnected, value, () => IsConnected);
            }
        }

        private string m_wepVersion;
        public string WepVersion
        {
            get
            {
                return m_wepVersion;
            }
            set
            {
                SetValue_(ref m_wepVersion, value, () => WepVersion);
            }
        }

        private string m_region;
        public string Region
        {
            get
            {
                return m_region;
            }
            set
            {
                SetValue_(ref m_region, value, () => Region);
            }
        }

        /// <summary>
        /// The string is shown as is, so callers must supply text that is already formatted.
        /// </summary>
        private string m_lastConnectedTime;
        public string LastConnectedTime
        {
            get
            {
                return m_lastConnectedTime;
            }
            set
            {
                SetValue_(ref m_lastConnectedTime, value, () => LastConnectedTime);
            }
        }

        /// <summary>
        /// Not set by the constructor, so it is null until assigned.
        /// </summary>
        private SiteHealthCloudAnalyticsServiceProxy m_siteHealthCloudAnalyticsServiceProxy;
        public SiteHealthCloudAnalyticsServiceProxy CloudAnalytics
        {
            get
            {
                return m_siteHealthCloudAnalyticsServiceProxy;
            }
            set
            {
                // Assigned directly, not through SetValue_, so replacing the child does not go
                // through the change path the other properties use.
                m_siteHealthCloudAnalyticsServiceProxy = value;
            }
        }
    }
}
