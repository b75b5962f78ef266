using System.Collections.Generic;
using GuiClr.App;
using GuiClr.Containers;

namespace GuiClr.Audit
{
    /// <summary>
    /// One site in the site-health list: its id, last known name, whether it is logged in, and
    /// the state the server reports for it. A parent site holds its child sites as Children.
    /// </summary>
    public class SiteHealthClusterSummary : ProxyBase, IHierarchicalObject
    {
        private ClusterGid m_clusterGid;
        private string m_lastKnownName;
        private bool m_isAuthenticated;
        private SiteHealthClusterStatus m_clusterStatus;
        private IList<IHierarchicalObject> m_children = new List<IHierarchicalObject>();

        public ClusterGid ClusterGid
        {
            get { return m_clusterGid; }
            set { SetValue_(ref m_clusterGid, value, () => ClusterGid); }
        }

        public string LastKnownName
        {
            get { return m_lastKnownName; }
            set { SetValue_(ref m_lastKnownName, value, () => LastKnownName); }
        }

        public bool IsAuthenticated
        {
            get { return m_isAuthenticated; }
            set { SetValue_(ref m_isAuthenticated, value, () => IsAuthenticated); }
        }

        public SiteHealthClusterStatus ClusterStatus
        {
            get { return m_clusterStatus; }
            set { SetValue_(ref m_clusterStatus, value, () => ClusterStatus); }
        }

        public IHierarchicalObject Parent { get; set; }

        public IList<IHierarchicalObject> Children
        {
            get { return m_children; }
            set
            {
                m_children = value ?? new List<IHierarchicalObject>();
                foreach (var child in m_children)
                {
                    child.Parent = this;
                }
                RaisePropertyChanged_("Children");
            }
        }

        public bool AllowChildren
        {
            get { return true; }
        }

        public bool AllowDrop(IHierarchicalObject obj)
        {
            return false;
        }
    }
}
