/*
 * Lists the cluster's roles that are linked to an external access control system, and resolves
 * which access control root the cluster is connected to. The constructor opens a directory view
 * over shared connections and roots. OnValueChanged_ deserializes root configs into m_roots and
 * the connection into m_connectedUuid/m_connectedAccessControlInfo. CheckForAcmMatch_ joins the
 * two and looks the endpoint up in the system catalog to set m_accessControlGid, which enables
 * Add. OnGroupsAdded_ asks for a parent group and for which external groups to create, then adds
 * new Group objects through UserManager. After UserManager loads, GroupsChanged keeps
 * m_accessControlRoles in step with the editable groups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Input;

using EagleClr;
using EagleCs;
using Uuid = EagleCs.Uuid;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.Containers;
using GuiClr.Iotas;
using GuiClr.UserMgmt;
using GuiClr.ViewWindow.ProtoDefinitions;

using ProtoBuf;
using SerializationContext = GuiClr.App.SerializationContext;

namespace GuiClr.Setup.UserMgmt
{
    /// <summary>
    /// The numbers are protobuf-net wire tags, so changing them stops existing stored roots from
    /// deserializing into these properties.
    /// </summary>
    [ProtoContract]
    public class AccessControlRootConfig
    {
        [ProtoMember(2)]
        public string Name { get; set; }

        [ProtoMember(3)]
        public AccessControlBaseInfo ConnectionInfo { get; set; }
   }

    public class AccessControlRolesSettings : RoleSettingsBase
    {
        static private Logger ms_logger = new Logger("GuiClr.Setup.UserMgmt.AccessControlRolesSettings");

        /// <summary>
        /// Holds one proxy per editable group, keyed by group id, sorted by DisplayName and
        /// filtered to active groups.
        /// </summary>
        private ObservableMap<GroupGid, GroupProxy> m_accessControlRoles = new ObservableMap<GroupGid, GroupProxy>();
        /// <summary>
        /// Keyed by the Uuid made from the root's ConnectionInfoId, so CheckForAcmMatch_ can look a
        /// root up by the connected schema Uuid.
        /// </summary>
        private ObservableMap<Uuid, AccessControlRootConfig> m_roots = new ObservableMap<Uuid, AccessControlRootConfig>();

        private GroupProxy m_selectedAccessControlRole = null;
        private ReadOnlyDirectoryView m_directoryView = null;
        private string m_accessControlRootName;
        private string m_accessControlRootIp;
        private string m_accessControlRootUsername;
        /// <summary>
        /// Stays null until CheckForAcmMatch_ finds a catalog root whose endpoint matches; CanAdd
        /// and HasValidAccessControlConnection both test it.
        /// </summary>
        private AccessControlGid m_accessControlGid;
        private Uuid m_connectedUuid;
        private AccessControlInfo m_connectedAccessControlInfo;

        public AccessControlRolesSettings(ClusterGid clusterId, UserManager userManager)
            : base(clusterId, userManager, GuiManager.Instance.SystemCatalog)
        {
            m_accessControlRoles.Comparison = (GroupProxy r1, GroupProxy r2) => r1.DisplayName.CompareTo(r2.DisplayName);
            m_roots.Comparison = (AccessControlRootConfig r1, AccessControlRootConfig r2) => r1.Name.CompareTo(r2.Name);

            // Only groups with the Active attribute appear; groups created in OnGroupsAdded_ set
            // Active to true so they show.
            m_accessControlRoles.Filter = proxy => proxy.Group.VmsAttributes[VmsGroupAttribute.Active];

            m_directoryView = new ReadOnlyDirectoryView(clusterId);
            // Both subtrees use wildcards, so every connection and every root entry reaches
            // OnValueChanged_.
            m_directoryView.Open(new string[] { "/Setup/AccessControl/Shared/Connections/*", 
                                                "/Setup/AccessControl/Shared/Roots/*" },
                                   OnViewOpened_);
            m_directoryView.ValueChanged += OnValueChanged_;

            GuiManager.Instance.AccessControlManager.GroupsAdded += OnGroupsAdded_;
        }

        /// <summary>
        /// Unhooks the handlers added in the constructor and in OnUserManagerLoaded_ before base
        /// disposal.
        /// </summary>
        public override void Dispose()
        {
            GuiManager.Instance.AccessControlManager.GroupsAdded -= OnGroupsAdded_;
            m_directoryView.ValueChanged -= OnValueChanged_;

            if (UserManager != null)
            {
                UserManager.GroupsChanged -= OnGroupsUpdated_;
            }

            base.Dispose();
        }

        /// <summary>
        /// Raised at the end of each CheckForAcmMatch_ pass that finds a root, passing the current
        /// connection validity.
        /// </summary>
        public event BoolHandler HasValidAccessControlConnectionChanged;

 
        private void AddAccessControlRole_()
        {
            // No resolved connection means there is no access control system to fetch groups from.
            if (m_accessControlGid == null)
                return;

            // The callback only reports failure; fetched groups are handled through the
            // GroupsAdded subscription made in the constructor.
            GuiManager.Instance.AccessControlManager.GetGroups(m_accessControlGid, OnGetGroupsResultHandler_);
        }
         
        private void OnGroupsAdded_(IEnumerable<AccessControlGroup> addedGroups)
        {            
            // Get group list from user manager
            var groups = (from g in m_accessControlRoles.AllValues
                          select new GroupProxy(UserManager, LegacyUserRank, g.Group)).ToList();

            var userId = GuiManager.Instance.PermissionsManager.GetUserId(UserManager.ClusterGid);

            Group dialogParentGroup;
            GroupPrivileges privileges = null;
            if (groups.Count == 0)
            {
                // With no roles yet, the parent is the lowest-RankId group that contains the
                // current user; for groups with RankId 3 and 1 it picks 1, and it gives null if
                // the user is in none.
                dialogParentGroup = UserManager.Groups.Where(g => g.Users.Contains(userId)).OrderBy(g => g.RankId).FirstOrDefault();
            }
            else
            {
                groups.Sort();

                var roleSelector = new GroupSelectPanel() { Groups = groups, SelectedGroup = groups[0] };
                // Cancelling the parent choice stops here, so no groups are created.
                if (!DialogManager.ShowModalMessageBox(roleSelector, null, DialogManager.Buttons.OKCancel))
                { return; }

                dialogParentGroup = roleSelector.SelectedGroup.Group;
            }

            
            if (dialogParentGroup == null)
            {
                ms_logger.Error("Cannot create an active directory group, since the current user is not a member of any group.");
                return;
            }

            // The parent's privileges are read once and applied to every group created below.
            privileges = UserManager.GetGroupPrivileges(dialogParentGroup.Id);

            var groupsToCreateDialog = new AccessControlRoleSelector(from g in addedGroups
                                                                     where m_accessControlRoles.All(r => r.Group.ThirdPartyId.BaseAccessControlGid != g.Id)
                                                                     select g);

            if (!DialogManager.ShowModal(groupsToCreateDialog))
            {
                return;
            }

            foreach (var group in groupsToCreateDialog.SelectedGroups.Cast<AccessControlGroupProxy>())
            {
                // Each new group starts as a copy of the chosen parent. It then gets a new id and
                // a link to the external group. Its attributes are reset to a standalone active
                // role with no users.
                var newGroup = new Group(dialogParentGroup);
                newGroup.Id = GroupGid.Generate(ClusterGid);
                newGroup.ThirdPartyId = group.Id;
                newGroup.Name = group.Name;
                newGroup.VmsAttributes[VmsGroupAttribute.SiteView] = false;
                newGroup.VmsAttributes[VmsGroupAttribute.OperatorSettings] = false;
                newGroup.VmsAttributes[VmsGroupAttribute.ALARM] = false;
                newGroup.VmsAttributes[VmsGroupAttribute.Active] = true;
                newGroup.VmsAttributes[VmsGroupAttribute.Admin] = false;
                newGroup.VmsAttributes[VmsGroupAttribute.ACS] = false;
                newGroup.VmsAttributes[VmsGroupAttribute.Standalone] = true;
                newGroup.Users.Clear();

                // In hierarchical mode the new group shares the parent's rank; otherwise it takes
                // the lowest legacy rank for the current user's rank.
                if (UseHierarchicalRanks)
                {
                    newGroup.RankId = dialogParentGroup.RankId;
                }
                else
                {
                    newGroup.LegacyRank = UserManager.GetLowestRank(LegacyUserRank);
                }

                // Set privileges
                newGroup.VmsPrivilegesEditable.Reset();
                // The group is first given the full privilege set, then narrowed to the parent's
                // privileges after it has been added.
                newGroup.VmsPrivilegesEditable.Set(UserManager.GetAllPrivileges());
                UserManager.AddUpdate(newGroup);
                if (privileges != null)
                {
                    // The call is keyed by the new group's id, so it comes after AddUpdate.
                    UserManager.SetGroupPrivileges(newGroup.Id, privileges);
                }
            }
        }
        private void OnGetGroupsResultHandler_(Error error)
        {
            if (ErrorUtil.IsFailure(error))
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("SetupPageLoadingFailedText"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.Ok, DialogManager.Icon.Error);
            }
        }

        private void DeleteAccessControlRole_()
        {
            if (m_selectedAccessControlRole == null)
                return;

            // The localized text gets the role's display name through the % operator; answering No
            // leaves the role in place.
            if (!DialogManager.ShowModalMessageBox(Localization.GetString("UserMgmtDeleteGroupConfirm") % m_selectedAccessControlRole.DisplayName, null, DialogManager.Buttons.YesNo, DialogManager.Icon.Question))
            { return; }

            // The list is not touched here; an entry leaves it only when its id arrives in the
            // removed list of OnGroupsUpdated_.
            UserManager.Remove(m_selectedAccessControlRole.Group.Id);
        }

        protected override void OnUserManagerLoaded_(Error error, ClusterGid clusterId)
        {
            base.OnUserManagerLoaded_(error, clusterId);

            // Seeds the list with every current group before subscribing, so later changes arrive
            // as increments on top of a full list.
            OnGroupsUpdated_(UserManager.Groups, new GroupGid[] { });
            UserManager.GroupsChanged += OnGroupsUpdated_;
        }

        private void OnGroupsUpdated_(IEnumerable<Group> added, IEnumerable<GroupGid> removed)
        {
            foreach (var group in (from g in added
                                   where UseHierarchicalRanks ? UserManager.IsObjectEditable(g.Id) : UserManager.IsRankEditable(LegacyUserRank, g.LegacyRank)
                                   select g))
            {
                m_accessControlRoles[group.Id] = new GroupProxy(UserManager, LegacyUserRank, group);
            }

            foreach (var group in removed)
            {
                GroupProxy proxy;
                // Ids that were never listed are ignored; listed ones have their proxy disposed
                // before removal.
                if (m_accessControlRoles.TryGetValue(group, out proxy))
                {
                    proxy.Dispose();
                    m_accessControlRoles.Remove(group);
                }
            }
        }

        public override ICommand Add
        {
            get
            {
                // Each read returns a new command bound to AddAccessControlRole_.
                return new Command(AddAccessControlRole_);
            }
        }
        public override ICommand Edit
        {
            get
            {
                // Returning null offers no edit command on this page.
                return null;
            }
        }

        public override ICommand Delete
        {
            get
            {
                return new Command(DeleteAccessControlRole_);
            }
        }

        public override bool CanAdd
        {
            get
            {
                return m_accessControlGid != null;
            }
        }

        public override bool CanDelete
        {
            get
            {
                // Delete needs a selected role that its proxy reports as deletable.
                return m_selectedAccessControlRole != null && ((GroupProxy)m_selectedAccessControlRole).IsDeletable;
            }
        }

        public bool HasValidAccessControlConnection
        {
            get
            {
                return m_accessControlGid != null;
            }
        }

        public IEnumerable AccessControlRoles
        {
            get
            {
                return m_accessControlRoles;
            }
        }

        public GroupProxy SelectedAccessControlRole
        {
            get
            {
                return m_selectedAccessControlRole;
            }
            set
            {
                SetValue_(ref m_selectedAccessControlRole, value, () => SelectedAccessControlRole);
                // CanDelete depends on the selection, so its change is raised whenever the
                // selection is set.
                RaisePropertyChanged_(() => CanDelete);
            }
        }

        public string AccessControlIp 
        {
            get { return m_accessControlRootIp; }
            // These three values are written only by CheckForAcmMatch_ once a connection matches a
            // root.
            private set { SetValue_(ref m_accessControlRootIp, value, () => AccessControlIp); }
        }

        public string AccessControlName
        {
            get { return m_accessControlRootName; }
            private set { SetValue_(ref m_accessControlRootName, value, () => AccessControlName); }
        }

        public string AccessControlUsername
        {
            get { return m_accessControlRootUsername; }
            private set { SetValue_(ref m_accessControlRootUsername, value, () => AccessControlUsername); }
        }

        private void OnValueChanged_(string path, Iota value, bool bIsLastChange)
        {
            // Only extended iotas carry a serialized stream; other values are ignored.
            if (!(value is IotaExtended))
                return;

            SerializationContext context = new SerializationContext(ClusterGid);
            Stream stream = (value as IotaExtended).Value;
            // Root entries are stored and then matched, because the connection may already be
            // known.
            if (path.Contains("Roots") && !path.Contains("Entities"))
            {
                var root = GuiClr.App.Serializer.Deserialize<AccessControlRootConfig>(stream, context);
                if (root != null && root.ConnectionInfo != null)
                {
                    Uuid id = Uuid.Create(root.ConnectionInfo.ConnectionInfoId);
                    m_roots[id] = root;
                }
                CheckForAcmMatch_();
            }
            if (path.Contains("Connections") && path.Contains("value"))
            {
                // For a path like "/Setup/AccessControl/Shared/Connections/<id>/value", splitting
                // on '/' gives "" first, so index 5 is the connection schema id.
                string schemaName = path.Split('/')[5];
                m_connectedUuid = Uuid.Parse(schemaName);
                m_connectedAccessControlInfo = GuiClr.App.Serializer.Deserialize<AccessControlInfo>(stream, context);
                CheckForAcmMatch_();
            }
        }

        private void OnViewOpened_(object o, Error error)
        {
            if (ErrorUtil.IsFailure(error))
            {
                ms_logger.Error("Failed to open view: " + error);
                DialogManager.ShowModalMessageBox(Localization.GetString("SetupPageLoadingFailedText"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.Ok, DialogManager.Icon.Error);
            }
        }

        private void CheckForAcmMatch_()
        {
            // Nothing can be matched until a connection has been read. Either the root or the
            // connection may arrive first, so both branches call this method.
            if (m_connectedUuid == Uuid.Empty)
                return;

            if (!m_roots.ContainsKey(m_connectedUuid))
                return;

            AccessControlName = m_roots[m_connectedUuid].Name;
            // Name, address and username are published before the catalog lookup, so they show
            // even if no catalog root matches.
            AccessControlIp = m_connectedAccessControlInfo.ConnectionInfo.ServerAddress;
            AccessControlUsername = m_connectedAccessControlInfo.ConnectionInfo.Username;

            string endpoint = m_connectedAccessControlInfo.ConnectionInfo.ServerAddress + ":" +
                m_connectedAccessControlInfo.ConnectionInfo.Port;
            // The catalog endpoint must equal the server address, a colon and the port, compared
            // ignoring case.
            var match = GuiManager.Instance.SystemCatalog.GetAccessControlRootStatuses(ClusterGid).FirstOrDefault(r => String.Compare(r.Endpoint, endpoint, true) == 0);

            // Without a match, m_accessControlGid keeps its earlier value, so an earlier valid
            // connection is not cleared here.
            if (match != null)
            {
                m_accessControlGid = match.Id;
                RaisePropertyChanged_(() => CanAdd);
                RaisePropertyChanged_(() => HasValidAccessControlConnection);
            }

            if (HasValidAccessControlConnectionChanged != null)
                HasValidAccessControlConnectionChanged(HasValidAccessControlConnection);
        }
   }
}
