using System;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.App
{
    /// <summary>
    /// The cached logical site views that the system tree reads in its cached mode: one SiteViewM
    /// a site, created on the first request and watched on the site's primary site view; every
    /// change or removal is passed on to the attached observers, which read the view again.
    /// </summary>
    public class SiteViewManager : ISiteViewManager, IDisposable
    {
        private readonly SortedDictionary<ClusterGid, SiteViewM> m_siteViewMs = new SortedDictionary<ClusterGid, SiteViewM>();
        private readonly List<ISiteViewObserver> m_observers = new List<ISiteViewObserver>();

        public SiteView GetLogicalSiteView(ClusterGid clusterGid)
        {
            var primaryGid = SiteViewGid.CreatePrimary(clusterGid);
            SiteViewM siteViewM;
            if (!m_siteViewMs.TryGetValue(clusterGid, out siteViewM))
            {
                siteViewM = new SiteViewM(clusterGid);
                siteViewM.SiteViewChanged[primaryGid] += OnSiteViewChanged_;
                siteViewM.SiteViewRemoved += OnSiteViewRemoved_;
                m_siteViewMs[clusterGid] = siteViewM;
            }
            return siteViewM.GetSiteView(primaryGid);
        }

        /// <summary>
        /// The observer's own Attach is what calls this, so it is not called back.
        /// </summary>
        public void Attach(ISiteViewObserver observer)
        {
            if (!m_observers.Contains(observer))
            {
                m_observers.Add(observer);
            }
        }

        public void Detach(ISiteViewObserver observer)
        {
            m_observers.Remove(observer);
        }

        public void Notify()
        {
            // An observer may detach while it updates.
            foreach (var observer in m_observers.ToList())
            {
                observer.Update();
            }
        }

        public void Dispose()
        {
            foreach (var entry in m_siteViewMs)
            {
                entry.Value.SiteViewChanged[SiteViewGid.CreatePrimary(entry.Key)] -= OnSiteViewChanged_;
                entry.Value.SiteViewRemoved -= OnSiteViewRemoved_;
                entry.Value.Dispose();
            }
            m_siteViewMs.Clear();
            m_observers.Clear();
        }

        private void OnSiteViewChanged_(SiteView siteView)
        {
            Notify();
        }

        private void OnSiteViewRemoved_(SiteViewGid siteViewGid)
        {
            Notify();
        }
    }
}
