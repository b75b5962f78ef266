// Stand-in for the native client engine's user directory behind 023 GuiClr.UserMgmt.UserManager
// (the engine is a host program that is not rebuilt here; see README). The engine followed each
// logged-in cluster's users, groups and access overrides and handed them to every user manager of
// that cluster (SetUsersGroups, UpdateAccess); a manager's edits went to the cluster's directory.
// The stand-in reads a cluster's users and groups from the site file (stubs/Server/site.json:
// "users" with their "groups" by name, "groups" with the VmsGroupPrivilege names of their
// "privileges", given on the cluster's whole primary site view) at its first login, and keeps the
// edits in memory from then on, so a later login of this program sees them again. A login's
// session gets the groups its user is in (GroupGids: 018 AlarmManager matches an alarm's clients).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using EagleClr;
using GuiClr.UserMgmt;
using Newtonsoft.Json.Linq;

namespace GuiClr.App
{
    public partial class ClusterManager
    {
        private readonly Dictionary<ClusterGid, UserDirectory_> m_userDirectories = new Dictionary<ClusterGid, UserDirectory_>();
        private readonly List<UserManager> m_userManagers = new List<UserManager>();
        private readonly HashSet<UserManager> m_handedUserManagers = new HashSet<UserManager>();

        /// <summary>
        /// A cluster's users, groups and group privileges as the engine holds them.
        /// </summary>
        private class UserDirectory_
        {
            public readonly Dictionary<UserGid, User> Users = new Dictionary<UserGid, User>();
            public readonly Dictionary<GroupGid, Group> Groups = new Dictionary<GroupGid, Group>();
            public readonly Dictionary<GroupGid, List<AccessInfo>> Access = new Dictionary<GroupGid, List<AccessInfo>>();
        }

        /// <summary>
        /// A user manager of a cluster starts following the cluster's directory: once the cluster
        /// is logged in it is handed the users, groups and access, after its maker has subscribed.
        /// </summary>
        internal void AttachUserManager_(UserManager manager)
        {
            lock (m_userManagers)
                m_userManagers.Add(manager);
            if (m_loginManager == null || !m_loginManager.IsLoggedInToCluster(manager.ClusterGid))
                return;
            SynchronizationContext context = SynchronizationContext.Current;
            if (context != null)
                context.Post(_ => HandUsersGroups_(manager), null);
            else
                ThreadPool.QueueUserWorkItem(_ => HandUsersGroups_(manager));
        }

        internal void DetachUserManager_(UserManager manager)
        {
            lock (m_userManagers)
            {
                m_userManagers.Remove(manager);
                m_handedUserManagers.Remove(manager);
            }
        }

        /// <summary>
        /// After a login the session gets the groups its user is in, and the user managers of the
        /// cluster not yet handed the directory get it.
        /// </summary>
        private void OnUsersLoginStateChanged_(ClusterGid clusterGid, bool bIsLoggedIn)
        {
            if (!bIsLoggedIn)
                return;
            ILoginSessionInfo session = m_loginManager.GetLoginSessionInfo(clusterGid);
            UserDirectory_ directory = Directory_(clusterGid);
            if (session != null && directory != null)
                lock (directory)
                    session.GroupGids.AddRange(directory.Groups.Values.Where(g => g.Users.Contains(session.UserId)).Select(g => g.Id));
            List<UserManager> managers;
            lock (m_userManagers)
                managers = m_userManagers.Where(m => m.ClusterGid.Equals(clusterGid)).ToList();
            foreach (UserManager manager in managers)
                HandUsersGroups_(manager);
        }

        private void HandUsersGroups_(UserManager manager)
        {
            lock (m_userManagers)
            {
                if (!m_userManagers.Contains(manager) || !m_handedUserManagers.Add(manager))
                    return;
            }
            UserDirectory_ directory = Directory_(manager.ClusterGid);
            if (directory == null)
                return;
            List<User> users;
            List<Group> groups;
            List<AccessInfo> access;
            lock (directory)
            {
                users = directory.Users.Values.Select(u => new User(u)).ToList();
                groups = directory.Groups.Values.Select(g => new Group(g)).ToList();
                access = directory.Access.Values.SelectMany(a => a).ToList();
            }
            manager.SetUsersGroups(users, groups, Error.Success);
            manager.UpdateAccess(access, Enumerable.Empty<AccessInfo>());
        }

        /// <summary>
        /// A user (new or edited) into the cluster's directory.
        /// </summary>
        internal void StoreUser_(ClusterGid clusterGid, User user)
        {
            UserDirectory_ directory = Directory_(clusterGid);
            if (directory != null)
                lock (directory) directory.Users[user.Id] = new User(user);
        }

        /// <summary>
        /// A group (new or edited, with its members) into the cluster's directory.
        /// </summary>
        internal void StoreGroup_(ClusterGid clusterGid, Group group)
        {
            UserDirectory_ directory = Directory_(clusterGid);
            if (directory != null)
                lock (directory) directory.Groups[group.Id] = new Group(group);
        }

        /// <summary>
        /// Takes a user out of the directory and out of its groups.
        /// </summary>
        internal void RemoveUser_(ClusterGid clusterGid, UserGid id)
        {
            UserDirectory_ directory = Directory_(clusterGid);
            if (directory == null)
                return;
            lock (directory)
            {
                directory.Users.Remove(id);
                foreach (Group group in directory.Groups.Values)
                    group.Users.Remove(id);
            }
        }

        /// <summary>
        /// Takes a group and its access out of the directory.
        /// </summary>
        internal void RemoveGroup_(ClusterGid clusterGid, GroupGid id)
        {
            UserDirectory_ directory = Directory_(clusterGid);
            if (directory == null)
                return;
            lock (directory)
            {
                directory.Groups.Remove(id);
                directory.Access.Remove(id);
            }
        }

        /// <summary>
        /// The group's access as the manager now holds it (the privileges of its overrides).
        /// </summary>
        internal void StoreAccess_(ClusterGid clusterGid, GroupGid id, IEnumerable<AccessInfo> overrides)
        {
            UserDirectory_ directory = Directory_(clusterGid);
            if (directory == null)
                return;
            lock (directory)
            {
                directory.Access[id] = overrides.ToList();
            }
        }

        /// <summary>
        /// The cluster's directory, read from its site at the first ask; null for a cluster no
        /// site was added for.
        /// </summary>
        private UserDirectory_ Directory_(ClusterGid clusterGid)
        {
            JObject site;
            lock (m_sites)
            {
                UserDirectory_ known;
                if (m_userDirectories.TryGetValue(clusterGid, out known))
                    return known;
                if (!m_sites.TryGetValue(clusterGid, out site))
                    return null;
                var directory = new UserDirectory_();
                var groupIds = new Dictionary<string, GroupGid>(StringComparer.OrdinalIgnoreCase);
                SiteViewGid siteRoot = SiteViewGid.CreatePrimary(clusterGid);
                foreach (JToken typed in site["groups"] ?? new JArray())
                {
                    var group = new Group(new GroupGid((Guid)typed["id"], clusterGid)) { Name = (string)typed["name"] };
                    var privileges = new VmsGroupPrivileges();
                    foreach (JToken name in typed["privileges"] ?? new JArray())
                    {
                        VmsGroupPrivilege privilege;
                        if (Enum.TryParse((string)name, out privilege) && privilege < VmsGroupPrivilege.__vmsGroupPrivilegeSize)
                            privileges[privilege] = true;
                    }
                    directory.Groups[group.Id] = group;
                    directory.Access[group.Id] = new List<AccessInfo> { new AccessInfo(siteRoot, group.Id, privileges) };
                    groupIds[group.Name] = group.Id;
                }
                foreach (JToken typed in site["users"] ?? new JArray())
                {
                    var user = new User(new UserGid(new Uuid((Guid)typed["id"]), clusterGid), clusterGid) { Username = (string)typed["name"] };
                    directory.Users[user.Id] = user;
                    foreach (JToken name in typed["groups"] ?? new JArray())
                    {
                        GroupGid groupId;
                        if (groupIds.TryGetValue((string)name, out groupId))
                            directory.Groups[groupId].Users.Add(user.Id);
                    }
                }
                m_userDirectories[clusterGid] = directory;
                return directory;
            }
        }
    }
}
