/*
 * Backs a dialog in which the user enters a host and port, exposing both as bindable properties
 * that raise PropertyChanged on every set. DoFindServer first checks that a cluster manager exists
 * and that the input is non-empty. Outside add mode it then closes the dialog at once. In add mode
 * it marks the form busy and hands a DnsEndPoint to the cluster manager's AddManualServer. The
 * reply arrives in OnClusterManagerResponse_, which closes on success or shows an error box, and
 * in both cases clears the busy flag.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows;
using EagleClr;
using GuiClr;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.WpfBase;
using Localization = EagleClr.Localization;

namespace GuiClr.ViewWindow
{
    public class FindServerForm : INotifyPropertyChanged, IClosable
    {
        public FindServerForm()
        {
        }

        /// <summary>
        /// Field initializers have already run, so these assignments replace the defaults of add
        /// mode and the localized dialog title.
        /// </summary>
        public FindServerForm(bool addServer, String caption)
        {
            m_bAddServer = addServer;
            m_findServerCaption = caption;
        }

        #region Bindable Properties

        public String Host
        {
            get { return m_host; }
            set { m_host = value; OnPropertyChanged_("Host"); }
        }

        public Decimal Port
        {
            get { return m_port; }
            set { m_port = value; OnPropertyChanged_("Port"); }
        }

        public bool IsFormIdle
        {
            // False only between the start of an add request in DoFindServer and its reply in
            // OnClusterManagerResponse_; bound controls learn of each change through the
            // IsFormIdle notification.
            get { return !m_bIsAddingServer; }
        }

        public String FindServerCaption
        {
            get { return m_findServerCaption; }
        }

        #endregion

        public void DoFindServer()
        {
            // Maybe the action will execute one last time even though the cluster manager
            // has shutdown (e.g. when the user clicks on a radio button).

            if (((GuiManagerBase)GuiManager.Instance).ClusterManager == null)
                return;

            if (!IsValid_())
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("ServerAddInvalidIpAddressError"),
                                                  Localization.GetString("MainWindowTitle"),
                                                  DialogManager.Buttons.Ok,
                                                  DialogManager.Icon.Error);
                return;
            }

            if (m_bAddServer)
            {
                m_bIsAddingServer = true;
                OnPropertyChanged_("IsFormIdle");

                // Convert.ToInt32 rounds the decimal to the nearest integer, ties to even, so
                // 38880.5 becomes 38880, and throws OverflowException beyond the int range; the
                // result is then passed with the bounds 1 and 65534.
                int iPort = LimitOperations.LimitTo<int>(Convert.ToInt32(m_port), k_mkMinPort, k_mkMaxPort);

                ((GuiManagerBase)GuiManager.Instance).ClusterManager.AddManualServer(
                    new System.Net.DnsEndPoint(m_host, iPort), OnClusterManagerResponse_);
            }
            else
            {
                // Outside add mode nothing is sent; valid input simply closes the dialog with
                // true.
                if (RequestClose != null)
                    RequestClose(true);
            }
        }

        private void OnClusterManagerResponse_(Error error)
        {
            if (error == Error.OK)
            {
                if (RequestClose != null)
                    RequestClose(true);
            }
            else
            {
                if (error == Error.DbAlreadyExists)
                {
                    DialogManager.ShowModalMessageBox(Localization.GetString("ServerAddErrorAlreadyExists"),
                                                      Localization.GetString("MainWindowTitle"),
                                                      DialogManager.Buttons.Ok,
                                                      DialogManager.Icon.Error);
                }
                else
                {
                    DialogManager.ShowModalMessageBox(Localization.GetString("ServerAddError"),
                                                      Localization.GetString("MainWindowTitle"),
                                                      DialogManager.Buttons.Ok,
                                                      DialogManager.Icon.Error);
                }
            }

            // Runs after success and after both error cases, so every reply returns the form to
            // idle.
            m_bIsAddingServer = false;
            OnPropertyChanged_("IsFormIdle");
        }

        private bool IsValid_()
        {
            // Only an empty host or a zero port fails; a negative port or a host made of spaces
            // passes here.
            if (m_host.Length == 0 || m_port == 0)
                return false;

            return true;
        }

        #region Members

        const int k_mkMinPort = 1;
        const int k_mkMaxPort = 65534;

        String m_host = "";
        Decimal m_port = ConfigItems.GetIntConfigItem("CmnSys/Network", "ServerBasePort", 38880);
        bool m_bAddServer = true;
        String m_findServerCaption = Localization.GetString("ServerMgmtDialogTitle");
        bool m_bIsAddingServer = false;

        #endregion

        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged_(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region IClosable implementation

        public event BoolHandler RequestClose;

        /// <summary>
        /// Raises RequestClose with false, unlike the true raised after a completed find or add.
        /// </summary>
        public void Close()
        {
            if (RequestClose != null)
                RequestClose(false);
        }

        public void Closed()
        {
        }

        #endregion
    }
}
