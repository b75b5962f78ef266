using System;
using System.Collections.ObjectModel;
using GuiClr.App;
using GuiClr.UserMgmt;

namespace GuiClr.Setup
{
    /// <summary>
    /// The dialog showing a site's rank hierarchy, opened from the group setup and from a child
    /// site's settings: the hierarchy's root rank, kept current as the user manager reports
    /// changes. Its openers show it only when NodeList holds a rank, and dispose it after.
    /// </summary>
    public class RankHierarchySettings : ProxyBase, IDisposable
    {
        private readonly UserManager m_userMgr;
        private ObservableCollection<RankProxy> m_nodeList;

        public RankHierarchySettings(ClusterGid clusterGid, UserManager userMgr)
        {
            m_userMgr = userMgr;
            m_userMgr.HierarchyChanged += OnHierarchyChanged_;
            OnHierarchyChanged_(m_userMgr.RankHierarchy);
        }

        public ObservableCollection<RankProxy> NodeList
        {
            get { return m_nodeList; }
            private set { SetValue_(ref m_nodeList, value, "NodeList"); }
        }

        public void Dispose()
        {
            m_userMgr.HierarchyChanged -= OnHierarchyChanged_;
        }

        private void OnHierarchyChanged_(RankProxy hierarchy)
        {
            NodeList = hierarchy == null ? null : new ObservableCollection<RankProxy> { hierarchy };
        }
    }
}
