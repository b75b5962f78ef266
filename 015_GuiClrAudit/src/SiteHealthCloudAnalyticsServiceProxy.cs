/*
 * Tracks the cloud analytics connection state and derives its display text, whether it is shown,
 * and a column width that follows visibility. Setting ConnectionState refreshes the text and then
 * the visibility, which in turn refreshes the width.
 */
using System;
using System.Linq.Expressions;

using EagleClr;
using GuiClr.App.Enums;

namespace GuiClr.Audit
{
    public class SiteHealthCloudAnalyticsServiceProxy : ProxyBase
    {
        /// <summary>
        /// Starts Unknown and hidden; Unknown is outside sr_visibleStates, so the two agree.
        /// </summary>
        public SiteHealthCloudAnalyticsServiceProxy()
        {
            m_cloudAnalyticsConnectionState = CloudAnalyticsConnectionState.Unknown;
            m_bIsVisible = false;
        }

        private CloudAnalyticsConnectionState m_cloudAnalyticsConnectionState;

        public CloudAnalyticsConnectionState ConnectionState
        {
            get { return m_cloudAnalyticsConnectionState; }
            set {
                SetValue_(ref m_cloudAnalyticsConnectionState, value, ()=> ConnectionState);
                RaisePropertyChanged_(()=> ConnectionStateString);
                UpdateVisibility_();
            }
        }

        // true if the state should have visible feedback for the user
        private bool m_bIsVisible;
        public bool IsVisible
        {
            get { return m_bIsVisible; }
            private set {
                SetValue_(ref m_bIsVisible, value, () => IsVisible);
            }
        }
        #region Private Methods

        void UpdateVisibility_()
        {
            // Visible only for the four states in sr_visibleStates. The width is raised after
            // IsVisible is assigned because its getter reads IsVisible.
            IsVisible =  Array.Exists(sr_visibleStates, state => state == ConnectionState);
            RaisePropertyChanged_(() => ConnectionStateColumnWidth);
        }

        #endregion

        #region Public Properties

        public string ConnectionStateString
        {
            get
            {
                // Names the same four states that are visible, so a shown state always has text.
                // Unknown and any other value give an empty string.
                switch (ConnectionState)
                {
                    case CloudAnalyticsConnectionState.Initializing:
                        return Localization.GetString("ServerStatusAuditPanelCloudAnalyticsStatusInitializing");
                    case CloudAnalyticsConnectionState.Unreachable:
                        return Localization.GetString("ServerStatusAuditPanelCloudAnalyticsStatusUnreachable");
                    case CloudAnalyticsConnectionState.Active:
                        return Localization.GetString("ServerStatusAuditPanelCloudAnalyticsStatusActive");
                    case CloudAnalyticsConnectionState.Ready:
                        return Localization.GetString("ServerStatusAuditPanelCloudAnalyticsStatusReady");
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Static and readonly, so it is built once before any instance exists and is shared by all
        /// instances.
        /// </summary>
        private static readonly CloudAnalyticsConnectionState[] sr_visibleStates =
        {
            CloudAnalyticsConnectionState.Ready,
            CloudAnalyticsConnectionState.Active,
            CloudAnalyticsConnectionState.Unreachable,
            CloudAnalyticsConnectionState.Initializing
        };
        public double ConnectionStateColumnWidth
        {
            // NaN while visible instead of a fixed number, and 0 when hidden so a column bound to
            // it takes no width.
            get { return IsVisible ? double.NaN : 0; }
        }

        #endregion
    }
}
