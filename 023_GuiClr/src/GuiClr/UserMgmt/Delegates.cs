using System.Collections.Generic;

using EagleClr;
using GuiClr.App;

namespace GuiClr.UserMgmt
{
    // The events of the user manager and of the permissions manager, as their subscribers (021's
    // user and group pages, 019, 015, 029) take them.

    /// <summary>
    /// Raised once the users, groups and access of a cluster (or a user's permissions) are known.
    /// </summary>
    public delegate void AllLoadedHandler(Error error, ClusterGid clusterId);

    public delegate void UsersChangedHandler(IEnumerable<User> added, IEnumerable<UserGid> removed);

    public delegate void GroupsChangedHandler(IEnumerable<Group> added, IEnumerable<GroupGid> removed);

    public delegate void UserChangedHandler(User user);

    public delegate void GroupChangedHandler(Group group);

    public delegate void GroupPrivilegesChangedHandler(GroupPrivileges groupPrivileges);
}
