/*
 * Per-group status entry that holds a group, its privileges, an error and an updated flag. The
 * constructor stores a copy made with the Group copy constructor. It then builds a new id from the
 * source group's id and clusterGid and assigns it to the copy, never to the passed group. Error
 * and GroupUpdated start at their defaults.
 */
using EagleClr;

using GuiClr.App;
using GuiClr.UserMgmt;

namespace GuiClr.Setup.UserMgmt {
	public class GroupStatusProxy : ProxyBase {
		public Group Group {
			get { return m_group; }
			set { SetValue_(ref m_group, value, "Group"); }
		}

		public Error Error {
			get { return m_error; }
			set { SetValue_(ref m_error, value, "Error"); }
		}

		public bool GroupUpdated {
			get { return m_groupUpdated; }
			set { SetValue_(ref m_groupUpdated, value, "GroupUpdated"); }
		}

		public GroupPrivileges Privileges {
			get { return m_privileges; }
			set { SetValue_(ref m_privileges, value, "Privileges"); }
		}

		public GroupStatusProxy(Group group, GroupPrivileges privs,
			ClusterGid clusterGid) {
			Group = new Group(group);
			Privileges = privs;
			GroupGid gid = GroupGid.CreateGroupOnCluster(group.Id, clusterGid);
			Group.Id = gid;
		}

		private Group m_group;
		private Error m_error;
		private bool m_groupUpdated;
		private GroupPrivileges m_privileges;
	}
}
