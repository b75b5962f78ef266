namespace GuiClr.App
{
    using System;
    using System.Collections.Generic;

    using EagleClr;
    using EagleCs;
    using GuiClr;

    public class SiteViewM : ISiteViewM
    {
        private readonly WeakDelegateMap<SiteViewGid, SiteViewHandler, SiteView> m_siteViewModifiedDelegateMap;
        private ClusterGid m_clusterId;
        private readonly SortedDictionary<SiteViewGid, SiteView> m_siteViews;
        private static SiteViewDispatcher ms_dispatcher;

        private void UnsubscribeFromDispatcher_()
        {
            // The handler removal relies on delegate equality to the ones added for this cluster;
            // m_clusterId must still hold the cluster used when subscribing.
            ms_dispatcher.ClusterSiteViewChanged[m_clusterId] -= new SiteViewHandler(OnSiteViewChanged_);
            ms_dispatcher.ClusterSiteViewRemoved[m_clusterId] -= new SiteViewIdHandler(OnSiteViewRemoved_);
        }

        public virtual System.Collections.Generic.IEnumerable<SiteView> SiteViews => this.m_siteViews.Values;
        public virtual WeakDelegateMap<SiteViewGid, SiteViewHandler, SiteView> SiteViewChanged => this.m_siteViewModifiedDelegateMap;
        public virtual event SiteViewIdHandler SiteViewRemoved;
        protected virtual void raise_SiteViewRemoved(SiteViewGid value0)
        {
            var handlers = this.SiteViewRemoved;
            if (handlers != null)
                handlers(value0);
        }

        /// <summary>Static SiteViewM constructor</summary>
        static SiteViewM()
        {
            ms_dispatcher = SiteViewDispatcher.Instance;
        }

        /// <summary>
        /// The cluster's site views as the dispatcher holds them now, kept up to date from it.
        /// </summary>
        public SiteViewM(ClusterGid clusterId)
        {
            m_clusterId = clusterId;
            m_siteViews = new SortedDictionary<SiteViewGid, SiteView>();
            m_siteViewModifiedDelegateMap = new WeakDelegateMap<SiteViewGid, SiteViewHandler, SiteView>();
            foreach (SiteView siteView in ms_dispatcher.GetSiteViews(clusterId))
            {
                m_siteViews[siteView.SiteViewId] = siteView;
            }
            ms_dispatcher.ClusterSiteViewChanged[m_clusterId] += new SiteViewHandler(OnSiteViewChanged_);
            ms_dispatcher.ClusterSiteViewRemoved[m_clusterId] += new SiteViewIdHandler(OnSiteViewRemoved_);
        }

        /// <summary>Null for a site view this cluster does not have.</summary>
        public virtual SiteView GetSiteView(SiteViewGid siteViewGid)
        {
            SiteView siteView;
            m_siteViews.TryGetValue(siteViewGid, out siteView);
            return siteView;
        }

        /// <summary>
        /// Hands the edited view to the dispatcher, which stores it and raises it to every model of
        /// its cluster, this one included.
        /// </summary>
        public virtual void SetSiteView(SiteView siteView)
        {
            ms_dispatcher.Update(siteView);
        }

        /// <summary>
        /// The cluster's site view as it was received; the engine sends the views already
        /// processed, so this is the same view as GetFullSiteView.
        /// </summary>
        public virtual SiteView GetUnprocessedSiteView(ClusterGid clusterGid)
        {
            return GetFullSiteView(clusterGid);
        }

        /// <summary>Null when the cluster has no site view yet.</summary>
        public virtual SiteView GetFullSiteView(ClusterGid clusterGid)
        {
            foreach (SiteView siteView in (clusterGid == m_clusterId) ? m_siteViews.Values : (IEnumerable<SiteView>)ms_dispatcher.GetSiteViews(clusterGid))
            {
                return siteView;
            }
            return null;
        }

        /// <summary>
        /// Whether the object stands anywhere in the cluster's site view, as a group or a leaf.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool ClusterContainsGid(ClusterGid clusterGid, Gid objGid)
        {
            return Contains_(GetFullSiteView(clusterGid), objGid);
        }

        private static bool Contains_(SiteObject siteObject, Gid objGid)
        {
            if (siteObject == null)
                return false;
            if (siteObject.Id != null && siteObject.Id.Equals(objGid))
                return true;
            foreach (GuiClr.Containers.IHierarchicalObject child in siteObject.Children)
            {
                if (Contains_(child as SiteObject, objGid))
                    return true;
            }
            return false;
        }

        /// <summary>Called when site view changed</summary>
        /// <param name="siteView">Updated site view</param>
        private void OnSiteViewChanged_(SiteView siteView)
        {
            // Null updates are ignored; otherwise the cached copy is replaced or added before
            // listeners for that site view id are raised.
            if (null != siteView)
            {
                m_siteViews[siteView.SiteViewId] = siteView;
                m_siteViewModifiedDelegateMap.Raise(
                    siteView.SiteViewId,
                    siteView);
            }
        }

        /// <summary>Called when site view removed</summary>
        /// <param name="siteViewId">Removed site view</param>
        private void OnSiteViewRemoved_(SiteViewGid siteViewId)
        {
            // Removed from the cache first, so SiteViewRemoved handlers no longer see it in
            // SiteViews.
            m_siteViews.Remove(siteViewId);
            raise_SiteViewRemoved(siteViewId);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                UnsubscribeFromDispatcher_();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
