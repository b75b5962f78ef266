/*
 * Lets the UI archive the client's data and settings through the native client instance, and hold
 * back the upgrade notification for a while. PostponeUpgrade clears the send flag and starts the
 * delay timer. OnUpgradeTimerElapsed_ then stops the timer and sets the flag again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using EagleClr;
using GuiClr.App;
using Owl;

namespace GuiClr.App
{
    using CmnClient = CmnClientCalls;

    public class ClientDataUpgradeManager
    {
        public event VoidHandler OnClientDataUpgrade = delegate { };

        public List<ClusterGid> AvailableSites
        {
            get { return m_availableSites; }
        }

        public void ArchiveClientData()
        {
            unsafe
            {
                // The instance comes from the GuiManagerBase singleton and is passed unchanged to
                // the native archive call.
                global::CmnClient.ClientInstance* instance = GuiManagerBase.Instance.ClientInstance();
                CmnClient.cmnU_archiveDataAndSettings(instance);
            };
        }

        public void PostponeUpgrade()
        {
            m_canSendUpdateNotification = false;
            m_upgradeEventDelayTimer.Start();
        }

        private void OnUpgradeTimerElapsed_(object sender, EventArgs e)
        {
            m_upgradeEventDelayTimer.Stop();
            m_canSendUpdateNotification = true;
        }

        private List<ClusterGid> m_availableSites;
        private Dictionary<ClusterGid, Error> m_upgradeResults;

        private bool m_canSendUpdateNotification;

        private DispatcherTimer m_upgradeEventDelayTimer;
        private TimeSpan m_upgradeEventDelay;
    }
}
