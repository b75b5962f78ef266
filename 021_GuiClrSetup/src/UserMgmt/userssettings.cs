/*
 * Builds the user list of one cluster from a UserManager and drives the add, edit and delete user
 * dialogs. Once the manager loads, its current users and groups pass through the same handlers as
 * later change events. Those handlers keep only objects the current user may edit and store them
 * as proxies in two maps ordered by display name. Groups are not exposed as a list; they enable
 * Add and supply the choices in the user dialogs. Edits are saved through UserManager.AddUpdate,
 * for the user and for each group whose membership changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Input;

using EagleClr;
using GuiClr.App;
using GuiClr.Containers;
using GuiClr.Controls;
using GuiClr.UserMgmt;

namespace GuiClr.Setup.UserMgmt
{
    /// <summary>
    /// Manages the data and commands for the edit/add dialogs for the
    /// user list and user edit panels.
    /// </summary>
    public class UsersSettings : RoleSettingsBase
    {
        private static Logger ms_logger = new Logger("GuiClr.Setup.UserMgmt.UsersSettings");

        public UsersSettings(
                                ClusterGid clusterId, 
                                UserManager userManager)
        :   base(clusterId, userManager, GuiManager.Instance.SystemCatalog)
        {
            // Both maps keep their entries ordered by display name.
            m_users.Comparison = (u1, u2) => { return u1.DisplayName.CompareTo(u2.DisplayName); };
            m_groups.Comparison = (g1, g2) => { return g1.DisplayName.CompareTo(g2.DisplayName); };
        }

        public override void Dispose()
        {
            if (UserManager != null)
            {
                // Detach the handlers attached in OnUserManagerLoaded_ before the base dispose.
                UserManager.UsersChanged -= OnUsersUpdated_;
                UserManager.GroupsChanged -= OnGroupsUpdated_;
            }

            base.Dispose();
        }

        #region COMMANDS

        public override ICommand Add
        {
            // Each of these command properties builds a new Command on every read.
            get { return new Command(AddUser_); }            
        }

        public override ICommand Edit
        {
            get { return new Command(EditUser_); }
        }

        public override ICommand Delete
        {
            get { return new Command(DeleteUser_); }
        }

        #endregion // COMMANDS

        #region EDITABLE

        /// <summary>
        /// Adding needs at least one editable group in the map.
        /// </summary>
        public override bool CanAdd => m_groups.Any();
        public override bool CanEdit => SelectedUser != null;
        /// <summary>
        /// Deleting also needs the selected user's own IsDeletable.
        /// </summary>
        public override bool CanDelete => ((SelectedUser != null) && SelectedUser.IsDeletable);

        #endregion // EDITABLE

        #region DATA
        public System.Collections.IEnumerable Users => m_users;

        UserProxy m_selectedUser;
        public UserProxy SelectedUser
        {
            get { return m_selectedUser; }
            set
            {
                // Edit and delete availability follow the selection, so both are raised again.
                SetValue_(ref m_selectedUser, value, () => SelectedUser);
                RaisePropertyChanged_(() => CanEdit);
                RaisePropertyChanged_(() => CanDelete);
            }
        }

        ObservableMap<UserGid, UserProxy> m_users = new ObservableMap<UserGid, UserProxy>();
        ObservableMap<GroupGid, GroupProxy> m_groups = new ObservableMap<GroupGid, GroupProxy>();
        #endregion // DATA

        private void AddUser_()
        {
            // The new user is edited in a proxy flagged as new, with every editable group offered;
            // nothing is saved if the dialog is cancelled.
            var user = new User(ClusterGid);
            var editUser = new UserProxy(UserManager, user, m_groups.Select(g => g.Group), true);
            if (!DialogManager.ShowModal(editUser))
            {
                return;
            }

            // The user is saved first, then added to each joined group, and each of those groups
            // is saved with its own AddUpdate.
            UserManager.AddUpdate(user);

            // Add the new user to the selected groups
            foreach (var group in editUser.JoinedGroups)
            {
                var g = UserManager.Get(group.Id);
                g.Users.Add(user.Id);
                UserManager.AddUpdate(g);
            }
        }

        private void EditUser_()
        {
            if (m_selectedUser == null)
            {
                return;
            }

            var user = new User(m_selectedUser.User); // copy so the GUI won't be altered unless the edits are successful
            var editUser = new UserProxy(UserManager, user, m_groups.Select(g => g.Group), false);
            if (!DialogManager.ShowModal(editUser))
            {
                return;
            }

            UserManager.AddUpdate(user);

            // Membership is compared against every group the manager holds. For example, a user in
            // A who leaves A and joins B gets A saved without the user and B saved with the user.
            var joined = new HashSet<GroupGid>();
            foreach (var group in editUser.JoinedGroups)
            {
                joined.Add(group.Id);
            }

            // Check each group if we need to change the membership
            foreach (var group in UserManager.Groups)
            {
                var isGroupJoined = joined.Contains(group.Id);
                if (isGroupJoined != group.Users.Contains(user.Id))
                {
                    if (isGroupJoined)
                    {
                        group.Users.Add(user.Id);
                    }
                    else
                    {
                        group.Users.Remove(user.Id);
                    }

                    UserManager.AddUpdate(group);
                }
            }
                 
            foreach (var group in editUser.JoinedGroups)
            {
                var g = UserManager.Get(group.Id);
                g.Users.Add(user.Id);
                UserManager.AddUpdate(g);
            }
        }

        private void DeleteUser_()
        {
            if (m_selectedUser == null)
            {
                return;
            }

            // Confirm the user is okay with deleting the user
            bool result = DialogManager.ShowModalMessageBox(Localization.GetString("UserMgmtDeleteUserConfirm") % m_selectedUser.Username, null, DialogManager.Buttons.YesNo, DialogManager.Icon.Question);
            if (!result)
            {
                return;
            }

            // Only the manager is asked to remove the user; m_users itself changes only in
            // OnUsersUpdated_.
            UserManager.Remove(m_selectedUser.User.Id);
        }

        protected override void OnUserManagerLoaded_(Error error, ClusterGid clusterId)
        {
            base.OnUserManagerLoaded_(error, clusterId);

            // Seeds both maps by treating every current user and group as added, then subscribes
            // so that later changes reuse the same handlers.
            OnUsersUpdated_(UserManager.Users, Enumerable.Empty<UserGid>());
            OnGroupsUpdated_(UserManager.Groups, Enumerable.Empty<GroupGid>());

            UserManager.UsersChanged += OnUsersUpdated_;
            UserManager.GroupsChanged += OnGroupsUpdated_;
        }
 
        private void OnUsersUpdated_(IEnumerable<User> added, IEnumerable<UserGid> removed)
        {
            // With hierarchical ranks the manager's per-object check decides; otherwise the user's
            // rank is compared with LegacyUserRank. An id already present gets a fresh proxy.
            foreach (var user in added.Where(u => UseHierarchicalRanks ? UserManager.IsObjectEditable(u.Id) : UserManager.IsRankEditable(LegacyUserRank, GetRank_(u.Id))))
            {
                m_users[user.Id] = new UserProxy(UserManager, user, Enumerable.Empty<Group>(), false);
            }
            // Removed ids that are not in the map, such as filtered-out users, are skipped; found
            // ones have their proxy disposed first.
            foreach (var removedUser in removed)
            {
                UserProxy u;
                if (m_users.TryGetValue(removedUser, out u))
                {
                    u.Dispose();
                    m_users.Remove(removedUser);
                }
            }
            RaisePropertyChanged_(() => Users);
        }

        private void OnGroupsUpdated_(IEnumerable<Group> added, IEnumerable<GroupGid> removed)
        {
            // Same filter as for users, using the group's own legacy rank.
            foreach (var group in added.Where(g => UseHierarchicalRanks ? UserManager.IsObjectEditable(g.Id) : UserManager.IsRankEditable(LegacyUserRank, g.LegacyRank)))
            {
                m_groups[group.Id] = new GroupProxy(UserManager, LegacyUserRank, group);
            }

            foreach (var removedGroup in removed)
            {
                GroupProxy g;
                if (m_groups.TryGetValue(removedGroup, out g))
                {
                    g.Dispose();
                    m_groups.Remove(removedGroup);
                }
            }
            // Only CanAdd is raised, because groups feed the Add check and the dialog choices
            // rather than a bound list.
            RaisePropertyChanged_(() => CanAdd);
        }
    }
}
