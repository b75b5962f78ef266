/*
 * Backs a dialog that takes a host and port and either asks the cluster manager to add that server
 * or just closes with the entered values. DoFindServerCommand runs DoFindServer_, which checks the
 * input, marks the form busy through IsFormIdle, and passes a DnsEndPoint to AddServer with
 * OnClusterManagerResponse_ as the callback. On success that callback raises RequestClose(true)
 * and saves local peer info. On failure it shows an error box, and in both cases it clears the
 * busy flag. Close raises RequestClose(false), so listeners can tell a cancel from a completed
 * entry.
 */
using System;
using System.Linq.Expressions;
using System.Net;
using EagleClr;
using GuiClr.Configs;
using GuiClr.Controls;
using GuiClr.WpfBase;

namespace GuiClr.App
{
    public class FindServerForm : ProxyBase, IClosable
    {
        /// <summary>
        /// Raised with true after a successful add, or after a valid entry when not adding, and
        /// with false from Close; nothing happens when no handler is attached.
        /// </summary>
        public event BoolHandler RequestClose;

        private string m_host = "";
        /// <summary>
        /// Reads GuiManager.Instance while the form is being constructed, so the GuiManager
        /// singleton must exist before this form is created; the configured base port becomes the
        /// starting value.
        /// </summary>
        private decimal m_port = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.ServerBasePort);
        private bool m_bIsAddingServer = false;
        private const int k_mkMinPort = 1;
        private const int k_mkMaxPort = 65534;
        /// <summary>
        /// When false, the dialog never contacts the cluster manager and only collects Host and
        /// Port.
        /// </summary>
        private bool m_bAddServer = true;
        private string m_findServerCaption = Localization.GetString("ServerMgmtDialogTitle");
        private Command m_doFindServerCommand;


        public FindServerForm()
        {
            m_doFindServerCommand = new Command(DoFindServer_);
        }

        public FindServerForm(bool addServer, string caption) : this()
        {
            m_bAddServer = addServer;
            m_findServerCaption = caption;
        }

        #region Public Interface

        public string Host
        {
            get
            {
                return m_host;
            }

            set
            {
                SetValue_(ref m_host, value, () => Host);
            }
        }

        public decimal Port
        {
            get
            {
                return m_port;
            }

            set
            {
                SetValue_(ref m_port, value, () => Port);
            }
        }

        public bool IsFormIdle
        {
            get
            {
                return !m_bIsAddingServer;
            }
        }

        public string FindServerCaption
        {
            get
            {
                return m_findServerCaption;
            }
        }

        public Command DoFindServerCommand
        {
            get
            {
                return m_doFindServerCommand;
            }
        }

        #endregion

        #region Private Implementation

        private void DoFindServer_()
        {
            // Without a cluster manager the command does nothing: no message is shown and
            // IsFormIdle does not change.
            if (GuiManager.Instance.ClusterManager == null)
            {
                return;
            }

            if (!IsValid_())
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("ServerAddInvalidIpAddressError"),
                                                  title: Localization.GetString("MainWindowTitle"),
                                                  buttons: DialogManager.Buttons.OK,
                                                  icon: DialogManager.Icon.Error);
                return;
            }

            if (m_bAddServer)
            {
                m_bIsAddingServer = true;
                RaisePropertyChanged_(() => IsFormIdle);

                // The decimal port is rounded to an int and clamped, e.g. 70000 becomes 65534 and
                // -5 becomes 1; zero never gets here because IsValid_ rejects it.
                int port = LimitOperations.LimitTo(Convert.ToInt32(m_port), k_mkMinPort, k_mkMaxPort);
                GuiManager.Instance.ClusterManager.AddServer(new DnsEndPoint(m_host, port), bDiscoverServerPeers: true, OnClusterManagerResponse_);
            }
            else
            {
                if (RequestClose != null)
                {
                    RequestClose(true);
                }
            }
        }

        private void OnClusterManagerResponse_(Error error)
        {
            if (error == Error.e_NONE)
            {
                if (RequestClose != null)
                {
                    RequestClose(true);
                }
                // Runs after RequestClose, so handlers of that event see the form closing before
                // peer info is saved.
                GuiManager.Instance?.ClusterManager.SaveLocalPeerInfo();
            }
            else if (error == Error.e_DUP_CLUSTER)
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("ServerAddErrorAlreadyExists"),
                                                  title: Localization.GetString("MainWindowTitle"),
                                                  buttons: DialogManager.Buttons.OK,
                                                  icon: DialogManager.Icon.Error);
            }
            else
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("ServerAddError"),
                                                  title: Localization.GetString("MainWindowTitle"),
                                                  buttons: DialogManager.Buttons.OK,
                                                  icon: DialogManager.Icon.Error);
            }

            // Reached for every error code, so the form becomes idle again whether the add
            // succeeded or failed.
            m_bIsAddingServer = false;
            RaisePropertyChanged_(() => IsFormIdle);
        }

        private bool IsValid_()
        {
            // Only an empty host and a zero port are rejected; the host format is left to
            // AddServer, and out-of-range ports are clamped later.
            if (m_host.Length == 0 || m_port == 0)
            {
                return false;
            }

            return true;
        }


        #endregion

        #region IClosable implementation

        public void Close()
        {
            if (RequestClose != null)
            {
                RequestClose(false);
            }
        }

        public void Closed()
        {
        }

        #endregion
    }
}
