using System.Collections.Generic;

using GuiClr.App;

namespace GuiClr.UserMgmt
{
    /// <summary>
    /// What a group may do: the objects where it holds privileges, and the union of those privileges.
    /// </summary>
    public class GroupPrivileges
    {
        public GroupPrivileges()
        {
            ObjectGids = new List<Gid>();
            VmsPrivileges = new VmsGroupPrivileges();
        }

        public IList<Gid> ObjectGids { get; private set; }

        public VmsGroupPrivileges VmsPrivileges { get; private set; }
    }

    /// <summary>
    /// What a UserManager takes care of besides the users, groups and access: the rank hierarchy,
    /// and mail to the users it adds.
    /// </summary>
    [System.Flags]
    public enum CreationOptions
    {
        None = 0,
        Hierarchy = 1,
        SendEmails = 2
    }

    /// <summary>
    /// What holders of a user manager need without the setup pages' members.
    /// </summary>
    public interface IUserManager
    {
        event AllLoadedHandler AllLoaded;

        IEnumerable<User> Users { get; }
    }
}
