using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using EagleClr;

namespace GuiClr.App
{
    /// <summary>
    /// The rank hierarchy of a cluster: rank groups nested under the ranks that may edit them,
    /// wrapped in RankProxy nodes for editing.
    /// </summary>
    public class RankHierarchyManager : IDisposable
    {
        private static readonly Gid ms_unrankedRank = GidProtoConvert.Create(GidType.SiteGroup, Guid.Empty);

        private readonly ClusterGid m_clusterId;
        private RankProxy m_hierarchy;
        private HierarchyLoadedHandler m_hierarchyLoaded;
        private HierarchyChangedHandler m_hierarchyChanged;

        public RankHierarchyManager(ClusterGid clusterId)
        {
            m_clusterId = clusterId;
        }

        /// <summary>
        /// The rank of groups that are in no rank of the hierarchy.
        /// </summary>
        public static Gid GetUnrankedRank()
        {
            return ms_unrankedRank;
        }

        public ClusterGid ClusterGid
        {
            get { return m_clusterId; }
        }

        /// <summary>
        /// Null until the hierarchy has loaded.
        /// </summary>
        public RankProxy RankHierarchy
        {
            get { return m_hierarchy; }
        }

        /// <summary>
        /// The editable ranks under root, root first.
        /// </summary>
        public IList<RankProxy> GetRankList(RankProxy root)
        {
            return RankProxy.ToList(root);
        }

        public event HierarchyLoadedHandler HierarchyLoaded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_hierarchyLoaded = (HierarchyLoadedHandler)Delegate.Combine(m_hierarchyLoaded, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_hierarchyLoaded = (HierarchyLoadedHandler)Delegate.Remove(m_hierarchyLoaded, value); }
        }

        public event HierarchyChangedHandler HierarchyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_hierarchyChanged = (HierarchyChangedHandler)Delegate.Combine(m_hierarchyChanged, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_hierarchyChanged = (HierarchyChangedHandler)Delegate.Remove(m_hierarchyChanged, value); }
        }

        /// <summary>
        /// Takes the rank groups of the cluster's rank view: the first time raises HierarchyLoaded,
        /// then HierarchyChanged.
        /// </summary>
        public void SetHierarchy(SiteObjectGroup root, Error error)
        {
            bool bFirst = m_hierarchy == null;
            m_hierarchy = RankProxy.WrapRankHierarchy(root);
            if (bFirst)
            {
                HierarchyLoadedHandler loaded = m_hierarchyLoaded;
                if (loaded != null)
                    loaded(error);
            }
            HierarchyChangedHandler changed = m_hierarchyChanged;
            if (changed != null)
                changed(m_hierarchy);
        }

        public void Dispose()
        {
            m_hierarchyLoaded = null;
            m_hierarchyChanged = null;
        }
    }
}
