/*
 * View model for the LDAP part of user management. It reads LDAP settings through a read-only
 * directory view and keeps two filtered maps: LDAP groups, and LDAP users synced one at a time
 * rather than through a group. It exposes commands that add, delete and sync these through the
 * UserManager. The directory view opens in the constructor, and its change events update cached
 * fields that gate CanAdd and feed LdapInfoString. The maps are first filled in
 * OnUserManagerLoaded_, which then subscribes to UserManager change events; Dispose detaches those
 * handlers and disposes the view.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Input;
using System.Windows;
using Localization = EagleClr.Localization;
using ErrorUtil = EagleClr.ErrorUtil;



using GuiClr.UserMgmt;
using GuiClr.App;
using GuiClr.Directory;
using GuiClr.Containers;
using GuiClr.Commands;
using GuiClr.Iotas;
using GuiClr.Client.SetupWindows;
using GuiClr.Client.Forms;
using GuiClr.Controls;
using GuiClr.Client;

namespace GuiClr.Setup.UserMgmt
{
    public class LdapSettings : RoleSettingsBase
    {
        /// <summary>
        /// Read-only view over the LDAP setting paths opened in the constructor; its ValueChanged
        /// events keep the cached setting fields below current.
        /// </summary>
        private ReadOnlyDirectoryView m_directoryView;

        /// <summary>
        /// Keyed by group id; the filter set in the constructor limits what the map shows to groups
        /// with the Ldap attribute.
        /// </summary>
        private ObservableMap<GroupGid, GroupProxy> m_ldapGroups = new ObservableMap<GroupGid, GroupProxy>();
        /// <summary>
        /// Holds user proxies, not groups, keyed by user id; the constructor's filter keeps only
        /// LDAP users without an LDAP-synchronized group.
        /// </summary>
        private ObservableMap<UserGid, UserProxy> m_singleLdapGroups = new ObservableMap<UserGid, UserProxy>();

        private GroupProxy m_selectedLdapGroup;
        private UserProxy m_selectedLdapUser;

        private ToggleParentViewHandler m_toggleParentViewHandler;
        private RestartLdapHandler m_restartLdapHandler;

        /// <summary>
        /// Backing field for CredentialValidity, which also drives whether the credential check is
        /// offered.
        /// </summary>
        private CredentialValidityState m_credentialValidityState;

        /// <summary>
        /// Base path that each setting name below is appended to when the directory view is opened.
        /// </summary>
        private const string k_ldapDirectory = @"/Setup/Ldap/General/";
        private const string k_ldapEnabledDirectory = "Enabled";
        private const string k_ldapUserDirectory = "UserName";
        private const string k_ldapDomainDirectory = "DomainName";
        private const string k_ldapUseServiceAccount = "UseServiceAccount";
        private const string k_ldapEnableNestedGroups = "EnableNestedGroups";
        private const string k_ldapServerAddressUri = "ServerAddress";
        private const string k_ldapEnableLdaps = "EnableLdaps";
        private const string k_ldapRequireCertificateTrust = "RequireCertificateTrust";

        /// <summary>
        /// Cached setting values, written only by OnValueChanged_, so they keep their defaults
        /// until the view reports values.
        /// </summary>
        private string m_ldapUser;
        private string m_ldapDomain;
        private bool m_bLdapEnabled;
        private bool m_bLdapUseServiceAccount;

        private static EagleClr.Logger ms_logger = new EagleClr.Logger("GuiClr.Setup.UserMgmt.LdapSettings");

        public LdapSettings(ClusterGid clusterGid, UserManager userManager, 
                            ToggleParentViewHandler toggleParentViewHandler,
                            RestartLdapHandler restartLdapHandler)
            : base(clusterGid, userManager, GuiManager.Instance.SystemCatalog)
        {
            // Filters are set before any entries are added, so every proxy inserted later is
            // subject to them.
            m_ldapGroups.Filter = proxy => proxy.Group.VmsAttributes[VmsGroupAttribute.Ldap];
            m_singleLdapGroups.Filter = proxy => ((proxy.User.VmsAttributes[VmsUserAttribute.Ldap]) && (!proxy.User.VmsAttributes[VmsUserAttribute.HasLdapSynchronizedGroup]));

            m_directoryView = new ReadOnlyDirectoryView(clusterGid);
            // Subscribes to the eight LDAP setting paths; OnViewOpened_ only reports a failure to
            // open, while values arrive through ValueChanged.
            m_directoryView.Open(new string[] {
                k_ldapDirectory + k_ldapEnabledDirectory,
                k_ldapDirectory + k_ldapUserDirectory,
                k_ldapDirectory + k_ldapDomainDirectory,
                k_ldapDirectory + k_ldapUseServiceAccount,
                k_ldapDirectory + k_ldapEnableNestedGroups,
                k_ldapDirectory + k_ldapServerAddressUri,
                k_ldapDirectory + k_ldapEnableLdaps,
                k_ldapDirectory + k_ldapRequireCertificateTrust
            }, OnViewOpened_);
            m_directoryView.ValueChanged += OnValueChanged_;

            m_toggleParentViewHandler = toggleParentViewHandler;
            m_restartLdapHandler = restartLdapHandler;

            // Goes through the setter, so change notifications fire only if the field's default
            // differs from Unknown.
            CredentialValidity = CredentialValidityState.Unknown;
        }

        public override void Dispose()
        {
            // Detaches the handlers attached in OnUserManagerLoaded_ before the base class
            // disposes.
            if (UserManager != null) {
                UserManager.GroupsChanged -= OnGroupsUpdated_;
                UserManager.UsersChanged -= OnUsersUpdated_;
            }
            
            if (m_directoryView != null) {
                m_directoryView.ValueChanged -= OnValueChanged_;
                m_directoryView.Dispose();
            }

            base.Dispose();
        }

        public CredentialValidityState CredentialValidity
        {
            get { return m_credentialValidityState; }
            set {
                // Notifies only on a real change; both dependent properties are derived from this
                // value.
                if (m_credentialValidityState != value) {
                    m_credentialValidityState = value;
                    RaisePropertyChanged_(() => LdapCredentialValidityString);
                    RaisePropertyChanged_(() => IsLdapCheckCredentialAvailable);
                }
            }
        }

        public override bool CanAdd
        {
            // Adding needs LDAP enabled plus either the service account or a non-empty user name,
            // e.g. enabled with user "" and no service account gives false.
            get { return m_bLdapEnabled && (m_bLdapUseServiceAccount || !string.IsNullOrEmpty(m_ldapUser)); }
        }

        public override bool CanDelete
        {
            // Needs a selected group whose proxy reports it as deletable.
            get { return m_selectedLdapGroup != null && m_selectedLdapGroup.IsDeletable; }
        }

        public bool CanSync
        {
            get { return m_selectedLdapGroup != null; }
        }

        public bool CanDeleteUser
        {
            get { return m_selectedLdapUser != null && m_selectedLdapUser.IsDeletable; }
        }

        public bool IsSingleSyncUserSupported
        {
            get
            {
                // All() on an empty server list returns true, so the count check first makes "no
                // servers" report false.
                if (GuiManager.Instance.SystemCatalog.GetServers(this.UserManager.ClusterGid).Count() == 0) {
                    return false;
                }
                return GuiManager.Instance.SystemCatalog.GetServers(this.UserManager.ClusterGid)
                .All(s => (s.Caps[ServerCap.Ldaps]));
            }
        }

        public bool IsLdapOnDemandSyncAvailable
        {
            get
            {
                // Unlike IsSingleSyncUserSupported there is no empty check, so with no servers
                // All() returns true.
                return GuiManager.Instance.SystemCatalog.GetServers(this.UserManager.ClusterGid)
                .All(s => (s.Caps[ServerCap.LdapsOndemandSync]));
            }
        }
        
        public bool IsLdapCheckCredentialAvailable
        {
            get
            {
                // The check is offered only while validity is Unknown; once Valid or Invalid is
                // reported it is hidden.
                return (CredentialValidity == CredentialValidityState.Unknown);
            }
        }

        public ICommand AddLdapUserCommand
        {
            // Each get builds a new command, whose can-execute reads CanAdd when it is evaluated.
            get { return new DelegateCommand(AddLdapUser_, () => CanAdd); }
        }
        
        public override ICommand Add
        {
            get { return new DelegateCommand(AddLdapGroup_, () => CanAdd); }
        }

        public override ICommand Edit
        {
            // Groups in this list are not edited, so no edit command is offered.
            get { return null; }
        }

        public override ICommand Delete
        {
            get { return new DelegateCommand(DeleteLdapGroup_, () => CanDelete); }
        }

        public ICommand Sync
        {
            get { return new DelegateCommand(SyncLdapGroup_, () => CanSync); }
        }

        public ICommand DeleteUserCommand
        {
            get { return new DelegateCommand(DeleteLdapUser_, () => CanDeleteUser); }
        }

        public ICommand CheckCredentialInfo
        {
            // Plain Command with no can-execute condition; it only triggers the restart handler.
            get { return new Command(CheckCredentialInfo_); }
        }

        public ICommand EditLdapInfo
        {
            get { return new Command(EditLdapInfo_); }
        }
        
        public IEnumerable LdapGroups
        {
            get { return m_ldapGroups; }
        }

        public IEnumerable SingleLdapUsers
        {
            get { return m_singleLdapGroups; }
        }

        public UserProxy SelectedLdapUser
        {
            get { return m_selectedLdapUser; }
            set
            {
                // The setter also notifies CanDeleteUser, since deletability depends on the
                // selected user.
                SetValue_(ref m_selectedLdapUser, value, () => SelectedLdapUser);
                RaisePropertyChanged_(() => CanDeleteUser);
            }
        }

        public GroupProxy SelectedLdapGroup
        {
            get { return m_selectedLdapGroup; }
            set
            {
                // The setter also notifies CanDelete; CanSync is not notified here.
                SetValue_(ref m_selectedLdapGroup, value, () => SelectedLdapGroup);
                RaisePropertyChanged_(() => CanDelete);
            }
        }

        public string LdapInfoString
        {
            get {

                // Builds "DOMAIN\account": e.g. domain "CORP" and user "jdoe" gives the label, a
                // space and "CORP\jdoe"; with the service account the localized service-account
                // label replaces the user name.
                string userInfo = m_ldapDomain +  @"\";
                if (m_bLdapUseServiceAccount)
                {
                    userInfo += Localization.GetString("UserAdminADDomainUserServiceAccountLabel");
                }
                else
                {
                    userInfo += m_ldapUser;
                }

                return Localization.GetString("UserAdminADDomainUserLabel") +  " "+ userInfo; 
            }
        }

        public string LdapCredentialValidityString
        {
            get
            {
                // This initial value is always replaced by the switch, whose default case covers
                // Unknown.
                var validityString = Localization.GetString("UserAdminADDomainCredentialValidityUnknownLabel");
                
                switch (CredentialValidity)
                {
                    case CredentialValidityState.Invalid:
                        validityString = Localization.GetString("UserAdminADDomainCredentialValidityInvalidLabel");
                        break;
                    case CredentialValidityState.Valid:
                        validityString = Localization.GetString("UserAdminADDomainCredentialValidityValidLabel");
                        break;
                    default:
                        validityString = Localization.GetString("UserAdminADDomainCredentialValidityUnknownLabel");
                        break;
                }

                return Localization.GetString("UserAdminADDomainCredentialValidityLabel") +  " "+ validityString; 
            }
        }

        private void AddLdapUser_()
        {
            IEnumerable<DomainObject> domainObjects;

            // Lets the user pick directory users; cancelling returns before anything changes.
            if (!DirectoryObjectDialog.Show(GuiClr.Win32.User32.GetActiveWindow(), "", "", "", DirectoryObjectType.LdapUser, DirectoryObjectSource.Gateway, out domainObjects))
            {
                return;
            }
            
            foreach (var obj in domainObjects)
            {
                // Matches on the name as given by the directory or lowercased, since users added
                // here are stored lowercased.
                var users = UserManager.Users.Where(u => { return (u.Username == obj.Name || u.Username == obj.Name.ToLower()) && u.Domain == obj.Domain; });
                // Duplicates are only logged; the first match is used.
                if (users.Count() > 1)
                {
                    ms_logger.Error("Detected more than 1 user with same name and domain username:" + obj.Name + " Domain:" + obj.Domain + " Taking first user detected" );
                }
                var user = users.FirstOrDefault();
                if (user != null)
                {
                    // A user already present through a group sync is turned into a single-synced
                    // user by clearing the flag; one already single-synced is skipped.
                    if (user.VmsAttributes[VmsUserAttribute.HasLdapSynchronizedGroup])
                    {
                        ms_logger.Info("User " + obj.Domain + "\\" + obj.Name + " was group synced: convert to single synced");
                        user.VmsAttributes[VmsUserAttribute.HasLdapSynchronizedGroup] = false;
                    }
                    else
                    {
                        ms_logger.Info("User " + obj.Domain + "\\" + obj.Name + " already single synced: skip");
                        continue;
                    }
                }
                else
                {
                    // New users are stored with a lowercased name, which is why the lookup above
                    // also compares against the lowercased name.
                    user = new User(this.ClusterGid);
                    user.Username = obj.Name.ToLower();
                    user.Domain = obj.Domain;
                    user.Sid = obj.Sid;
                    user.LdapBaseDn = obj.BaseDn;
                    user.SetPassword("");
    
                    // These flags put the user in m_singleLdapGroups through its filter once
                    // UserManager reports it added.
                    user.VmsAttributes[VmsUserAttribute.Ldap] = true;
                    user.VmsAttributes[VmsUserAttribute.HasRole] = true;
                    user.VmsAttributes[VmsUserAttribute.HasLdapSynchronizedGroup] = false;
                    user.VmsAttributes[VmsUserAttribute.IsInternal] = false;
                    user.VmsAttributes[VmsUserAttribute.IsTemporary] = false;
                }

                // Saves both new users and those converted from group sync.
                UserManager.AddUpdate(user);
            }
        }
        
        private void AddLdapGroup_()
        {

            // Wraps every currently listed LDAP group in a fresh proxy for the selection dialog.
            var allLdapGroups = m_ldapGroups.AllValues.Select(g => new GroupProxy(UserManager, LegacyUserRank, g.Group, null)).ToList();

            UserGid userId = GuiManager.Instance.PermissionsManager.GetUserId(UserManager.ClusterGid);
                
            Group currentGroup; 
            GroupPrivileges currentPrivileges;             
            IEnumerable<DomainObject> domainObjects;

            // With no LDAP groups yet, the template is the logged-in user's group with the lowest
            // RankId.
            if (allLdapGroups.Count == 0)
            {
                // If there are no existing groups, take the first group of the logged user, ordered by rank

                currentGroup = UserManager.Groups.Where( g => {
                    return g.Users.Contains(userId);
                }).OrderBy(g => g.RankId).FirstOrDefault();
            }
            else
            {
                // If there are existing groups synced. Select the one with the higher rank
                allLdapGroups.Sort();

                //launch a dialog with all the currently synced groups
                var panel = new GroupSelectPanel
                { 
                    Groups = allLdapGroups,
                    SelectedGroup = allLdapGroups[0]
                };
                
                // Cancelling the group selection aborts the whole add.
                if (!DialogManager.ShowModalMessageBox(panel, null, DialogManager.Buttons.OkCancel, DialogManager.Icon.Configure))
                {
                    return;
                }

                currentGroup = panel.SelectedGroup.Group;
            }

            // Can only happen in the no-existing-groups branch, when the user belongs to no group.
            if(currentGroup == null){
                ms_logger.Error("Cannot create an active directory group, since the current user is not a member of any group.");
                return;
            }

            // Query for privileges of the parent group
            currentPrivileges = UserManager.GetGroupPrivileges(currentGroup.Id);
            
            if (!DirectoryObjectDialog.Show(GuiClr.Win32.User32.GetActiveWindow(), "", "", "", DirectoryObjectType.LdapGroup, DirectoryObjectSource.Gateway, out domainObjects))
            {
                return;
            }
        
            foreach (var obj in domainObjects)
            {
                // Matches exactly on name and domain; an existing group is skipped and not
                // updated.
                var group = UserManager.Groups.FirstOrDefault(g => { return g.Name == obj.Name && g.Domain == obj.Domain; });
                if (group != null)
                {
                    ms_logger.Info("Group " + obj.Domain + "\\" + obj.Name + " already synced: skip");
                    continue;
                }
                else
                {
                    // Starts as a copy of the template group, then gets a new id, the directory
                    // identity and LDAP flags.
                    group = new Group(currentGroup);
                    group.Id = GroupGid.Generate(ClusterGid);
                    group.Name = obj.Name;
                    group.Domain = obj.Domain;
                    group.LdapBaseDn = obj.BaseDn;
    
                    group.VmsAttributes[VmsGroupAttribute.Ldap] = true;
                    group.VmsAttributes[VmsGroupAttribute.IsInternal] = false;
                    group.VmsAttributes[VmsGroupAttribute.Assignable] = true;
                    group.VmsAttributes[VmsGroupAttribute.IsTemporary] = false;
                    group.VmsAttributes[VmsGroupAttribute.IsReadOnly] = false;
                    group.VmsAttributes[VmsGroupAttribute.IsVmsSynced] = false;
                    group.VmsAttributes[VmsGroupAttribute.Retained] = false;
    
                    // Members copied from the template are removed; the new group starts empty.
                    group.Users.Clear();

                    // Rank comes from the template with hierarchical ranks, otherwise the lowest
                    // legacy rank relative to LegacyUserRank.
                    if (UseHierarchicalRanks)
                    {
                        group.RankId = currentGroup.RankId;
                    }
                    else
                    {
                        group.LegacyRank = UserManager.GetLowestRank(LegacyUserRank);
                    }
    
                    // Editable privileges are reset and then set to all privileges the UserManager
                    // returns.
                    group.VmsPrivilegesEditable.Reset();
                    group.VmsPrivilegesEditable.Set(UserManager.GetAllPrivileges());
                }

                UserManager.AddUpdate(group);

                // Group privileges are copied only when the template query returned some; the
                // group must be added first so its id exists.
                if (currentPrivileges != null)
                {
                    UserManager.SetGroupPrivileges(group.Id, currentPrivileges);
                }
            }
        }

        private void DeleteLdapGroup_()
        {
            if (m_selectedLdapGroup == null)
            {
                return;
            }

            // The confirmation text is the localized template formatted with the group's display
            // name via the % operator.
            if (!DialogManager.ShowModalMessageBox(Localization.GetString("UserMgmtDeleteGroupConfirm") % m_selectedLdapGroup.DisplayName,
                null, DialogManager.Buttons.YesNo, DialogManager.Icon.Question))
            {
                return;
            }

            UserManager.Remove(m_selectedLdapGroup.Group.Id);
        }

        private void SyncLdapGroup_()
        {
            if (m_selectedLdapGroup == null)
            {
                return;
            }

            // A sync already requested is only reported; no second request is sent.
            if (m_selectedLdapGroup.IsLdapSyncRequested)
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("UserMgmtSyncGroupInProgress") % m_selectedLdapGroup.DisplayName,
                null, DialogManager.Buttons.Ok, DialogManager.Icon.Question);
                return;
            }

            if (!DialogManager.ShowModalMessageBox(Localization.GetString("UserMgmtSyncGroupConfirm") % m_selectedLdapGroup.DisplayName,
                null, DialogManager.Buttons.YesNo, DialogManager.Icon.Question))
            {
                return;
            }
            
            // The request is sent as an updated copy with RequestSync set, leaving the proxy's
            // group object untouched.
            var group = new Group(m_selectedLdapGroup.Group);
            group.VmsAttributes[VmsGroupAttribute.RequestSync] = true;

            UserManager.AddUpdate(group);
        }

        private void DeleteLdapUser_()
        {
            if (m_selectedLdapUser == null)
            {
                return;
            }

            if (!DialogManager.ShowModalMessageBox(Localization.GetString("UserMgmtDeleteUserConfirm") % m_selectedLdapUser.DisplayName,
                null, DialogManager.Buttons.YesNo, DialogManager.Icon.Question))
            {
                return;
            }

            UserManager.Remove(m_selectedLdapUser.User.Id);
        }

        private void CheckCredentialInfo_(){
            // The handler may be null, in which case the command does nothing.
            if (m_restartLdapHandler != null) m_restartLdapHandler();
        }

        private void EditLdapInfo_()
        {
            // Empty title and a null selected object; the page gets the parent-view toggle and a
            // callback that sets CredentialValidity.
            SetupCreationInfo setupInfo = new SetupCreationInfo("", ClusterGid, null);

            LdapInfoSetupPage page = new LdapInfoSetupPage(m_toggleParentViewHandler, new UpdateCredentialValidityHandler(UpdateCredentialValidity_));
            page.SelectedObject = setupInfo.selectedObject;

            // Modal, so the page is disposed only after the dialog closes.
            DialogManager.ShowModal(page, setupInfo.title);
            page.Dispose();
        }

        private void UpdateCredentialValidity_(CredentialValidityState credentialValidityState)
        {
            CredentialValidity = credentialValidityState;
        }

        protected override void OnUserManagerLoaded_(EagleClr.Error error, ClusterGid clusterId)
        {
            // Both maps are seeded with the current lists before subscribing, so later events
            // carry only changes.
            base.OnUserManagerLoaded_(error, clusterId);

            OnGroupsUpdated_(UserManager.Groups, Enumerable.Empty<GroupGid>());
            OnUsersUpdated_(UserManager.Users, Enumerable.Empty<UserGid>());

            UserManager.GroupsChanged += OnGroupsUpdated_;
            UserManager.UsersChanged += OnUsersUpdated_;
        }
        
        private void OnUsersUpdated_(IEnumerable<User> added, IEnumerable<UserGid> removed)
        {
            foreach (var user in added)
            {
                // Every added or changed user gets a new proxy, replacing any earlier one with the
                // same id; the map's filter decides visibility.
                m_singleLdapGroups[user.Id] = new UserProxy(UserManager, user, Enumerable.Empty<Group>(), false);
            }

            foreach (var userId in removed)
            {
                UserProxy proxy;
                // Ids not in the map are ignored; found proxies are disposed before removal.
                if (m_singleLdapGroups.TryGetValue(userId, out proxy))
                {
                    proxy.Dispose();
                    m_singleLdapGroups.Remove(userId);
                }
            }
        }

        private void OnGroupsUpdated_(IEnumerable<Group> added, IEnumerable<GroupGid> removed)
        {

            // Only groups the current user may edit enter the map, by object with hierarchical
            // ranks or by legacy rank otherwise.
            foreach (var group in added.Where(g =>  { return (UseHierarchicalRanks ? UserManager.IsObjectEditable(g.Id) : 
                                                            UserManager.IsRankEditable(LegacyUserRank, g.LegacyRank) );
            }))
            {
                m_ldapGroups[group.Id] = new GroupProxy(UserManager, LegacyUserRank, group, null);
            }

            foreach (var groupId in removed)
            {
                GroupProxy proxy;
                if (m_ldapGroups.TryGetValue(groupId, out proxy))
                {
                    proxy.Dispose();
                    m_ldapGroups.Remove(groupId);
                }
            }
        }
        
        private void OnValueChanged_(string path, GuiClr.Iotas.Iota value, bool bIsLastChange)
        {
            // Paths are matched by substring and values by type, so a value of another type leaves
            // the cached field unchanged.
            if (path.Contains(k_ldapEnabledDirectory) && value is IotaBool)
            {
                m_bLdapEnabled = (value as IotaBool).Value;
            }
            if (path.Contains(k_ldapUserDirectory) && value is IotaString)
            {
                m_ldapUser = (value as IotaString).Value;
            }
            if (path.Contains(k_ldapDomainDirectory) && value is IotaString)
            {
                m_ldapDomain = (value as IotaString).Value;
            }
            if (path.Contains(k_ldapUseServiceAccount) && value is IotaBool)
            {
                m_bLdapUseServiceAccount = (value as IotaBool).Value;
            }

            // Raised on every change, including paths that do not affect the string.
            RaisePropertyChanged_(() => LdapInfoString);
        }

        void OnViewOpened_(object o, EagleClr.Error error)
        {
            // A failed open is logged and shown as a warning; the cached settings then keep their
            // defaults.
            if (ErrorUtil.IsFailure(error))
            {
                ms_logger.Error("Failed to open view: " + error);
                DialogManager.ShowModalMessageBox(Localization.GetString("SetupPageLoadingFailedText"), Localization.GetString("MainWindowTitle"),
                    DialogManager.Buttons.Ok, DialogManager.Icon.Warning);
            }
        }
    }
}
