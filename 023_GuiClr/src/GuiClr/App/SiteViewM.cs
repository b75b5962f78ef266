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
