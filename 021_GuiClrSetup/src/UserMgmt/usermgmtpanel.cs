/*
 * Setup page for choosing a cluster's sign-in source: LDAP, access control or none. It also hosts
 * the user, group and LDAP settings models. Selecting a cluster builds those models over one
 * shared UserManager and opens a DirectoryView on two directory entries, the LDAP enabled flag and
 * the access-control sync config. Each value the view reports updates the has-setup flags and
 * marks the page loaded, and all writes are ignored until then. Choosing an auth type writes both
 * entries with one commit each. OnCommitDone_ reports failures, records LDAP credential validity
 * and runs an optional continuation, which LDAP restarts use to chain their writes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Input;

using EagleClr;

using GuiClr;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.Iotas;
using GuiClr.Res;
using GuiClr.UserMgmt;
using Localization = EagleClr.Localization;

namespace GuiClr.Setup.UserMgmt
{
    public class UserMgmtPanel : DirectorySetupPage
    {

        #region SETUP_PAGE_INFO

        /// <summary>
        /// Builds a new page descriptor on each read, pairing the localized title, icon and
        /// category with the availability check below.
        /// </summary>
        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo<UserMgmtPanel>(
                    Localization.GetString("UserAdminSetupText"),
                    ResourceLoader.GetSvgSource("SvgIconsSetupUserGroups"),
                    Localization.GetString("SetupCategoryClusterGeneral"),
                    OnSetupAvailabilityChanged_);
            }
        }

        /// <summary>
        /// The page is offered only for a cluster gid that does not report mixed server versions
        /// and on which the current user holds ViewSecuritySettings; each failed condition returns
        /// false.
        /// </summary>
        protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            if (info.gid.Type != GidType.Cluster)
            {
                return false; // not available for non-cluster gids
            }

            if (info.mixedServerVersions)
            { 
                // not available for objects with multiple versions... too messy to handle upgrading singly
                // and user managment should be done on the cluster level anyway
                return false;
            }

            if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ViewSecuritySettings, info.gid as ClusterGid))
            {
                return false;
            }

            return true;
        }

        #endregion // SETUP_PAGE_INFO

        private ClusterGid m_clusterId;
        private UserManager m_userMgr;
        private DirectoryView m_setupDirectoryView;
        private UsersSettings m_usersSettings;
        private GroupsSettings m_groupsSettings;
        private LdapSettings m_ldapSettings;
        private IdentityProviderSettings m_idpSettings;
        private AccessControlRolesSettings m_acRoleSettings;

        private bool m_bCanSetupAccessControlUsersAndGroups = false;

        /// <summary>
        /// The choice shown by the page; None means this page's writes leave both LDAP and access
        /// control disabled.
        /// </summary>
        private ThirdPartyAuthenticationType m_thirdPartyAuthenticationType;

        /// <summary>
        /// Set by the first directory value change of any path; until then the auth-type setter and
        /// both write helpers return at once, so bindings that set the property before values
        /// arrive cause no directory writes.
        /// </summary>
        private bool m_bLoaded = false;
        /// <summary>
        /// These record that each watched entry has reported a value; the auth type is derived only
        /// once both have.
        /// </summary>
        private bool m_bLdapLoaded = false;
        private bool m_bAccessControlLoaded = false;

        private static Logger ms_logger = new Logger("GuiClr.Setup.UserMgmt.UserMgmtPanel");

        /// <summary>
        /// The last reported directory state of each entry.
        /// </summary>
        private bool m_bHasLdapSetup = false;
        private bool m_bHasAccessControlSetup = false;

        private bool m_bEnabled = false;
        /// <summary>
        /// Stops RestartLdap_ from starting a second disable/enable sequence while one is
        /// committing; OnRestartDone_ clears it.
        /// </summary>
        private bool m_bRestartingLdap = false;

        List<ThirdPartyAuthTypeProxy> m_types = new List<ThirdPartyAuthTypeProxy>();

        /// <summary>
        /// Paths watched by the view; OnValueChanged_ matches them with Contains, so longer paths
        /// that include them match too.
        /// </summary>
        private const string k_ldapEnabled = "/Setup/Ldap/General/Enabled";
        private const string k_accessControlEnabled = "/Setup/AccessControl/Shared/Sync/Config";
        /// <summary>
        /// Type name stamped on the IotaExtended that carries the serialized AccessControlSync.
        /// </summary>
        private const string k_accessControlEnabledTypeName = "SyncConfig";

        public UserMgmtPanel()
        : base(false)
        {
        }

        /// <summary>
        /// The cluster's user manager, which the users and the groups lists share (a user's groups
        /// change with it), and the cluster's directory view of the sign-in settings.
        /// </summary>
        protected override void OnSelectObject_()
        {
            // Anything other than a cluster leaves every model and the view unset.
            m_clusterId = SelectedObject as ClusterGid;
            if (m_clusterId == null)
            {
                return;
            }

            m_userMgr = new UserManager(m_clusterId, false);
            UsersSettings = new UsersSettings(m_clusterId, m_userMgr);
            GroupsSettings = new GroupsSettings(m_clusterId, m_userMgr);
            // RestartLdap_ is handed to the LDAP settings model as its restart callback.
            LdapSettings = new LdapSettings(m_clusterId, m_userMgr, null, RestartLdap_);
            AccessControlSyncInfo = new AccessControlSync();

            m_setupDirectoryView = new DirectoryView(m_clusterId);
            m_setupDirectoryView.ValueChanged += OnValueChanged_;
            // Values arrive through OnValueChanged_; the open callback only reports failure.
            m_setupDirectoryView.Open(new[] { k_ldapEnabled, k_accessControlEnabled }, OnViewOpened_);
        }

        public override void Dispose()
        {
            // Unsubscribe before disposing so that no value change reaches this page after
            // disposal.
            if (m_setupDirectoryView != null)
            {
                m_setupDirectoryView.ValueChanged -= OnValueChanged_;
                m_setupDirectoryView.Dispose();
            }
            m_usersSettings?.Dispose();
            m_groupsSettings?.Dispose();
            m_ldapSettings?.Dispose();
            base.Dispose();
        }

        private void OnValidAccessControlConnectionChanged_(bool bHasValidConnection)
        {
            // When both entries are enabled and usable, LDAP is assigned second and wins. The
            // backing field is set directly, so no confirmation or directory write happens here.
            if (m_bLdapLoaded && m_bAccessControlLoaded)
            {
                if (m_bHasAccessControlSetup && bHasValidConnection && CanUseAccessControl)
                {
                    m_thirdPartyAuthenticationType = ThirdPartyAuthenticationType.AccessControl;
                    this.RaisePropertyChanged_("ThirdPartyAuthenticationType");
                }

                if (m_bHasLdapSetup && CanUseActiveDirectory)
                {
                    m_thirdPartyAuthenticationType = ThirdPartyAuthenticationType.Ldap;
                    this.RaisePropertyChanged_("ThirdPartyAuthenticationType");
                }
            }

            this.RaisePropertyChanged_("HasValidAccessControlConnection");
        }

        public UsersSettings UsersSettings
        {
            get { return m_usersSettings; }
            set { SetValue_(ref m_usersSettings, value, () => UsersSettings ); }
        }

        public GroupsSettings GroupsSettings
        {
            get { return m_groupsSettings; }
            set { SetValue_(ref m_groupsSettings, value, () => GroupsSettings); }
        }

        public LdapSettings LdapSettings
        {
            get { return m_ldapSettings; }
            set { SetValue_(ref m_ldapSettings, value, () => LdapSettings ); }
        }

        public IdentityProviderSettings IdpSettings
        {
            get { return m_idpSettings; }
            set { SetValue_(ref m_idpSettings, value, () => IdpSettings ); }
        }

        public AccessControlRolesSettings AccessControlRolesSettings
        {
            get { return m_acRoleSettings; }
            set { SetValue_(ref m_acRoleSettings, value, () => AccessControlRolesSettings); }
        }

        public ThirdPartyAuthenticationType ThirdPartyAuthenticationType
        {
            get { return m_thirdPartyAuthenticationType; }
            set
            {
                if (!m_bLoaded)
                {
                    return;
                }

                // Confirmation is asked only when moving away from an active type; a switch from
                // None applies straight away.
                if (m_thirdPartyAuthenticationType != value && m_thirdPartyAuthenticationType != ThirdPartyAuthenticationType.None)
                {
                    var previousType = m_thirdPartyAuthenticationType;

                    bool bConfirmSwitch = DialogManager.ShowModalMessageBox(
                                Localization.GetString("ThirdPartyAuthSwitchWarning") % GetLocalizedString(value) % GetLocalizedString(previousType),
                                Localization.GetString("MainWindowTitle"),
                                DialogManager.Buttons.YesNo,
                                DialogManager.Icon.Question);

                    if (!bConfirmSwitch)
                    {
                        // On refusal the stored value was never changed, so the deferred
                        // re-assignment passes the check above and the raised change makes the
                        // bound control read previousType back. ContextIdle runs it after the
                        // current binding update finishes, and it rewrites both directory entries
                        // for previousType.
                        Application.Current.Dispatcher.BeginInvoke((Action)(() => {
                        ThirdPartyAuthenticationType = previousType;
                        RaisePropertyChanged_("ThirdPartyAuthenticationType");
                        }), DispatcherPriority.ContextIdle, null);
                        return;
                    }
                }

                SetValue_(ref m_thirdPartyAuthenticationType, value, () => ThirdPartyAuthenticationType);

                // Both entries are written so that one or neither is enabled: Ldap gives
                // true/false, AccessControl false/true, None false/false.
                SetLdapEnabled_(m_thirdPartyAuthenticationType == ThirdPartyAuthenticationType.Ldap);
                SetAccessControlEnabled_(m_thirdPartyAuthenticationType == ThirdPartyAuthenticationType.AccessControl);
            }
        }

        public IEnumerable AuthTypes => m_types;
        public bool LdapEnabled { get; set; }
        public AccessControlSync AccessControlSyncInfo { get; set; }

        private string m_applySettingsText;
        /// <summary>
        /// Change notification is raised only when the text actually differs.
        /// </summary>
        public string ApplySettingsText
        {
            get { return m_applySettingsText; }
            set
            {
                if (value != m_applySettingsText)
                {
                    m_applySettingsText = value;
                    RaisePropertyChanged_("ApplySettingsText");
                }
            }
        }

        public bool CanUseActiveDirectory
        {
            get { return GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ViewLdapSettings, m_clusterId); }
        }

        public bool CanUseAccessControl
        {
            // Needs both the page's access-control flag and ViewAccessControlSettings on the
            // cluster.
            get { return m_bCanSetupAccessControlUsersAndGroups && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ViewAccessControlSettings, m_clusterId); }
        }

        public bool HasValidAccessControlConnection
        {
            // False while the access-control roles model is unset.
            get { return ((AccessControlRolesSettings != null) && AccessControlRolesSettings.HasValidAccessControlConnection); }
        }


        /// <summary>
        /// Enum values with no case here fall back to the enum name.
        /// </summary>
        public static string GetLocalizedString(ThirdPartyAuthenticationType thirdPartyAuthenticationType)
        {
            switch (thirdPartyAuthenticationType)
            {
                case ThirdPartyAuthenticationType.Ldap:
                    return Localization.GetString("ThirdPartyAuthenticationTypeLdapString");
                case ThirdPartyAuthenticationType.AccessControl:
                    return Localization.GetString("ThirdPartyAuthenticationTypeAccessControlString");
                case ThirdPartyAuthenticationType.None:
                    return Localization.GetString("ThirdPartyAuthenticationTypeNoneString");
            }

            return thirdPartyAuthenticationType.ToString();
        }

        private void OnValueChanged_(string path, Iota value, bool bIsLastChange)
        {
            // An IotaBool on the LDAP path updates the LDAP state; any other Iota kind on that
            // path is ignored.
            if (path.Contains(k_ldapEnabled) && value is IotaBool)
            {
                bool b = (value as IotaBool).Value;
                m_bHasLdapSetup = b;

                m_bLdapLoaded = true;
            }

            if (path.Contains(k_accessControlEnabled) && value is IotaExtended)
            {
                // The access-control entry holds a protobuf-serialized AccessControlSync; its
                // IsEnabled becomes the setup flag, and then the auth type is derived again.
                var serializationContext = new SerializationContext(SelectedObject.ToClusterGid);

                AccessControlSync s = Serializer.Deserialize<AccessControlSync>((value as IotaExtended).Value, serializationContext);
                this.m_bHasAccessControlSetup = s.IsEnabled;
                this.m_bAccessControlLoaded = true;

                OnValidAccessControlConnectionChanged_(this.HasValidAccessControlConnection);
            }


            // This is raised on every change, the first included, so the bound choice refreshes;
            // m_bLoaded is set afterwards whatever path changed.
            this.RaisePropertyChanged_("ThirdPartyAuthenticationType");

            m_bLoaded = true;
        }

        private void OnViewOpened_(object o, EagleClr.Error error)
        {
            // Only failure is handled, by logging it and showing a modal error; success needs no
            // action.
            if (error.IsFailure())
            {
                ms_logger.Error("Failed to open view: " + error);

                DialogManager.ShowModalMessageBox(Localization.GetString("SetupPageLoadingFailedText"),
                    Localization.GetString("MainWindowTitle"),
                    DialogManager.Buttons.OK,
                    DialogManager.Icon.Error);
                return;
            }

        }

        private void SetAccessControlEnabled_(bool bEnabled)
        {
            if (!m_bLoaded)
            {
                return;
            }

            // Serializes the shared AccessControlSync with the new flag into an IotaExtended,
            // writes it to the access-control path and commits; the result goes to OnCommitDone_
            // without a continuation.
            this.AccessControlSyncInfo.IsEnabled = bEnabled;

            var outputStream = new MemoryStream();
            var serializationContext = new SerializationContext(SelectedObject.ToClusterGid);

            Serializer.SerializeAll<AccessControlSync>(outputStream, this.AccessControlSyncInfo, serializationContext);
            IotaExtended iota = new IotaExtended(k_accessControlEnabledTypeName, outputStream);

            m_setupDirectoryView.SetValue(k_accessControlEnabled, iota);

            DirectoryRequestHandler onCommitDone = (result) => { OnCommitDone_(result); };
            m_setupDirectoryView.Commit(onCommitDone);
        }

        private void SetLdapEnabled_(bool bEnabled, DirectoryRequestCallback cb = null)
        {
            if (!m_bLoaded)
            {
                return;
            }

            this.AccessControlSyncInfo.IsEnabled = bEnabled;
            var outputStream = new MemoryStream();
            var serializationContext = new SerializationContext(SelectedObject.ToClusterGid);

            Serializer.SerializeAll<AccessControlSync>(outputStream, this.AccessControlSyncInfo, serializationContext);
            // The LDAP entry is a plain IotaBool; cb runs after a successful commit, and
            // RestartLdap_ relies on that to chain writes.
            IotaBool iota = new IotaBool(bEnabled);

            m_setupDirectoryView.SetValue(k_ldapEnabled, iota);

            DirectoryRequestHandler onCommitDone = (result) => { OnCommitDone_(result, cb); };
            m_setupDirectoryView.Commit(onCommitDone);
        }

        private void OnCommitDone_(GuiClr.App.ViewRequestResult result, DirectoryRequestCallback cb = null)
        {
            // A failed commit is logged and shown, and cb is not run.
            if (result.Error.IsFailure())
            {
                ms_logger.Error("Failed to commit change: " + result.Error);
                
                DialogManager.ShowModalMessageBox(Localization.GetString("SetupPageLoadingFailedText"),
                        Localization.GetString("MainWindowTitle"),
                        DialogManager.Buttons.OK,
                        DialogManager.Icon.Error);
                
                return;
            }

            // Picks the values for the LDAP path out of the commit results.
            var ldapResults = from keyValuePair in result.Results where keyValuePair.Key == k_ldapEnabled select keyValuePair.Value;

            // Credential validity is judged only when LDAP was not already reported enabled. Any
            // result with Error severity marks it Invalid and returns before cb; otherwise it is
            // marked Valid.
            if (ldapResults.Any() && m_bHasLdapSetup == false)
            {
                // check for validity for Ldap
                foreach (var r in ldapResults)
                {
                    if (r.ContainsResultOfSeverity(Severity.Error))
                    {
                        this.m_ldapSettings.CredentialValidity = CredentialValidityState.Invalid;
                        return;
                    }
                }

                this.m_ldapSettings.CredentialValidity = CredentialValidityState.Valid;
            }

            // Not reached when the commit fails or an LDAP result above has Error severity.
            if (cb != null)
            {
                cb();
            }
        }

        /// <summary>
        /// A new command is built on each read.
        /// </summary>
        public ICommand SyncParent => new Command(SyncParent_);
        public bool IsSyncParentAvailable
        {
            get
            {
                 var srvCluster = GuiManager.Instance.SystemCatalog.GetCluster(m_clusterId);
                 // Requires a child cluster whose servers all have both the SyncParent
                 // access-control capability and the SecurityHierarchy cap; with no servers, All
                 // yields true.
                 return ClusterOps.IsChild(srvCluster) && GuiManager.Instance.SystemCatalog.GetServers(m_clusterId).All(s => s.AccessControlCaps.HasFlag(AccessControlCaps.SyncParent) && s.Caps[ServerCap.SecurityHierarchy]);
             }
        }

        private void SyncParent_()
        {
            // The sync runs only after the user confirms; its error comes back through
            // OnSyncParentErr_.
            bool bConfirmSwitch = DialogManager.ShowModalMessageBox(
                                      Localization.GetString("SyncParentConfirm"),
                                      null,
                                      DialogManager.Buttons.YesNo,
                                      DialogManager.Icon.Question);

            if (!bConfirmSwitch)
            {
                return;
            }

            m_userMgr.SyncParent(OnSyncParentErr_);
        }

        private void OnSyncParentErr_(Error err)
        {
            if (err.IsFailure())
            {
                // A concurrent request means a sync is already running, which gets its own message
                // instead of the generic error.
                if (err == Error.ConcurrentRequest)
                {
                    DialogManager.ShowModalMessageBox(
                           Localization.GetString("SyncParentInProgress"),
                           null,
                           DialogManager.Buttons.OK,
                           DialogManager.Icon.Question);
                }
                else
                {
                    DialogManager.ShowModalMessageBox(
                           Localization.GetString("SyncParentError") % err,
                           null,
                           DialogManager.Buttons.OK,
                           DialogManager.Icon.Error);
                }
            }
        }

        private void RestartLdap_()
        {
            // Ignored while a restart is running or before values have loaded.
            if(!m_bRestartingLdap)
            {
                if (m_bLoaded)
                {
                    m_bRestartingLdap = true;
                    // After restart if enabled.. push stop then push true
                    if (m_bHasLdapSetup)
                    {
                        SetLdapEnabled_(false, () =>
                        {
                            SetLdapEnabled_(true, OnRestartDone_);
                        }
                        );
                    }
                    else
                    {
                        SetLdapEnabled_(true, OnRestartDone_);
                    }
                }
            }
        }

        private void OnRestartDone_()
        {
            m_bRestartingLdap = false;
        }

        protected override void OnClose_()
        {
            // On close, warn when LDAP is the chosen type but the directory has not reported LDAP
            // enabled.
            if (m_thirdPartyAuthenticationType == ThirdPartyAuthenticationType.Ldap)
            {
                if (!m_bHasLdapSetup)
                {
                    DialogManager.ShowModalMessageBox(
                            Localization.GetString("SetupPageADEnableFailedText"),
                            null,
                            DialogManager.Buttons.OK,
                            DialogManager.Icon.Error);
                }
            }

            base.OnClose_();
        }
    }
}
