/*
 * Keeps an observable, name-sorted list of group proxies for one cluster and offers add, edit and
 * delete commands over it. The list is first filled when the user manager reports it has loaded.
 * After that it follows the manager's GroupsChanged event until Dispose unsubscribes. Adding
 * copies a template group into a new group with its flags, members and privileges reset. Editing
 * works on a copy of the selected group, and deleting asks the user to confirm before calling
 * UserManager.Remove.
 */
using System.Collections.Generic;
using System.Linq;
using EagleClr;
using GuiClr.App;
using GuiClr.Containers;
using GuiClr.Controls;
using GuiClr.UserMgmt;

namespace GuiClr.Setup.UserMgmt
{
    public class GroupsSettings : RoleSettingsBase
    {
        public GroupsSettings(ClusterGid clusterGid, UserManager userManager) :
            base(clusterGid, userManager, GuiManager.Instance.SystemCatalog)
        {
            // The list is sorted by display name, using string.CompareTo, which is
            // culture-sensitive.
            m_groups.Comparison = (g1, g2) => g1.DisplayName.CompareTo(g2.DisplayName);
        }

        public override void Dispose()
        {
            // Unsubscribing stops the manager from calling back into this disposed object.
            if (UserManager != null)
            {
                UserManager.GroupsChanged -= OnGroupsUpdated_;
            }
            base.Dispose();
        }

        public override bool CanAdd { get { return true; } }
        public override bool CanEdit { get { return SelectedGroup != null; } }
        public override bool CanDelete { get { return SelectedGroup != null && SelectedGroup.IsDeletable; } }

        /// <summary>
        /// Each read builds a new Command, as Edit, Delete and EditRankHierarchy do.
        /// </summary>
        public override System.Windows.Input.ICommand Add {
            get { return new Command(AddGroup_); }
        }

        public override System.Windows.Input.ICommand Edit {
            get { return new Command(EditGroup_); }
        }

        public override System.Windows.Input.ICommand Delete {
            get { return new Command(DeleteGroup_); }
        }

        public System.Collections.IEnumerable Groups
        {
            get { return m_groups; }
        }

        public GroupProxy SelectedGroup
        {
            get { return m_selectedGroup; }
            set
            {
                SetValue_(ref m_selectedGroup, value, () => SelectedGroup);
                // CanEdit and CanDelete depend on the selection, so bindings are told to re-read
                // them.
                RaisePropertyChanged_(() => CanEdit);
                RaisePropertyChanged_(() => CanDelete);
            }
        }

        private void AddGroup_()
        {
            // Builds separate proxies over the same Group objects for the selection panel, so the
            // listed proxies are left untouched.
            List<GroupProxy> groups = ((IEnumerable<GroupProxy>)m_groups)
                .Select(g => new GroupProxy(UserManager, LegacyUserRank, g.Group, null))
                .ToList();

            Group templateGroup;
            // If no editable group is listed, the template is the group with the lowest RankId
            // among those the current user belongs to. It is null if the user belongs to none.
            if (groups.Count == 0)
            {
                UserGid userId = GuiManager.Instance.PermissionsManager.GetUserId(UserManager.ClusterGid);
                templateGroup = UserManager.Groups
                    .Where(g => g.Users.Contains(userId))
                    .OrderBy(g => g.RankId)
                    .FirstOrDefault();
            }
            else
            {
                // Sorted so that the first entry, which is preselected, is the lowest by
                // GroupProxy's ordering.
                groups.Sort();
                GroupSelectPanel panel = new GroupSelectPanel { Groups = groups, SelectedGroup = groups[0] };
                string title = (string)Localization.GetString("AddGroupFormTitle");
                // Cancelling the panel creates nothing.
                if (!DialogManager.ShowModalMessageBox(panel, title, DialogManager.Buttons.OkCancel))
                {
                    return;
                }
                templateGroup = panel.SelectedGroup.Group;
            }

            if (templateGroup == null)
            {
                ms_logger.Error("Cannot create a group, since the current user is not a member of any group.");
                return;
            }

            // Starts from a copy of the template, then gives it a fresh identity. The copy gets a
            // new id in this cluster, the localized default name and an empty domain. All six
            // special flags are cleared and there are no members.
            Group newGroup = new Group(templateGroup);
            newGroup.Name = (string)Localization.GetString("AddGroupName");
            newGroup.Id = GroupGid.Generate(ClusterGid);
            newGroup.Domain = string.Empty;
            newGroup.VmsAttributes[VmsGroupAttribute.IsSystem] = false;
            newGroup.VmsAttributes[VmsGroupAttribute.IsAdministrator] = false;
            newGroup.VmsAttributes[VmsGroupAttribute.IsBuiltIn] = false;
            newGroup.VmsAttributes[VmsGroupAttribute.IsDefault] = false;
            newGroup.VmsAttributes[VmsGroupAttribute.IsLocked] = false;
            newGroup.VmsAttributes[VmsGroupAttribute.IsHidden] = false;
            newGroup.Users.Clear();
            // Reset followed by Set means the new group's editable privileges hold exactly what
            // GetAllPrivileges returns.
            newGroup.VmsPrivilegesEditable.Reset();
            newGroup.VmsPrivilegesEditable.Set(UserManager.GetAllPrivileges());
            // Unlike edits, which pass null, the template's privileges go in as the proxy's fourth
            // argument.
            DialogManager.ShowModal(new GroupProxy(UserManager, LegacyUserRank, newGroup, UserManager.GetGroupPrivileges(templateGroup.Id)));
        }

        private void EditGroup_()
        {
            if (m_selectedGroup == null)
            {
                return;
            }
            // The dialog edits a copy, not the listed group itself. Both the copy and its proxy
            // are disposed when the dialog closes.
            using (Group group = new Group(m_selectedGroup.Group))
            {
                using (GroupProxy proxy = new GroupProxy(UserManager, LegacyUserRank, group, null))
                {
                    DialogManager.ShowModal(proxy);
                }
            }
        }

        private void DeleteGroup_()
        {
            if (m_selectedGroup == null)
            {
                return;
            }
            // The prompt is formed from the localized template and the selected group's display
            // name. Answering No leaves everything as it is.
            if (!DialogManager.ShowModalMessageBox(
                    Localization.GetString("UserMgmtDeleteGroupConfirm") % m_selectedGroup.DisplayName,
                    null,
                    DialogManager.Buttons.YesNo,
                    DialogManager.Icon.Question))
            {
                return;
            }
            // The proxy leaves m_groups only in OnGroupsUpdated_, when this id arrives among the
            // removed ids.
            UserManager.Remove(m_selectedGroup.Group.Id, null);
        }

        protected override void OnUserManagerLoaded_(Error error, ClusterGid clusterId)
        {
            base.OnUserManagerLoaded_(error, clusterId);
            // The initial fill treats every group as added and none as removed. The subscription
            // comes after the fill.
            OnGroupsUpdated_(UserManager.Groups, Enumerable.Empty<GroupGid>());
            UserManager.GroupsChanged += OnGroupsUpdated_;
        }

        private void OnGroupsUpdated_(IEnumerable<Group> added, IEnumerable<GroupGid> removed)
        {
            // Only groups the current user may edit are listed. With hierarchical ranks,
            // editability is checked per object. Otherwise the user's legacy rank is compared with
            // the group's.
            foreach (Group group in added.Where(g => UseHierarchicalRanks
                ? UserManager.IsObjectEditable(g.Id)
                : UserManager.IsRankEditable(LegacyUserRank, g.LegacyRank)))
            {
                // Indexing by id replaces an existing entry, so a group reported again does not
                // appear twice.
                m_groups[group.Id] = new GroupProxy(UserManager, LegacyUserRank, group, null);
            }
            foreach (GroupGid groupId in removed)
            {
                GroupProxy proxy;
                // Ids that are not listed are ignored. A listed proxy is disposed before its entry
                // is removed.
                if (m_groups.TryGetValue(groupId, out proxy))
                {
                    proxy.Dispose();
                    m_groups.Remove(groupId);
                }
            }
        }

        public bool CanEditRankHierarchy
        {
            get
            {
                // Allowed only for a cluster that is not a child cluster and where the current
                // user holds EditRankHierarchy.
                return !ClusterOps.IsChild(GuiManager.Instance.SystemCatalog.GetCluster(ClusterGid))
                    && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.EditRankHierarchy, ClusterGid);
            }
        }

        public System.Windows.Input.ICommand EditRankHierarchy
        {
            get { return new Command(OnEditRankHierarchy_); }
        }

        private void OnEditRankHierarchy_()
        {
            RankHierarchySettings settings = new RankHierarchySettings(ClusterGid, UserManager);
            // The dialog opens only when there is at least one rank node. The settings are
            // disposed either way.
            if (settings.NodeList != null && ((IEnumerable<RankProxy>)settings.NodeList).Any())
            {
                DialogManager.ShowModal(settings);
            }
            settings.Dispose();
        }

        private GroupProxy m_selectedGroup;
        /// <summary>
        /// Keyed by group id, so removal notifications, which carry only ids, can find their proxy.
        /// </summary>
        private ObservableMap<GroupGid, GroupProxy> m_groups = new ObservableMap<GroupGid, GroupProxy>();
        private static Logger ms_logger = new Logger("GuiClr.Setup.UserMgmt.GroupSettings");
    }
}
