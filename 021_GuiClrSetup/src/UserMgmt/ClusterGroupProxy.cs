/*
 * Bindable record for one site: its name and cluster gid, the per-group status list, its user
 * manager, and the UserManagerLoaded and Complete flags. Each setter passes its own property name
 * as a string to SetValue_, so that string must be changed whenever a property is renamed. The
 * parameterless constructor leaves every field at its default, so Groups and Manager start as
 * null.
 */
using System.Collections.Generic;

using GuiClr.App;
using GuiClr.UserMgmt;

namespace GuiClr.Setup.UserMgmt {
	public class ClusterGroupProxy : ProxyBase {
		public string SiteName {
			get { return m_siteName; }
			set { SetValue_(ref m_siteName, value, "SiteName"); }
		}

		public ClusterGid ClusterGid {
			get { return m_clusterGid; }
			set { SetValue_(ref m_clusterGid, value, "ClusterGid"); }
		}

		public IList<GroupStatusProxy> Groups {
			get { return m_groups; }
			set { SetValue_(ref m_groups, value, "Groups"); }
		}

		public UserManager Manager {
			get { return m_manager; }
			set { SetValue_(ref m_manager, value, "Manager"); }
		}

		public bool UserManagerLoaded {
			get { return m_userManagerLoaded; }
			set { SetValue_(ref m_userManagerLoaded, value, "UserManagerLoaded"); }
		}

		public bool Complete {
			get { return m_complete; }
			set { SetValue_(ref m_complete, value, "Complete"); }
		}

		public ClusterGroupProxy() {
		}

		private string m_siteName;
		private ClusterGid m_clusterGid;
		private IList<GroupStatusProxy> m_groups;
		private UserManager m_manager;
		private bool m_userManagerLoaded;
		private bool m_complete;
	}
}
