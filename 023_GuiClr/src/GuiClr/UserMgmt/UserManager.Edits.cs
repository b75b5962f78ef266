using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;

using ProtoBuf;

using EagleClr;
using GuiClr.App;
using GuiClr.ControlTemplates;
using GuiClr.Rpc;
using GuiClr.Rpc.ProtoBufHelpers;

namespace GuiClr.UserMgmt
{
    using ErrorHandler = EagleClr.ErrorHandler;

    /// <summary>
    /// The users, groups, access overrides and rank hierarchy of one cluster, as the setup pages and
    /// the permissions manager read and edit them. The cluster's directory (the native engine, which
    /// each manager registers with) hands them in through SetUsersGroups and UpdateAccess; edits are
    /// kept here, sent to the directory and told to the subscribers as the directory's change
    /// notices would. A read-only manager refuses edits.
    /// </summary>
    public partial class UserManager
    {
        static UserManager()
        {
            k_groupPrivilegesAll = new VmsGroupPrivileges();
            for (VmsGroupPrivilege privilege = VmsGroupPrivilege.Common; privilege < VmsGroupPrivilege.__vmsGroupPrivilegeSize; privilege++)
                k_groupPrivilegesAll[privilege] = true;
        }

        public UserManager(ClusterGid clusterId, bool bReadOnly) : this(clusterId, bReadOnly, CreationOptions.None)
        {
        }

        public UserManager(ClusterGid clusterId, bool bReadOnly, CreationOptions options)
        {
            m_clusterId = clusterId;
            m_bReadOnly = bReadOnly;
            m_options = options;
            m_users = new Dictionary<UserGid, User>();
            m_groups = new Dictionary<GroupGid, Group>();
            m_userChangedHandlers = new UserDelegateMap();
            m_groupChangedHandlers = new GroupDelegateMap();
            m_groupPrivsChangedHandlers = new GroupPrivilegesDelegateMap();
            m_accessInfos = new AccessInfos();
            m_siteViewM = new SiteViewM(clusterId);
            SiteViewGid primary = SiteViewGid.CreatePrimary(clusterId);
            m_siteViewM.SiteViewChanged[primary] = m_siteViewM.SiteViewChanged[primary] + new SiteViewHandler(OnSiteViewChanged_);
            // Without the Hierarchy option no rank manager is made, and the hierarchy counts as
            // loaded.
            if ((options & CreationOptions.Hierarchy) != 0)
            {
                m_rankMgr = new RankHierarchyManager(clusterId);
                m_rankMgr.HierarchyLoaded += new HierarchyLoadedHandler(OnRankHierarchyLoaded_);
                m_rankMgr.HierarchyChanged += new HierarchyChangedHandler(OnRankHierarchyChanged_);
            }
            else
                m_bHierarchyLoaded = true;
            Directory_?.AttachUserManager_(this);
        }

        /// <summary>
        /// The engine that hands in the cluster's directory and takes the edits.
        /// </summary>
        private static ClusterManager Directory_
        {
            get { return GuiManagerBase.Instance?.ClusterManager; }
        }

        /// <summary>
        /// The cluster's access overrides, which the permissions manager reads too.
        /// </summary>
        internal AccessInfos AccessInfos
        {
            get { return m_accessInfos; }
        }

        /// <summary>
        /// Takes the users and groups of the cluster, replacing those held, and tells the
        /// subscribers what was added and what is gone.
        /// </summary>
        public void SetUsersGroups(IEnumerable<User> users, IEnumerable<Group> groups, Error error)
        {
            var removedUsers = m_users.Keys.Except(users.Select(u => u.Id)).ToList();
            var removedGroups = m_groups.Keys.Except(groups.Select(g => g.Id)).ToList();
            m_users.Clear();
            foreach (User user in users)
                m_users[user.Id] = user;
            m_groups.Clear();
            foreach (Group group in groups)
                m_groups[group.Id] = group;
            m_bUsersGroupsLoaded = true;
            raise_UsersChanged(m_users.Values.ToList(), removedUsers);
            raise_GroupsChanged(m_groups.Values.ToList(), removedGroups);
            ErrorHandler loaded = UsersGroupsLoaded_;
            if (loaded != null)
                loaded(error);
            RaiseAllLoaded_(error);
        }

        /// <summary>
        /// Takes changes of the cluster's access overrides; the groups they concern hear of their new
        /// privileges.
        /// </summary>
        public void UpdateAccess(IEnumerable<AccessInfo> updated, IEnumerable<AccessInfo> removed)
        {
            var groups = new HashSet<Gid>();
            foreach (AccessInfo info in removed)
            {
                m_accessInfos.Remove(info.ObjectId, info.SubjectId);
                groups.Add(info.SubjectId);
            }
            foreach (AccessInfo info in updated)
            {
                m_accessInfos.Set(info);
                groups.Add(info.SubjectId);
            }
            m_bAccessInfosLoaded = true;
            foreach (GroupGid id in groups.OfType<GroupGid>())
                RaiseGroupPrivilegesChanged_(id);
            RaiseAllLoaded_(Error.Success);
        }

        public void AddUpdate(User user)
        {
            AddUpdate(user, null);
        }

        /// <summary>
        /// Stores the user (a new one or an edited copy) and tells the subscribers.
        /// </summary>
        public void AddUpdate(User user, ErrorHandler resultHandler)
        {
            if (m_bReadOnly)
            {
                Report_(resultHandler, Error.NotSupported);
                return;
            }
            m_users[user.Id] = user;
            Directory_?.StoreUser_(m_clusterId, user);
            raise_UsersChanged(new[] { user }, Enumerable.Empty<UserGid>());
            UserChangedHandler changed = m_userChangedHandlers.GetDelegate(user.Id);
            if (changed != null)
                changed(user);
            Report_(resultHandler, Error.Success);
        }

        public void AddUpdate(Group group)
        {
            AddUpdate(group, null);
        }

        public void AddUpdate(Group group, ErrorHandler resultHandler)
        {
            if (m_bReadOnly)
            {
                Report_(resultHandler, Error.NotSupported);
                return;
            }
            m_groups[group.Id] = group;
            Directory_?.StoreGroup_(m_clusterId, group);
            raise_GroupsChanged(new[] { group }, Enumerable.Empty<GroupGid>());
            GroupChangedHandler changed = m_groupChangedHandlers.GetDelegate(group.Id);
            if (changed != null)
                changed(group);
            Report_(resultHandler, Error.Success);
        }

        public void Remove(UserGid id)
        {
            Remove(id, null);
        }

        /// <summary>
        /// Removes the user from the cluster and from its groups.
        /// </summary>
        public void Remove(UserGid id, ErrorHandler resultHandler)
        {
            if (m_bReadOnly || !m_users.Remove(id))
            {
                Report_(resultHandler, m_bReadOnly ? Error.NotSupported : Error.NotFound);
                return;
            }
            foreach (Group group in m_groups.Values)
                group.Users.Remove(id);
            Directory_?.RemoveUser_(m_clusterId, id);
            raise_UsersChanged(Enumerable.Empty<User>(), new[] { id });
            Report_(resultHandler, Error.Success);
        }

        public void Remove(GroupGid id)
        {
            Remove(id, null);
        }

        /// <summary>
        /// Removes the group and the access it was given.
        /// </summary>
        public void Remove(GroupGid id, ErrorHandler resultHandler)
        {
            if (m_bReadOnly || !m_groups.Remove(id))
            {
                Report_(resultHandler, m_bReadOnly ? Error.NotSupported : Error.NotFound);
                return;
            }
            foreach (AccessInfo info in m_accessInfos.GetOverridesForSubject(id))
                m_accessInfos.Remove(info.ObjectId, id);
            Directory_?.RemoveGroup_(m_clusterId, id);
            raise_GroupsChanged(Enumerable.Empty<Group>(), new[] { id });
            Report_(resultHandler, Error.Success);
        }

        public void SetGroupPrivileges(GroupGid id, GroupPrivileges privileges)
        {
            SetGroupPrivileges(id, privileges, null);
        }

        /// <summary>
        /// Gives the group the privileges on each of the objects named, and takes its overrides on
        /// the others away.
        /// </summary>
        public void SetGroupPrivileges(GroupGid id, GroupPrivileges privileges, ErrorHandler resultHandler)
        {
            var newAccess = new AccessInfos();
            foreach (Gid objectId in privileges.ObjectGids)
                newAccess.Set(new AccessInfo(objectId, id, privileges.VmsPrivileges));
            ModifyAccess_(id, newAccess, resultHandler);
        }

        /// <summary>
        /// Gives the group the privileges on the objects where it has overrides now, whatever
        /// objects the privileges name (a group imported from another site).
        /// </summary>
        public void SetGroupPrivilegesIgnoreObjectGids(GroupGid id, GroupPrivileges privileges, ErrorHandler resultHandler)
        {
            var newAccess = new AccessInfos();
            foreach (AccessInfo info in m_accessInfos.GetOverridesForSubject(id))
                newAccess.Set(new AccessInfo(info.ObjectId, id, privileges.VmsPrivileges));
            ModifyAccess_(id, newAccess, resultHandler);
        }

        /// <summary>
        /// Asks the site's server to take the users and groups of the parent site again; the
        /// changes come back as the directory's change notices.
        /// </summary>
        public async void SyncParent(ErrorHandler resultHandler)
        {
            HttpResponseMessage response = await new RpcClient().SendMessage(m_clusterId, new ProtoBufSyncParentReq());
            resultHandler?.Invoke(ToError_(response));
        }

        /// <summary>
        /// The outcome of an RPC: the error of the response header, or Error for a failed post.
        /// </summary>
        private static Error ToError_(HttpResponseMessage response)
        {
            if (!response.IsSuccessStatusCode || response.Content == null)
                return Error.Error;
            using (Stream stream = response.Content.ReadAsStreamAsync().Result)
            {
                ProtoBufResponseHeader header = ProtoBuf.Serializer.DeserializeWithLengthPrefix<ProtoBufResponseHeader>(stream, PrefixStyle.Base128);
                return header == null ? Error.Error : header.ApplicationError == null ? Error.Success : (Error)header.ApplicationError.ErrorCode;
            }
        }

        /// <summary>
        /// A group whose rank is no longer in the rank hierarchy.
        /// </summary>
        public bool IsOrphanedRank(GroupGid id)
        {
            Group group = Get(id);
            if (group == null || group.RankId == null || m_rankMgr == null || group.RankId.Equals(RankHierarchyManager.GetUnrankedRank()))
                return false;
            return RankProxy.FindNode(RankHierarchy, group.RankId) == null;
        }

        /// <summary>
        /// Whether the logged-in user may edit a rank, or a group or user by the ranks they are in:
        /// the ranks below the user's own ranks, and the unranked rank for an unranked user.
        /// </summary>
        public bool IsObjectEditable(Gid objectGid)
        {
            if (m_rankMgr == null || m_rankMgr.RankHierarchy == null)
                return false;
            var ranks = new List<Gid>();
            Group group = objectGid is GroupGid ? Get((GroupGid)objectGid) : null;
            if (group != null)
                ranks.Add(group.RankId ?? RankHierarchyManager.GetUnrankedRank());
            else if (objectGid is UserGid)
                ranks.AddRange(m_groups.Values.Where(g => g.Users.Contains((UserGid)objectGid)).Select(g => g.RankId ?? RankHierarchyManager.GetUnrankedRank()));
            else
                ranks.Add(objectGid);
            RankProxy hierarchy = RankHierarchy;
            HashSet<Gid> userRanks = GetUserRanks_();
            foreach (Gid rank in ranks)
            {
                if (rank.Equals(RankHierarchyManager.GetUnrankedRank()) ? !userRanks.Contains(rank) : !IsEditable_(RankProxy.FindNode(hierarchy, rank)))
                    return false;
            }
            return true;
        }

        private static bool IsEditable_(RankProxy node)
        {
            return node != null && node.IsEditable;
        }

        /// <summary>
        /// The ranks of the groups that the logged-in user is in.
        /// </summary>
        private HashSet<Gid> GetUserRanks_()
        {
            var ranks = new HashSet<Gid>();
            UserGid userId = GuiManagerBase.Instance.PermissionsManager.GetUserId(m_clusterId);
            foreach (Group group in m_groups.Values)
            {
                if (userId != null && group.Users.Contains(userId))
                    ranks.Add(group.RankId ?? RankHierarchyManager.GetUnrankedRank());
            }
            return ranks;
        }

        /// <summary>
        /// The hierarchy with the edit flags of the logged-in user: what lies below the user's own
        /// ranks is editable.
        /// </summary>
        private RankProxy GetEffectiveHierarchy_(RankProxy hierarchy)
        {
            SetEditable_(hierarchy, GetUserRanks_());
            return hierarchy;
        }

        private void ModifyAccess_(GroupGid id, AccessInfos newAccess, ErrorHandler resultHandler)
        {
            if (m_bReadOnly)
            {
                Report_(resultHandler, Error.NotSupported);
                return;
            }
            var toUpdate = new List<AccessInfo>();
            var toRemove = new List<AccessInfo>();
            GenerateChangesets_(id, m_accessInfos, newAccess, toUpdate, toRemove);
            foreach (AccessInfo info in toRemove)
                m_accessInfos.Remove(info.ObjectId, id);
            foreach (AccessInfo info in toUpdate)
                m_accessInfos.Set(info);
            Directory_?.StoreAccess_(m_clusterId, id, m_accessInfos.GetOverridesForSubject(id));
            RaiseGroupPrivilegesChanged_(id);
            Report_(resultHandler, Error.Success);
        }

        private void RaiseGroupPrivilegesChanged_(GroupGid id)
        {
            GroupPrivilegesChangedHandler changed = m_groupPrivsChangedHandlers.GetDelegate(id);
            if (changed != null)
                changed(GetGroupPrivileges(id));
        }

        /// <summary>
        /// The site tree the overrides are inherited along.
        /// </summary>
        private void OnSiteViewChanged_(SiteView siteView)
        {
            m_accessInfos.SetSite(siteView);
            foreach (GroupGid id in m_groups.Keys.ToList())
                RaiseGroupPrivilegesChanged_(id);
        }

        private void OnRankHierarchyLoaded_(Error error)
        {
            m_bHierarchyLoaded = true;
            ErrorHandler loaded = HierarchyLoaded_;
            if (loaded != null)
                loaded(error);
            RaiseAllLoaded_(error);
        }

        private void OnRankHierarchyChanged_(RankProxy hierarchy)
        {
            raise_HierarchyChanged(RankHierarchy);
        }

        /// <summary>
        /// AllLoaded is raised each time one part arrives once all parts are there.
        /// </summary>
        private void RaiseAllLoaded_(Error error)
        {
            if (!m_bUsersGroupsLoaded || !m_bAccessInfosLoaded || !m_bHierarchyLoaded)
                return;
            AllLoadedHandler loaded = AllLoaded_;
            if (loaded != null)
                loaded(error, m_clusterId);
        }

        /// <summary>
        /// The answer comes on a pool thread, as the engine's did: a handler may wait for what its
        /// caller shows after the call returns (021 GroupProxy's spinner).
        /// </summary>
        private static void Report_(ErrorHandler resultHandler, Error error)
        {
            if (resultHandler != null)
                System.Threading.ThreadPool.QueueUserWorkItem(_ => resultHandler(error));
        }
    }
}
