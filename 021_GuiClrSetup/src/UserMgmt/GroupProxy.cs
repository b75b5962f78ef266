/*
 * View model that edits one user group and writes its changes back. The constructor calls Init_,
 * which copies the group's rank, privilege, member and dual-auth state into fields and subscribes
 * to UserManager and system catalog events keyed by the group's id; Dispose removes those
 * subscriptions. Privileges and the object list shown for editing are combined with the union of
 * privileges of the groups that contain the signed-in operator. Commands and bound setters change
 * the wrapped Group directly. Validate then saves in two chained asynchronous steps (group, then
 * privileges) while a modal spinner blocks; the callback chain closes the spinner and leaves error
 * flags that Validate reads afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

using EagleClr;
using EagleCs;

using GuiClr.App;
using GuiClr.Containers;
using GuiClr.Controls;
using GuiClr.UserMgmt;
using GuiClr.WpfBase;

namespace GuiClr.Setup.UserMgmt
{
    public class GroupProxy : ProxyBase, IDisposable, IValidatable, IComparable<GroupProxy>
    {
        /// <summary>
        /// legacyUserRank is kept for RankTranslator; privileges, when given, are taken as already
        /// loaded, so the lazy fetch in GetGroupPrivileges_ is skipped.
        /// </summary>
        public GroupProxy(UserManager userMgr,uint legacyUserRank,Group group, GroupPrivileges privileges = null)
        {
            m_legacyUserRank = legacyUserRank;
            m_busySpinner = new SpinnerDialog();
            Init_(userMgr, group, privileges);
        }

        #region Privates.

        /// <summary>
        /// Asks the manager on each read; nothing is cached.
        /// </summary>
        public bool IsOrphanedRank
        {
            get { return m_userMgr.IsOrphanedRank(m_group.Id); }
        }

        public string ParentSiteName
        {
            get
            {
                if (m_parentInfo != null)
                    return m_parentInfo.Name;
                // With no parent cluster, a localized placeholder is returned instead of a name.
                return Localization.GetString("UserGroupEditParentSiteUnavailable");
            }
        }

        public ClusterGid ClusterToShow { get { return m_group.Id.ToClusterGid; } }
        /// <summary>
        /// Every step reads m_group or m_userMgr, so both are assigned first; the event handlers
        /// are keyed by group.Id and stay attached until Dispose.
        /// </summary>
        private void Init_(UserManager userMgr,Group group, GroupPrivileges privileges)
        {
            m_group = group;
            m_userMgr = userMgr;
            m_userMgr.GroupChanged[group.Id] += OnGroupChanged_;
            m_userMgr.GroupPrivilegesChanged[group.Id] += OnGroupPrivilegesChanged_;

            // Enumerable.All is true for an empty server list, so a cluster with no servers counts
            // as hierarchical, and then as not legacy.
            IsHierarchicalRank = GuiManager.Instance.SystemCatalog.GetServers(group.Id.ToClusterGid)
                .All(s => s.Caps[ServerCap.Vms61]);

            IsLegacyRank = GuiManager.Instance.SystemCatalog.GetServers(group.Id.ToClusterGid)
                .All(s => s.Caps[ServerCap.Vms51]) && !IsHierarchicalRank;

            // Only the private setter is used here, so this raises a change notification during
            // construction.
            SupportsMinPasswordStrength = GuiManager.Instance.SystemCatalog.GetServers(group.Id.ToClusterGid)
                .All(s => s.Caps[ServerCap.PasswordStrength]);
            
            // m_bRankDefined starts true and is overwritten here; it is false only when neither
            // rank scheme is supported by every server.
            m_bRankDefined = IsHierarchicalRank || IsLegacyRank;


            var clusterInfo = GuiManager.Instance.SystemCatalog.GetCluster(m_group.Id.ToClusterGid);
            // Subscribed before the parent lookup, so later parent changes reach
            // OnClusterInfoChanged_ even when there is no parent now.
            GuiManager.Instance.SystemCatalog.ClusterInfoChanged[m_group.Id.ToClusterGid] += OnClusterInfoChanged_;
            if (clusterInfo != null && clusterInfo.ParentId != null)
                m_parentInfo = GuiManager.Instance.SystemCatalog.GetCluster(clusterInfo.ParentId);

            #region Set privileges

            // Accumulators for every group that lists the operator as a member: their privilege
            // bits OR'd together and their object ids as a set.
            var sumOfIncludingGroupPrivileges = new VmsGroupPrivileges();
            var sumOfIncludingGroupObjects = new HashSet<Gid>();

            m_editablePrivileges = m_group.VmsPrivilegesEditable;
            
            // With no operator id for this cluster, both accumulators stay empty.
            var userGid = GuiManager.Instance.PermissionsManager.GetUserId(m_group.Id.ToClusterGid);
            if (userGid != null)
                foreach (var g in m_userMgr.Groups.Where(g => g.Users.Contains(userGid)))
                {
                    // Fetched through the manager per containing group; the result's VmsPrivileges
                    // and ObjectGids are dereferenced without a null check.
                    var groupPrivs = userMgr.GetGroupPrivileges(g.Id);
                    sumOfIncludingGroupPrivileges |= groupPrivs.VmsPrivileges;
                    foreach (var objectGid in groupPrivs.ObjectGids)
                        sumOfIncludingGroupObjects.Add(objectGid);
                }

            // Holds the manager's Group instances whose ids the edited group lists; ids with no
            // matching group are dropped.
            m_selectedDualAuthGroups = m_userMgr.Groups.Where(g => m_group.DualAuthGroups.Contains(g.Id)).ToList();
            m_bDualAuthEnabled = group.IsDualAuthEnabled;
            m_bTotpRequired = group.IsTotpRequired;
            m_bEmergencyOverrideEnabled = group.IsEmergencyOverrideEnabled;

            // Defined bits are kept only where the operator's groups also have them.
            m_definedPrivileges = m_group.VmsPrivilegesDefined & sumOfIncludingGroupPrivileges;

            if (privileges != null)
            {
                // Objects are limited to those the operator's groups can see; with an empty union
                // no limit is applied and m_checkedObjects takes the group's list.
                if (sumOfIncludingGroupObjects.Any())
                    m_checkedObjects = new ObservableCollection<Gid>(sumOfIncludingGroupObjects.Intersect(privileges.ObjectGids));
                else
                    m_checkedObjects = new ObservableCollection<Gid>(privileges.ObjectGids);
                // m_privileges is still new at this point, so the OR simply copies the given bits.
                m_privileges.OrWith(privileges.VmsPrivileges);
                m_bGotGroupPrivileges = true;
            }

            // Runs even when privileges is null; m_privileges has no bits yet then, and the lazy
            // load in GetGroupPrivileges_ later ORs without repeating this step.
            m_privileges.AndWith(sumOfIncludingGroupPrivileges);
            #endregion

            #region Update group users list.

            // The comparison is set before inserting so the map orders members with
            // UserProxy.UserCompare.
            m_users.Comparison = UserProxy.UserCompare;
            foreach (var userId in m_group.Users)
            {
                var user = m_userMgr.Get(userId);
                // Member ids the manager cannot resolve are left out of the displayed list but
                // stay in m_group.Users.
                if (user == null)
                    continue;
                m_users[userId] = user;
            }
            #endregion

            m_userMgr.HierarchyChanged += OnHierarchyChanged_;
            // Called once directly so GroupRankList and SelectedRank are filled without waiting
            // for the first hierarchy event.
            OnHierarchyChanged_(m_userMgr.RankHierarchy);
            RaisePropertyChanged_(() => IsSetupSiteViewSelected);
        }

        

        /// <summary>
        /// Only a non-null parent id replaces m_parentInfo; otherwise the previous parent stays and
        /// just ClusterToShow is re-raised.
        /// </summary>
        private void OnClusterInfoChanged_(ClusterInfo clusterInfo)
        {
            if (clusterInfo != null && clusterInfo.ParentId != null)
            {
                m_parentInfo = GuiManager.Instance.SystemCatalog.GetCluster(clusterInfo.ParentId);
                RaisePropertyChanged_("ParentSiteName");
            }
            RaisePropertyChanged_("ClusterToShow");
        }
        /// <summary>
        /// The hierarchy argument is ignored; the list is rebuilt from m_userMgr.GetRankList(true).
        /// </summary>
        private void OnHierarchyChanged_(RankProxy hierarchy)
        {
            if (!IsHierarchicalRank)
                return;
            // Saved before GroupRankList is replaced: a binding reacting to the new list can set
            // SelectedRank, whose setter writes m_group.RankId, so the saved id is put back before
            // the rank is matched again.
            var groupRankId = m_group.RankId;
            GroupRankList = new ObservableCollection<RankProxy>(m_userMgr.GetRankList(true));
            if (groupRankId != null)
                m_group.RankId = groupRankId;
            SetGroupRank_();
        }
        private void SetGroupRank_()
        {
            if (!IsHierarchicalRank || m_group.RankId == null)
                return;
            // Matches by the wrapped site object's id; with no match SelectedRank becomes null,
            // the setter then leaves RankId untouched, and Validate rejects the group.
            SelectedRank = GroupRankList.FirstOrDefault(r => r.WrappedSiteObject.Id == m_group.RankId);
            
        }
        /// <summary>
        /// Undoes every subscription made in Init_; the catalog handler is removed even when
        /// m_userMgr is null.
        /// </summary>
        public void Dispose()
        {
            if (m_userMgr != null)
            {
                m_userMgr.GroupChanged[m_group.Id] -= OnGroupChanged_;
                m_userMgr.GroupPrivilegesChanged[m_group.Id] -= OnGroupPrivilegesChanged_;
                m_userMgr.HierarchyChanged -= OnHierarchyChanged_;
            }
            GuiManager.Instance.SystemCatalog.ClusterInfoChanged[m_group.Id.ToClusterGid] -=
                OnClusterInfoChanged_;
        }
        /// <summary>
        /// A null payload is ignored and the current edits stay.
        /// </summary>
        private void OnGroupPrivilegesChanged_(GroupPrivileges groupPrivs)
        {
            if (groupPrivs == null) 
                return;

            // The change event replaces both the object list and the privilege bits outright.
            m_checkedObjects = new ObservableCollection<Gid>(groupPrivs.ObjectGids);
            // A new instance is created rather than cleared, so anything holding the old
            // VmsPrivileges object keeps the old bits; the three notifications let bindings pick
            // up the new one.
            m_privileges = new VmsGroupPrivileges();
            m_privileges.OrWith(groupPrivs.VmsPrivileges);

            RaisePropertyChanged_(() => CheckedObjects);
            RaisePropertyChanged_(() => VmsPrivileges);
            RaisePropertyChanged_(() => Privileges);
        }

        /// <summary>
        /// Replaces the wrapped group and re-resolves its rank; handlers stay keyed by the old id,
        /// so the new group is taken to carry the same id.
        /// </summary>
        private void OnGroupChanged_(Group group)
        {
            m_group = group;
            SetGroupRank_();
            RaisePropertyChanged_("Name");
            RaisePropertyChanged_("Description");
            RaisePropertyChanged_("DisplayName");
            RaisePropertyChanged_("LegacyRank");
        }
        //! Commands
        private void OnAddUser_()
        {
            // Candidates are users not yet in the group and not flagged ReadOnlyGroupUser;
            // duplicates maps each candidate id back to its User for the step after the dialog.
            var users = new List<UserGroup>();
            var duplicates = new Dictionary<Gid, User>();
            foreach (var u in m_userMgr.Users)
            {
                if (m_group.Users.Contains(u.Id) || u.VmsAttributes[VmsUserAttribute.ReadOnlyGroupUser])
                    continue;

                users.Add(new UserGroup(u.DisplayName, u.FirstName, u.LastName)
                {
                    Gid = u.Id,
                });

                duplicates[u.Id] = u;
            }

            if (0 == users.Count)
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("GroupEditMembersAddUserNoUsers"));
                return;
            }

            // The selector gets display rows only; the User objects are recovered through
            // duplicates after it closes.
            var selector = new UserGroupSelector(users);
            if (!DialogManager.ShowModal(selector))
                return;

            foreach (var userGroup in selector.SelectedUsersGroups)
            {
                // Rows whose Gid is not a UserGid, or was not offered, are skipped.
                var userId = userGroup.Gid as UserGid;
                if (userId == null || !duplicates.ContainsKey(userId))
                    continue;

                // Any exception from adding to the group's set is swallowed, and the user is still
                // added to the displayed map below.
                try
                {
                    m_group.Users.Add(userId);
                }
                catch { }
                m_users[userId] = duplicates[userId];
            }
        }

        private void OnRemoveUser_()
        {
            if (m_selectedUser == null)
                return;
            m_group.Users.Remove(m_selectedUser.Id);
            m_users.Remove(m_selectedUser.Id);
        }

        /// <summary>
        /// The dialog opens only when it has nodes; the selector is disposed after it either way.
        /// </summary>
        private void OnEditRankHierarchy_()
        {
            var select = new RankHierarchySettings(m_group.Id.ToClusterGid, m_userMgr);
            if (select.NodeList != null && select.NodeList.Any())
                DialogManager.ShowModal(select);
            select.Dispose();
        }

        private void OnEditDualAuth_()
        {
            // The edited group is excluded so it cannot require itself as a second approver.
            var candidateGroups = m_userMgr.Groups.Where(p => p.Id != m_group.Id);
            // A copy of the current selection is passed, so cancelling leaves
            // m_selectedDualAuthGroups unchanged.
            var dualGroupSelect = new DualAuthGroupSelector(m_group.DisplayName, candidateGroups, IsDualAuthEnabled,
                m_selectedDualAuthGroups.ToList());
            if (DialogManager.ShowModal(dualGroupSelect))
            {
                IsDualAuthEnabled = dualGroupSelect.IsDualAuthEnabled;
                m_selectedDualAuthGroups = dualGroupSelect.SelectedGroups;
                // Each selected entry whose id matches a manager group is swapped for the
                // manager's instance; entries with no match keep the selector's object.
                foreach (var candidateGroup in m_userMgr.Groups)
                {
                    if (m_selectedDualAuthGroups.Any(p => p.Id == candidateGroup.Id))
                    {
                        var groupUnWanted = m_selectedDualAuthGroups.First(p => p.Id == candidateGroup.Id);
                        m_selectedDualAuthGroups.Remove(groupUnWanted);
                        m_selectedDualAuthGroups.Add(candidateGroup);
                    }
                }
                // Only ids are stored on the group, built from the final selection.
                m_group.DualAuthGroups = new HashSet<GroupGid>(m_selectedDualAuthGroups.Select(g => g.Id));
            }
        }

        /// <summary>
        /// Can-execute check for SetBitCommand; a non-Bit parameter disables it. Turning on the
        /// setup bit, or turning off recorded-video viewing while dual auth is on, first asks for
        /// confirmation and proceeds only on OK.
        /// </summary>
        private bool CanSetBit_(object param)
        {
            var bit = param as Bit;
            if (bit == null)
                return false;
            // Applies when IsSet is false for the setup bit; a null IsSet skips both warnings.
            if (bit.IsSet != null && !bit.IsSet.Value && bit.Value == (int)VmsGroupPrivilege.SetupOrUpdateCameraOrMicrophone)
                return DialogManager.ShowModalMessageBox(Localization.GetString("GroupEditSiteViewSelectedWarning"),
                        Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK_AND_CANCEL,
                        DialogManager.Icon.WARNING);
            if (bit.IsSet != null && bit.IsSet.Value && bit.Value == (int)VmsGroupPrivilege.ViewRecordedVideo && IsDualAuthEnabled)
                return DialogManager.ShowModalMessageBox(Localization.GetString("GroupEditViewRecordedWarning"),
                Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK_AND_CANCEL,
                DialogManager.Icon.WARNING);
            return true;
        }
        /// <summary>
        /// Reads the outcome from m_privileges rather than from param, which is the same instance
        /// VmsPrivileges hands to bindings.
        /// </summary>
        private void OnSetBit_(object param)
        {
            // With the setup bit on, the object list becomes every object the operator's groups
            // hold; with an empty union the existing list stays.
            if (m_privileges[VmsGroupPrivilege.SetupOrUpdateCameraOrMicrophone])
            {
                var sumOfIncludingGroupObjects = new HashSet<Gid>();
                var userGid = GuiManager.Instance.PermissionsManager.GetUserId(m_group.Id.ToClusterGid);
                if (userGid != null)
                    foreach (var g in m_userMgr.Groups.Where(g => g.Users.Contains(userGid)))
                    {
                        var groupPrivs = m_userMgr.GetGroupPrivileges(g.Id);
                        foreach (var objectGid in groupPrivs.ObjectGids)
                            sumOfIncludingGroupObjects.Add(objectGid);
                    }
                if (sumOfIncludingGroupObjects.Any())
                    m_checkedObjects = new ObservableCollection<Gid>(sumOfIncludingGroupObjects);
            }
            // Dual auth depends on ViewRecordedVideo, so clearing that bit also turns dual auth
            // off.
            if (!m_privileges[VmsGroupPrivilege.ViewRecordedVideo] && IsDualAuthEnabled)
                IsDualAuthEnabled = false;

            RaisePropertyChanged_(() => CheckedObjects);
            RaisePropertyChanged_(() => ObjectsEditable);
            RaisePropertyChanged_(() => IsSetupSiteViewSelected);
            RaisePropertyChanged_(() => IsViewRecordedVideoSelected);
            RaisePropertyChanged_(() => CanEditDualAuth);
            RaisePropertyChanged_(() => IsDualAuthAllowed);
            // Checked after the notifications: if any server lacks Vms70LocalDualAuth, dual auth
            // is forced off whatever the privileges.
            if (!CanEditDualAuth)
                IsDualAuthEnabled = false;
        }

        /// <summary>
        /// Lower bound source for RankTranslator; set only in the constructor.
        /// </summary>
        private UInt32 m_legacyUserRank;
        #endregion

        #region Model.

        public Group Group { get { return m_group; } }
        public string Name { get { return m_group.Name; } set { m_group.Name = value; } }
        public string DisplayName { get { return m_group.DisplayName; } }

        private bool m_bSupportsMinPasswordStrength;
        public bool SupportsMinPasswordStrength
        {
            get { return m_bSupportsMinPasswordStrength; }
            private set { SetValue_(ref m_bSupportsMinPasswordStrength, value, () => SupportsMinPasswordStrength); }
        }

        private RankProxy m_selectedRank;
        /// <summary>
        /// The group's RankId is written only for a non-null rank with a wrapped object whose id
        /// differs, so clearing the selection keeps the stored rank.
        /// </summary>
        public RankProxy SelectedRank
        {
            get { return m_selectedRank; }
            set
            {
                SetValue_(ref m_selectedRank, value, () => SelectedRank);
                if (m_selectedRank != null && m_selectedRank.WrappedSiteObject != null &&
                    (m_group.RankId == null || !m_group.RankId.Equals(m_selectedRank.WrappedSiteObject.Id)))
                    m_group.RankId = m_selectedRank.WrappedSiteObject.Id;
            }
        }

        public UInt32 LegacyRank { get { return m_group.LegacyRank; } set { m_group.LegacyRank = value; } }

        /// <summary>
        /// A new translator is built on every read. Input that parses as uint is raised to at least
        /// GetLowestRank(m_legacyUserRank); anything else becomes that bound. If the bound is 5,
        /// "3" gives 5, "8" gives 8 and "abc" gives 5.
        /// </summary>
        public ObjectTranslator RankTranslator
        {
            get
            {
                return new ObjectTranslator(obj =>
                {
                    uint newRank;
                    if (uint.TryParse(obj.ToString(), out newRank))
                        return Math.Max(UserManager.GetLowestRank(m_legacyUserRank), newRank);
                    return UserManager.GetLowestRank(m_legacyUserRank);
                });
            }
        }

        /// <summary>
        /// Replaced wholesale by OnHierarchyChanged_; the setter also re-raises
        /// CanSelectHierarchicalRank, which depends on the list.
        /// </summary>
        private ObservableCollection<RankProxy> m_groupRankList = new ObservableCollection<RankProxy>();
        public ObservableCollection<RankProxy> GroupRankList {
            get { return m_groupRankList; }
            set
            {
                SetValue_(ref m_groupRankList, value, () => GroupRankList);
                RaisePropertyChanged_("CanSelectHierarchicalRank");
            }
        }

        /// <summary>
        /// Initial value is overwritten in Init_ and never changed afterwards.
        /// </summary>
        private bool m_bRankDefined = true;
        public bool IsRankDefined { get { return m_bRankDefined; } }

        private bool m_bIsLegacyRank;
        public bool IsLegacyRank
        {
            get { return m_bIsLegacyRank; }
            set { SetValue_(ref m_bIsLegacyRank, value, () => IsLegacyRank); }
        }
        public bool CanSelectHierarchicalRank
        {
            get { return GroupRankList.Any(); }
        }

        private bool m_bIsHierarchicalRank;
        public bool IsHierarchicalRank
        {
            get { return m_bIsHierarchicalRank; }
            set { SetValue_(ref m_bIsHierarchicalRank, value, () => IsHierarchicalRank); }
        }
        public bool IsRankEditable
        {
            get { return !m_group.VmsAttributes[VmsGroupAttribute.RankRestricted]; }
        }

        /// <summary>
        /// Read straight from the working bits, without the lazy load that VmsPrivileges performs.
        /// </summary>
        public bool IsSetupSiteViewSelected
        {
            get { return m_privileges[VmsGroupPrivilege.SetupOrUpdateCameraOrMicrophone]; }
        }

        public bool IsViewRecordedVideoSelected
        {
            get { return m_privileges[VmsGroupPrivilege.ViewRecordedVideo]; }
        }

        public string Description { get { return m_group.Description; } set { m_group.Description = value; } }
        public string Domain { get { return m_group.Domain; } }

        public VmsGroupPrivileges EditablePrivileges
        {
            get { return m_editablePrivileges; }
        }

        public VmsGroupPrivileges DefinedPrivileges
        {
            get { return m_definedPrivileges; }
        }

        /// <summary>
        /// Loads the stored privileges at most once; the flag is set even when the manager returns
        /// null, so a failed fetch is not retried.
        /// </summary>
        private void GetGroupPrivileges_()
        {
            if (m_bGotGroupPrivileges)
                return;

            var privs = m_userMgr.GetGroupPrivileges(m_group.Id);
            if (privs != null)
            {
                m_checkedObjects = new ObservableCollection<Gid>(privs.ObjectGids);
                m_privileges.OrWith(privs.VmsPrivileges);
                RaisePropertyChanged_(() => IsSetupSiteViewSelected);
                RaisePropertyChanged_(() => IsViewRecordedVideoSelected);
            }

            m_bGotGroupPrivileges = true;
        }
        /// <summary>
        /// Both accessors trigger the lazy load, so the first binding read fetches the group's
        /// privileges.
        /// </summary>
        public ObservableCollection<Gid> CheckedObjects { get { GetGroupPrivileges_(); return m_checkedObjects; } }
        public VmsGroupPrivileges VmsPrivileges {  get { GetGroupPrivileges_(); return m_privileges; } }

        private ObservableCollection<Gid> m_checkedObjects = new ObservableCollection<Gid>();
        private VmsGroupPrivileges m_editablePrivileges;
        private VmsGroupPrivileges m_definedPrivileges;
        VmsGroupPrivileges m_privileges = new VmsGroupPrivileges();

        /// <summary>
        /// Name, rank and duplicate-name checks run only for groups with none of the four read-only
        /// or import attributes; every group then goes through the save.
        /// </summary>
        public virtual bool Validate()
        {
            ms_logger.Debug("Validating group changes...");

            if (!m_group.VmsAttributes[VmsGroupAttribute.ReadOnly]
                && !m_group.VmsAttributes[VmsGroupAttribute.ReadOnlyPrivileges]
                && !m_group.VmsAttributes[VmsGroupAttribute.RemoteImport]
                && !m_group.VmsAttributes[VmsGroupAttribute.ReadOnlyGroupUser])
            {
                if (String.IsNullOrEmpty(m_group.Name))
                {
                    DialogManager.ShowModalMessageBox(Localization.GetString("GroupEditNoNameText"));
                    return false;
                }
                if (IsHierarchicalRank && SelectedRank == null)
                {
                    DialogManager.ShowModalMessageBox(Localization.GetString("GroupEditNoHierarchicalRankText"));
                    return false;
                }
                // Display names are compared with ==, which is ordinal and case-sensitive, so
                // "Ops" and "ops" both pass.
                foreach (var group in m_userMgr.Groups)
                    if (group.Id != m_group.Id && group.DisplayName == m_group.DisplayName)
                    {
                        DialogManager.ShowModalMessageBox(Localization.GetString("GroupEditDuplicateText"));
                        return false;
                    }
            }

            // Null means "callback not reached yet"; the check after the dialog treats null as a
            // failure.
            m_processAddUpdateErr = null;
            m_processPrivilegesErr = null;
            
            ms_logger.Debug("Saving update...");
            m_busySpinner.Reset();
            m_busySpinner.ShouldShowProgress = false;
            m_busySpinner.ContentString = Localization.GetString("GroupEditSavingText");
            m_busySpinner.Increment();
            // Starts the save chain: ErrHandlingAddUpdate runs on completion and on success
            // continues with SetGroupPrivileges, whose callback closes the spinner.
            m_userMgr.AddUpdate(m_group, ErrHandlingAddUpdate);
            // Blocks until WaitAndCloseSpinnerDialog closes the spinner or the user presses
            // Cancel; Cancel returns false without waiting for the pending calls.
            if (!DialogManager.ShowModalMessageBox(m_busySpinner, Localization.GetString("MainWindowTitle"),
                    DialogManager.Buttons.CANCEL, DialogManager.Icon.NONE))
            {
                ms_logger.Debug("Dialog closed by user");
                return false;
            }
            ms_logger.Debug("Dialog closed");
            // Succeeds only when both steps reported no error; if the group save failed, the
            // privileges flag stays null and the save is still reported as failed.
            if (m_processAddUpdateErr == null || m_processAddUpdateErr.Value || m_processPrivilegesErr == null || m_processPrivilegesErr.Value)
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("GroupEditNotSavedError"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.ERROR);
                // Flags go back to false so a later save starts from the same state as a new
                // instance.
                m_processAddUpdateErr = false;
                m_processPrivilegesErr = false;
                return false;
            }
            ms_logger.Debug("Done validating group changes!");
            return true;
        }

        /// <summary>
        /// Builds a new object on each read from the working list and bits, so callers cannot
        /// change the proxy's state through it.
        /// </summary>
        public GroupPrivileges Privileges
        {
            get
            {
                GetGroupPrivileges_();

                var privs = new GroupPrivileges();
                foreach (var g in m_checkedObjects)
                    privs.ObjectGids.Add(g);

                privs.VmsPrivileges.OrWith(m_privileges);
                // SpecifiedObjects is set on every snapshot regardless of the edited bits.
                privs.VmsPrivileges[VmsGroupPrivilege.SpecifiedObjects] = true;
                
                return privs;
            }
        }

        public bool IsDeletable
        {
            get
            {
                return !m_group.VmsAttributes[VmsGroupAttribute.NotDeletable];
            }
        }

        public bool IsRenamable
        {
            get
            {
                return !m_group.VmsAttributes[VmsGroupAttribute.NotRenamable];
            }
        }

        /// <summary>
        /// With the setup bit on, OnSetBit_ supplies the object list, so manual editing is off.
        /// </summary>
        public bool ObjectsEditable
        {
            get
            {
                if (m_privileges[VmsGroupPrivilege.SetupOrUpdateCameraOrMicrophone])
                    return false;
                return !m_group.VmsAttributes[VmsGroupAttribute.ReadOnlyObjectList];
            }
        }

        public bool IsRemoteSynced
        {
            get
            {
                return m_group.VmsAttributes[VmsGroupAttribute.RemoteImport];
            }
        }

        /// <summary>
        /// Needs the SetUserHierarchy permission and a site with no parent.
        /// </summary>
        public bool CanEditRankHierarchy
        {
            get
            {
                return GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SetUserHierarchy,
                    m_group.Id.ToClusterGid) && m_parentInfo == null;
            }
        }
        /// <summary>
        /// Reads are capped at the evaluator's maximum: if that maximum is 4, a stored 7 reads back
        /// as 4. Writes store the value unchanged.
        /// </summary>
        public int RequiredPasswordStrength
        {
            get { return Math.Min((int) m_group.MinimumPasswordStrength, PasswordStrengthEvaluator.MaximumStrength); }
            set { m_group.MinimumPasswordStrength = (ulong) value; }
        }

        public int MaxPasswordStrength
        {
            get { return PasswordStrengthEvaluator.MaximumStrength; }
        }

        /// <summary>
        /// True only when every server in the group's cluster reports Vms70LocalDualAuth, and true
        /// for a cluster with no servers.
        /// </summary>
        public bool CanEditDualAuth
        {
            get
            {
                return GuiManager.Instance.SystemCatalog.GetServers(m_group.Id.ToClusterGid).All(s => s.Caps[ServerCap.Vms70LocalDualAuth]);
            }
        }
        public bool IsDualAuthAllowed
        {
            get { return m_privileges[VmsGroupPrivilege.ViewRecordedVideo]; }
        }
        private bool m_bDualAuthEnabled;
        /// <summary>
        /// The setter writes through to the wrapped group, which is what the save sends; Init_ sets
        /// the field directly to avoid that write.
        /// </summary>
        public bool IsDualAuthEnabled
        {
            get { return m_bDualAuthEnabled; }
            set
            {
                SetValue_(ref m_bDualAuthEnabled, value, () => IsDualAuthEnabled);
                if (m_group != null)
                    m_group.IsDualAuthEnabled = value;
            }
        }

        private IList<Group> m_selectedDualAuthGroups;

        private bool m_bTotpRequired;
        public bool IsTotpRequired
        {
            get { return m_bTotpRequired; }
            set
            {
                SetValue_(ref m_bTotpRequired, value, () => IsTotpRequired);
                if (m_group != null)
                    m_group.IsTotpRequired = value;
            }
        }

        public bool IsTotpAvailable
        {
            get
            {
                return !IsRemoteSynced
                       && !m_group.VmsAttributes[VmsGroupAttribute.ReadOnlyGroupUser]
                       && GuiManager.Instance.SystemCatalog.GetServers(m_group.Id.ToClusterGid)
                           .All(s => s.Caps[ServerCap.Vms70TotpSecond]);
            }
        }

        private bool m_bEmergencyOverrideEnabled;
        public bool IsEmergencyOverrideEnabled
        {
            get { return m_bEmergencyOverrideEnabled; }
            set
            {
                SetValue_(ref m_bEmergencyOverrideEnabled, value, () => IsEmergencyOverrideEnabled);
                if (m_group != null)
                    m_group.IsEmergencyOverrideEnabled = value;
            }
        }

        public bool IsEmergencyOverrideAvailable
        {
            get
            {
                return
                    GuiManager.Instance.SystemCatalog.GetServers(m_group.Id.ToClusterGid)
                        .All(s => s.Caps[ServerCap.DualAuthOverride]);
            }
        }

        public bool UsersEditable
        {
            get
            {
                return !m_group.VmsAttributes[VmsGroupAttribute.ReadOnly]
                       && !m_group.VmsAttributes[VmsGroupAttribute.ReadOnlyPrivileges]
                       && !m_group.VmsAttributes[VmsGroupAttribute.RemoteImport]
                       && !m_group.VmsAttributes[VmsGroupAttribute.ReadOnlyGroupUser];
            }
        }
        public IEnumerable Users
        {
            get { return m_users; }
        }
        public IEnumerable<Group> DualAuthGroups
        {
            get { return m_selectedDualAuthGroups; }
        }

        /// <summary>
        /// Changing the selection re-raises the two properties whose meaning depends on which user
        /// is selected.
        /// </summary>
        public User SelectedUser { get { return m_selectedUser; } set { m_selectedUser = value;
            RaisePropertyChanged_("IsReadOnlyGroupUser", "UsersEditable"); } }

        public bool IsReadOnlyGroupUser
        {
            get { return m_selectedUser != null && m_selectedUser.VmsAttributes[VmsUserAttribute.ReadOnlyGroupUser]; }
        }

        public bool IsLdapSyncRequested
        {
            get { return m_group.VmsAttributes[VmsGroupAttribute.LdapSynchronized]; }
        }
        /// <summary>
        /// Each read creates a new Command wrapping the handler.
        /// </summary>
        public ICommand AddUserCommand { get { return new Command(OnAddUser_); } }
        public ICommand RemoveUserCommand { get { return new Command(OnRemoveUser_); } }
        public ICommand EditRankHierarchyCommand { get { return new Command(OnEditRankHierarchy_); } }
        public ICommand EditDualAuthCommand { get { return new Command(OnEditDualAuth_); } }
        public ICommand SetBitCommand { get { return new Command(null, OnSetBit_, (o) => CanSetBit_(o)); } }

        #endregion
        #region Privates.

        private Group m_group;
        private UserManager m_userMgr;
        private bool m_bGotGroupPrivileges;

        private ClusterInfo m_parentInfo;

        #endregion

        #region Instance members.

        /// <summary>
        /// Defers to GroupCompare on the wrapped groups.
        /// </summary>
        public int CompareTo(GroupProxy other)
        {
            return GroupCompare(m_group, other.Group);
        }

        /// <summary>
        /// Sort order for groups: each attribute check in turn puts groups with the attribute after
        /// those without, then display name ordinal, then id. A remote-imported group sorts after
        /// every non-imported one, whatever the names.
        /// </summary>
        public static int GroupCompare(Group lhs, Group rhs)
        {
            var lhsRemoteImport = lhs.VmsAttributes[VmsGroupAttribute.RemoteImport];
            var rhsRemoteImport = rhs.VmsAttributes[VmsGroupAttribute.RemoteImport];

            if (lhsRemoteImport != rhsRemoteImport)
                return (lhsRemoteImport) ? 1 : -1;

            var lhsReadOnlyPrivs = lhs.VmsAttributes[VmsGroupAttribute.ReadOnlyPrivileges];
            var rhsReadOnlyPrivs = rhs.VmsAttributes[VmsGroupAttribute.ReadOnlyPrivileges];

            if (lhsReadOnlyPrivs != rhsReadOnlyPrivs)
                return (lhsReadOnlyPrivs) ? 1 : -1;

            var lhsReadOnly = lhs.VmsAttributes[VmsGroupAttribute.ReadOnly];
            var rhsReadOnly = rhs.VmsAttributes[VmsGroupAttribute.ReadOnly];

            if (lhsReadOnly != rhsReadOnly)
                return (lhsReadOnly) ? 1 : -1;

            var lhsReadOnlyGroupUser = lhs.VmsAttributes[VmsGroupAttribute.ReadOnlyGroupUser];
            var rhsReadOnlyGroupUser = rhs.VmsAttributes[VmsGroupAttribute.ReadOnlyGroupUser];

            if (lhsReadOnlyGroupUser != rhsReadOnlyGroupUser)
                return (lhsReadOnlyGroupUser) ? 1 : -1;

            // Ordinal comparison, so "Zeta" sorts before "alpha" because uppercase letters have
            // lower code points.
            var compare = String.Compare(lhs.DisplayName, rhs.DisplayName, StringComparison.Ordinal);
            return compare == 0 ? lhs.Id.CompareTo(rhs.Id) : compare;
        }

        #endregion
        #region Helpers.

        /// <summary>
        /// First callback of the save chain; a negative error code counts as failure.
        /// </summary>
        private void ErrHandlingAddUpdate(EagleClr.Error error)
        {
            // On success the privileges save starts with a fresh snapshot from Privileges; on
            // failure the chain stops and the spinner is closed.
            m_processAddUpdateErr = error < 0;
            if (m_processAddUpdateErr == false)
                m_userMgr.SetGroupPrivileges(m_group.Id, Privileges, ErrHandlingPriv);
            else
                WaitAndCloseSpinnerDialog();
        }

        /// <summary>
        /// Last callback; records the result that Validate checks after the spinner closes.
        /// </summary>
        private void ErrHandlingPriv(EagleClr.Error error)
        {
            m_processPrivilegesErr = error < 0;
            WaitAndCloseSpinnerDialog();
        }

        /// <summary>
        /// Called from the save callbacks, whose thread is blocked here.
        /// </summary>
        private void WaitAndCloseSpinnerDialog()
        {
            // Polls every 500 ms until the spinner has a PropertyChanged handler, which the dialog
            // opened in Validate supplies once bound, so Close is not issued before that dialog
            // exists.
            while (!m_busySpinner.IsPropertyChangedHandlerRegistered())
            {
                Task.Delay(500).Wait();
            }
            ms_logger.Debug("Dialog closing...");
            // Close runs on the UI thread because the spinner is a UI element.
            TaskDispatch.ExecuteOnUiThread(() =>
            {
                m_busySpinner.Close();
                return 0;
            });
        }
        #endregion

        /// <summary>
        /// One spinner instance is reused; Validate resets it before each save.
        /// </summary>
        private SpinnerDialog m_busySpinner;
        private static Logger ms_logger = new Logger("GuiClr.Setup.UserMgmt.GroupSettings");
        private ObservableMap<UserGid, User> m_users = new ObservableMap<UserGid, User>();
        private readonly SemaphoreSlim m_semaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Start false so Validate's check sees no failure before any save has run.
        /// </summary>
        private bool? m_processAddUpdateErr = false;
        private bool? m_processPrivilegesErr = false;
        private User m_selectedUser;
    }
}
