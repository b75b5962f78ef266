/*
 * View model for a campaign message banner. On construction it asks the campaign for a message,
 * parses it into a header, link and label, and shows the banner; a parse failure is recorded as
 * telemetry instead. The open command records telemetry and then starts the link. The remove
 * command records telemetry, hides the banner and closes the campaign message. The view model
 * stays attached to the campaign as an observer only while a message exists, and NotifyClosed
 * detaches it.
 */
using System.Collections.Generic;

namespace GuiClr.ViewWindow.ReachOut
{
    public class ReachOutViewModel : ProxyBase, App.DataTracking.Revulytics.ReachOut.IReachOutObserver
    {
        /// <summary>
        /// Pulls every dependency from the GuiManager singleton and a new parser and link proxy.
        /// </summary>
        public ReachOutViewModel()
            : this(App.GuiManager.Instance.DataTrackingFacade,
                   App.GuiManager.Instance.ReachOutCampaign,
                   new App.DataTracking.Revulytics.ReachOut.ReachOutMessageParser(),
                   new App.OpenLinkProxy())
        {
        }

        public ReachOutViewModel(App.DataTracking.IDataTrackingFacade dataTrackingFacade,
                                 App.DataTracking.Revulytics.ReachOut.IReachOutCampaign reachOutCampaign,
                                 App.DataTracking.Revulytics.ReachOut.IReachOutMessageParser reachOutMessageParser,
                                 App.IOpenLinkProxy openLinkProxy)
        {
            // Returning here also skips creating the commands, so OpenLinkCommand and
            // RemoveViewCommand stay null and the banner stays hidden.
            if (reachOutCampaign == null ||
                dataTrackingFacade == null)
            {
                return;
            }

            m_dataTrackingFacade = dataTrackingFacade;
            m_openLinkProxy = openLinkProxy;

            string eventDetails = "";
            // The campaign is stored and attached only when a message exists. Otherwise
            // m_reachOutCampaign stays null, and the later null-conditional calls skip it.
            if (reachOutCampaign.TryGetReachOutMessage(out eventDetails))
            {
                m_reachOutCampaign = reachOutCampaign;
                m_reachOutCampaign.Attach(this);

                App.DataTracking.Revulytics.ReachOut.JsonReachOutMessage reachOutData = reachOutMessageParser.Parse(eventDetails);
                if (reachOutData != null)
                {
                    Header         = reachOutData.Header;
                    Hyperlink      = reachOutData.Hyperlink;
                    HyperlinkLabel = reachOutData.HyperlinkLabel;
                    IsVisible      = true;
                }
                else
                {
                    // The raw, unparsed message text is recorded as the failure reason, and the
                    // banner remains hidden.
                    var evDetails = new Dictionary<string, string>()
                    {
                        { WpfBase.Enums.DataTrackingTags.FailedReason.ToString(), eventDetails }
                    };

                    m_dataTrackingFacade.RecordEvent(WpfBase.Enums.DataTrackingActions.ReachOutActivationFailure,
                        evDetails,
                        App.Enums.DataTrackingCategories.Telemetry);
                }
            }

            OpenLinkCommand    = new Commands.DelegateCommand(OpenLink_);
            RemoveViewCommand  = new Commands.DelegateCommand(RemoveView_);
        }

        /// <summary>
        /// Assigned only in the constructor; it stays null when no message was parsed, as do
        /// Hyperlink and HyperlinkLabel.
        /// </summary>
        public string Header { get; }

        public string Hyperlink { get; }

        public string HyperlinkLabel { get; }

        public bool IsVisible
        {
            get { return m_isVisible; }
            set { SetValue_(ref m_isVisible, value, nameof(IsVisible)); }
        }

        public System.Windows.Input.ICommand OpenLinkCommand { get; }

        public System.Windows.Input.ICommand RemoveViewCommand { get; }

        /// <summary>
        /// Hides the banner and detaches. Clearing the reference means a second call no longer
        /// reaches the campaign.
        /// </summary>
        public void NotifyClosed()
        {
            IsVisible = false;
            m_reachOutCampaign?.Detach(this);
            m_reachOutCampaign = null;
        }

        private void OpenLink_()
        {
            Dictionary<string, string> evDetails = GetReachOutInfo_();

            // Telemetry is recorded before the link opens. The command exists even when no message
            // was parsed, so Hyperlink can be null here.
            m_dataTrackingFacade.RecordEvent(WpfBase.Enums.DataTrackingActions.ReachOutActivation,
                evDetails,
                App.Enums.DataTrackingCategories.Telemetry);

            m_openLinkProxy.Start(Hyperlink);
        }

        private void RemoveView_()
        {
            Dictionary<string, string> evDetails = GetReachOutInfo_();

            m_dataTrackingFacade.RecordEvent(WpfBase.Enums.DataTrackingActions.ReachOutDismissal,
                evDetails,
                App.Enums.DataTrackingCategories.Telemetry);

            IsVisible = false;
            // Does nothing when no message was found, because the campaign reference was never
            // stored.
            m_reachOutCampaign?.CloseReachOut();
        }

        /// <summary>
        /// Header and Hyperlink become the telemetry values, and either may be null when nothing
        /// was parsed.
        /// </summary>
        private Dictionary<string, string> GetReachOutInfo_()
        {
            return new Dictionary<string, string>()
            {
                { WpfBase.Enums.DataTrackingTags.EventMetaData.ToString(), Header },
                { WpfBase.Enums.DataTrackingTags.EventDetail.ToString(),   Hyperlink }
            };
        }

        private bool m_isVisible = false;
        private App.DataTracking.IDataTrackingFacade       m_dataTrackingFacade;
        private App.IOpenLinkProxy                         m_openLinkProxy;
        private App.DataTracking.Revulytics.ReachOut.IReachOutCampaign m_reachOutCampaign;
    }
}
