using System.Collections.Generic;

namespace GuiClr.App
{
    /// <summary>
    /// The process-wide store of the sites' site views, which every SiteViewM of a cluster reads and
    /// listens to. The engine hands in each view it receives (Update) and each removal (Remove); a
    /// view set from this side (SetSiteView) is stored and raised the same way.
    /// </summary>
    public class SiteViewDispatcher
    {
        private readonly Dictionary<SiteViewGid, SiteView> m_siteViews = new Dictionary<SiteViewGid, SiteView>();
        private readonly WeakDelegateMap<ClusterGid, SiteViewHandler, SiteView> m_clusterSiteViewChanged = new WeakDelegateMap<ClusterGid, SiteViewHandler, SiteView>();
        private readonly WeakDelegateMap<ClusterGid, SiteViewIdHandler, SiteViewGid> m_clusterSiteViewRemoved = new WeakDelegateMap<ClusterGid, SiteViewIdHandler, SiteViewGid>();

        public static SiteViewDispatcher Instance { get; } = new SiteViewDispatcher();

        public WeakDelegateMap<ClusterGid, SiteViewHandler, SiteView> ClusterSiteViewChanged
        {
            get { return m_clusterSiteViewChanged; }
        }

        public WeakDelegateMap<ClusterGid, SiteViewIdHandler, SiteViewGid> ClusterSiteViewRemoved
        {
            get { return m_clusterSiteViewRemoved; }
        }

        public List<SiteView> GetSiteViews(ClusterGid clusterId)
        {
            var views = new List<SiteView>();
            lock (m_siteViews)
            {
                foreach (SiteView view in m_siteViews.Values)
                {
                    if (view.Cluster == clusterId)
                        views.Add(view);
                }
            }
            return views;
        }

        /// <summary>
        /// Stores the view (replacing the one of the same id) and raises it to its cluster's listeners.
        /// </summary>
        public void Update(SiteView siteView)
        {
            if (siteView == null)
                return;
            lock (m_siteViews)
                m_siteViews[siteView.SiteViewId] = siteView;
            m_clusterSiteViewChanged.Raise(siteView.Cluster, siteView);
        }

        public void Remove(SiteViewGid siteViewId)
        {
            lock (m_siteViews)
            {
                if (!m_siteViews.Remove(siteViewId))
                    return;
            }
            m_clusterSiteViewRemoved.Raise(((SiteViewGidBridge)siteViewId).ToClusterGid, siteViewId);
        }
    }
}
