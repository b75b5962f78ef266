/*
 * Builds a setup page that lets a user connect a cluster to an access control server or disconnect
 * it. Selecting a cluster opens a directory view over the shared connection entries. The first
 * stored connection value is deserialized into an editable proxy, and the enabled flag decides
 * whether Connect or Disconnect is shown. Every proxy edit is copied into an AcmConnectionInfo,
 * which the connect and disconnect commands send to the access control manager. The result handler
 * closes the page on success, offers to trust an unknown server certificate and retry, or
 * otherwise reports the error.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Input;
using EagleClr;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Controls;
using GuiClr.Conv;
using GuiClr.Directory;
using GuiClr.Iotas;
using GuiClr.Res;
using GuiClr.Setup.UserMgmt;
using GuiClr.ViewWindow.ProtoDefinitions;

namespace GuiClr.Setup
{
    public class AccessControlSetup : DirectorySetupPage
    {
        /// <summary>
        /// Registration entry for the setup window: the title, icon, category and
        /// OnSetupAvailabilityChanged_ as the predicate that decides whether the page is offered.
        /// </summary>
        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo<AccessControlSetup>(
                    Localization.GetString("AccessControlTitle"),
                    ResourceLoader.GetSvgSource("SvgIconsSetupAccessControl"),
                    Localization.GetString("SetupCategoryOther"),
                    OnSetupAvailabilityChanged_);
            }
        }

        /// <summary>
        /// Offers the page only for a cluster whose servers share one version. The user must hold
        /// both the edit and read privileges, and the first server listed must report both the
        /// create and edit connection capabilities; a cluster with no servers gets false.
        /// </summary>
        protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            if (info.gid.Type != GidType.CLUSTER)
            {
                return false;
            }
            if (info.mixedServerVersions)
            {
                return false;
            }
            var serverInfo = GuiManager.Instance.SystemCatalog.GetServers(info.gid as ClusterGid).FirstOrDefault();
            if (serverInfo == null)
            {
                return false;
            }
            return GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ACCESS_CONTROL_EDIT, info.gid) &&
                   GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ACCESS_CONTROL_READ, info.gid) &&
                   serverInfo.AccessControlCaps.HasFlag(AccessControlCaps.CREATE_CONNECTION) &&
                   serverInfo.AccessControlCaps.HasFlag(AccessControlCaps.EDIT_CONNECTIONS);
        }

        /// <summary>
        /// Any non-cluster selection closes the page. For a cluster, state is reset to a blank
        /// proxy and a fresh id, so a page that was loaded for one cluster reloads for the next
        /// one, and the old view is unhooked and disposed before its replacement is created.
        /// </summary>
        protected override void OnSelectObject_()
        {
            if (SelectedObject.Type != GidType.CLUSTER)
            {
                CloseView_();
                return;
            }
            OverlayMessage = Localization.GetString("SetupPageLoadingText");
            AccessControlConnectionInfo = new AccessControlConnectionInfoProxy();
            m_acmUuid = Uuid.Generate();
            m_bIsLoaded = false;
            if (m_setupDirectoryView != null)
            {
                m_setupDirectoryView.ValueChanged -= OnSetupViewValueChanged_;
                m_setupDirectoryView.Dispose();
            }
            m_setupDirectoryView = new DirectoryView(SelectedObject.ToClusterGid);
            m_setupDirectoryView.Open(new string[] {
                k_accessControlSetupDirectory + "*" + k_accessControlSetupValueDirectory,
                k_accessControlSetupDirectory + "*" + k_accessControlSetupEnabledDirectory
            }, OnViewOpened_);
            // The proxy setter above already ran UpdateAcmInfo_, but before the new id existed;
            // this call stamps m_acmUuid into m_acmConnectionInfo.
            UpdateAcmInfo_();
            m_setupDirectoryView.ValueChanged += OnSetupViewValueChanged_;
        }

        /// <summary>
        /// Unhooks both event subscriptions so the view and the proxy no longer call back into a
        /// disposed page.
        /// </summary>
        public override void Dispose()
        {
            if (m_setupDirectoryView != null)
            {
                m_setupDirectoryView.ValueChanged -= OnSetupViewValueChanged_;
                m_setupDirectoryView.Dispose();
            }
            if (AccessControlConnectionInfo != null)
            {
                AccessControlConnectionInfo.PropertyChanged -= OnAccessControlConnectionInfoChanged_;
            }
            base.Dispose();
        }

        /// <summary>
        /// Runs when the view opens; a failure is logged and shown, and on either path the busy
        /// flag is cleared so the overlay goes away.
        /// </summary>
        private void OnViewOpened_(object o, Error error)
        {
            if (error.IsFailure())
            {
                ms_logger.Error("Failed to open view: " + error);
                DialogManager.ShowModalMessageBox(
                    Localization.GetString("SetupPageLoadingFailedText"),
                    Localization.GetString("MainWindowTitle"),
                    DialogManager.Buttons.OK,
                    DialogManager.Icon.Error);
            }

            UpdatingServer = false;
        }

        /// <summary>
        /// An enabled entry only updates m_bEnabled and refreshes the buttons. Any other change
        /// clears m_bEdited and then, while nothing is loaded yet, deserializes the first extended
        /// value into the proxy; once m_bIsLoaded is set, later values are ignored until the next
        /// selection.
        /// </summary>
        private void OnSetupViewValueChanged_(string path, Iota value, bool bIsLastChange)
        {
            if (path.Contains(k_accessControlSetupEnabledDirectory) && value is IotaBool)
            {
                m_bEnabled = ((IotaBool) value).Value;
                RaisePropertyChanged_(()=>ShowConnect);
                RaisePropertyChanged_(() => ShowDisconnect);
                return;
            }
            m_bEdited = false;
            if (m_bIsLoaded)
            {
                return;
            }
            if (!(value is IotaExtended))
            {
                return;
            }
            var serializationContext = new SerializationContext(SelectedObject.ToClusterGid);
            var info = Serializer.Deserialize<AccessControlInfo>(((IotaExtended)value).Value, serializationContext);
            // Unreadable data closes the page instead of leaving a blank form tied to a server
            // entry.
            if (info == null || info.ConnectionInfo == null)
            {
                DialogManager.ShowModalMessageBox(
                    Localization.GetString("AccessControlSetupLoadError"),
                    Localization.GetString("MainWindowTitle"),
                    DialogManager.Buttons.OK,
                    DialogManager.Icon.Error);
                ms_logger.Error("Cannot deserialize ACM Info, data may be corrupted");
                this.Close();
                return;
            }
            if (info.ConnectionInfo != null)
            {
                AccessControlConnectionInfo = info.ConnectionInfo;
            }
            m_bIsLoaded = true;
            UpdatingServer = false;
        }

        private AccessControlConnectionInfoProxy m_connectionInfoProxy;
        private AcmConnectionInfo m_acmConnectionInfo;
        /// <summary>
        /// Bound proxy for the form. The setter moves the PropertyChanged subscription from the old
        /// proxy to the new one, so only the current proxy marks the page edited, and it resyncs
        /// m_acmConnectionInfo.
        /// </summary>
        public AccessControlConnectionInfoProxy AccessControlConnectionInfo
        {
            get
            {
                return m_connectionInfoProxy;
            }
            set
            {
                if (m_connectionInfoProxy != null)
                {
                    m_connectionInfoProxy.PropertyChanged -= OnAccessControlConnectionInfoChanged_;
                }
                SetValue_(ref m_connectionInfoProxy, value, ()=> AccessControlConnectionInfo);
                if (m_connectionInfoProxy != null)
                {
                    m_connectionInfoProxy.PropertyChanged += OnAccessControlConnectionInfoChanged_;
                }
                UpdateAcmInfo_();
            }
        }

        /// <summary>
        /// Any field edit marks the page edited, which brings back Connect even while connected, so
        /// changed settings can be sent again.
        /// </summary>
        private void OnAccessControlConnectionInfoChanged_(object sender, PropertyChangedEventArgs e)
        {
            m_bEdited = true;
            UpdateAcmInfo_();
            RaisePropertyChanged_(()=> ShowConnect);
            RaisePropertyChanged_(() => ShowDisconnect);
        }

        /// <summary>
        /// ShowConnect and ShowDisconnect are always opposites: enabled false gives Connect;
        /// enabled true and unedited gives Disconnect; enabled true and edited gives Connect.
        /// </summary>
        public bool ShowConnect
        {
            get
            {
                return !m_bEnabled || m_bEdited;
            }
        }

        public bool ShowDisconnect
        {
            get
            {
                return m_bEnabled && !m_bEdited;
            }
        }

        /// <summary>
        /// Starts true so the page shows its loading overlay until the view opens or the data
        /// loads.
        /// </summary>
        private bool m_bUpdatingServer = true;
        public bool UpdatingServer
        {
            get
            {
                return m_bUpdatingServer;
            }
            private set
            {
                SetValue_(ref m_bUpdatingServer, value, ()=>UpdatingServer);
            }

        }

        public ICommand DisconnectCommand
        {
            get
            {
                return new Command(Disconnect_);

            }
        }

        /// <summary>
        /// Sends the current connection info with the enable flag false; m_bRequestedEnable keeps
        /// that choice for a retry after a certificate prompt.
        /// </summary>
        private void Disconnect_()
        {
            UpdatingServer = true;
            OverlayMessage = Localization.GetString("SetupPageSavingText");
            m_bRequestedEnable = false;
            GuiManager.Instance.AccessControlManager.UpdateConnectionInfo(SelectedObject.ToClusterGid, m_acmConnectionInfo, false, ConnectionInfoResultHandler_);
        }

        public ICommand ConnectCommand
        {
            get
            {
                return new Command(Connect_);
            }
        }

        /// <summary>
        /// When the cluster already has access control roots, the user must confirm before the
        /// connection info is replaced; Cancel leaves everything unchanged.
        /// </summary>
        private void Connect_()
        {
            var roots = GuiManager.Instance.SystemCatalog.GetAccessControlRootStatuses(SelectedObject.ToClusterGid);
            if (roots != null && roots.Any())
            {
                //Prompt user to confirm new connection info. Cancel button does nothing
                var result = DialogManager.ShowModalMessageBox(
                    Localization.GetString("AccessControlConnectWarning"),
                    Localization.GetString("MainWindowTitle"),
                    DialogManager.Buttons.OKCancel,
                    DialogManager.Icon.Warning);
                if (!result)
                {
                    return;
                }
            }
            UpdatingServer = true;
            OverlayMessage = Localization.GetString("SetupPageSavingText");
            m_bRequestedEnable = true;
            GuiManager.Instance.AccessControlManager.UpdateConnectionInfo(SelectedObject.ToClusterGid, m_acmConnectionInfo, true, ConnectionInfoResultHandler_);
        }

        /// <summary>
        /// On an untrusted certificate the user may accept it: the fingerprint goes into the proxy
        /// and the request is resent with the same enable choice. m_acmConnectionInfo carries that
        /// fingerprint only once the proxy's PropertyChanged reaches
        /// OnAccessControlConnectionInfoChanged_. Declining leaves the page open, and success
        /// closes it. The busy flag is cleared on every path, including right after a retry starts.
        /// </summary>
        private void ConnectionInfoResultHandler_(Error error, string fingerprint, X509Certificate2 cert)
        {
            if (error == Error.CM_ERR_ACCESS_CONTROL_SERVER_CERT_UNTRUSTED)
            {
                //Prompt user to accept new cert
                if (DialogManager.ShowModal(new AccessControlCertDialog(fingerprint, cert),
                    Localization.GetString("AccessControlSetupCertTitle")))
                {
                    
                    AccessControlConnectionInfo.Fingerprint = fingerprint;
                    GuiManager.Instance.AccessControlManager.UpdateConnectionInfo(SelectedObject.ToClusterGid, m_acmConnectionInfo, m_bRequestedEnable, ConnectionInfoResultHandler_);
                }
            }
            else if (error == Error.OK)
            {
                Close();
            }

            else
            {
                ms_logger.Error("Error Updating Connection Info: " + error);

                DialogManager.ShowModalMessageBox(
                    Localization.GetString("AccessControlSaveError"),
                    Localization.GetString("MainWindowTitle"),
                    DialogManager.Buttons.OK,
                    DialogManager.Icon.Warning);
            }
            UpdatingServer = false;
        }


        /// <summary>
        /// Copies the proxy's fields and the per-selection id into the object sent to the manager.
        /// The object is created on first use and reused after that; with no proxy it is left as it
        /// is.
        /// </summary>
        private void UpdateAcmInfo_()
        {
            if (m_acmConnectionInfo == null)
            {
                m_acmConnectionInfo = new AcmConnectionInfo();
            }
            if (AccessControlConnectionInfo == null)
            {
                return;
            }

            m_acmConnectionInfo.Id = m_acmUuid;
            m_acmConnectionInfo.ServerAddress = AccessControlConnectionInfo.ServerAddress;
            m_acmConnectionInfo.Username = AccessControlConnectionInfo.Username;
            m_acmConnectionInfo.Password = AccessControlConnectionInfo.Password;
            m_acmConnectionInfo.Port = AccessControlConnectionInfo.Port;
            m_acmConnectionInfo.Fingerprint = AccessControlConnectionInfo.Fingerprint;
        }

        /// <summary>
        /// Opened anew for each selection in OnSelectObject_ and disposed there or in Dispose.
        /// </summary>
        private ReadOnlyDirectoryView m_setupDirectoryView;
        private Uuid m_acmUuid;
        private const string k_accessControlSetupDirectory = "/Setup/AccessControl/Shared/Connections/";
        private const string k_accessControlSetupValueDirectory = "/value";
        private const string k_accessControlSetupEnabledDirectory = "/enabled";
        private bool m_bEnabled;
        private bool m_bEdited;
        private bool m_bIsLoaded;
        private bool m_bRequestedEnable;

        public AccessControlSetup()
            : base(false)
        {
        }

        private static readonly Logger ms_logger = new Logger("GuiClr.Setup.AccessControlSetup");
    }
}
