/*
 * Holds the GUI-side copy of saved view infos keyed by SavedViewGid and raises change
 * notifications for each batch the engine delivers through Notify. ProcessUi_ follows the same
 * sequence as EntityStore: update the map, let every index Process and then SendUiNotifications,
 * raise the per-view handlers for updated views, then the batch-wide AddRemove and UpdateRemove
 * events. ClusterIndex files each saved view under the ClusterGid its callback returns and
 * notifies per cluster when a cluster gains or loses views.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Windows.Threading;

namespace GuiClr.App
{
    class SavedViewStore
    {
        private Dictionary<SavedViewGid,GuiClr.SavedViews.ISavedViewInfo> m_objectMap;

        /// <summary>
        /// Per-view handlers keyed by SavedViewGid, raised only for views in a batch's updated
        /// list.
        /// </summary>
        public WeakDelegateMap<SavedViewGid, SavedViewInfoHandler,GuiClr.SavedViews.ISavedViewInfo> DelegateMap { get { return m_delegateMap; } }
        private readonly WeakDelegateMap<SavedViewGid, SavedViewInfoHandler,GuiClr.SavedViews.ISavedViewInfo> m_delegateMap = new WeakDelegateMap<SavedViewGid, SavedViewInfoHandler,GuiClr.SavedViews.ISavedViewInfo>();

        /// <summary>
        /// A live view of m_uiObjectMap's values that reflects each batch once ProcessUi_ has run.
        /// </summary>
        public IEnumerable<GuiClr.SavedViews.ISavedViewInfo> Items { get { return m_uiObjectMap.Values; } }
        
        public WeakEvent<SavedViewInfoListHandler, IEnumerable<GuiClr.SavedViews.ISavedViewInfo>, IEnumerable<SavedViewGid>> AddRemove
        {
            get { return m_addRemoveEvent; }
        }
        public WeakEvent<SavedViewInfoListHandler, IEnumerable<GuiClr.SavedViews.ISavedViewInfo>, IEnumerable<SavedViewGid>> UpdateRemove
        {
            get { return m_updateRemoveEvent; }
        }

        private readonly List<IIndex> m_indexes = new List<IIndex>();
        private readonly WeakEvent<SavedViewInfoListHandler, IEnumerable<GuiClr.SavedViews.ISavedViewInfo>, IEnumerable<SavedViewGid>> m_addRemoveEvent = new WeakEvent<SavedViewInfoListHandler, IEnumerable<GuiClr.SavedViews.ISavedViewInfo>, IEnumerable<SavedViewGid>>();
        private readonly WeakEvent<SavedViewInfoListHandler, IEnumerable<GuiClr.SavedViews.ISavedViewInfo>, IEnumerable<SavedViewGid>> m_updateRemoveEvent = new WeakEvent<SavedViewInfoListHandler, IEnumerable<GuiClr.SavedViews.ISavedViewInfo>, IEnumerable<SavedViewGid>>();

        /// <summary>
        /// Written only by ProcessUi_ in the shown code; read by Get and Items.
        /// </summary>
        private Dictionary<SavedViewGid, GuiClr.SavedViews.ISavedViewInfo> m_uiObjectMap;

        public delegate void InfoStoreNotificationCb
        (
            List<GuiClr.SavedViews.ISavedViewInfo> addedOrUpdated,
            List<GuiClr.SavedViews.ISavedViewInfo> added,
            List<GuiClr.SavedViews.ISavedViewInfo> updated,
            List<SavedViewGid> removed
        );

        /// <summary>
        /// The batch callback the engine reports the store's changes through.
        /// </summary>
        internal InfoStoreNotificationCb Notify => ProcessUi_;

        public SavedViewStore()
        {
            m_objectMap = new Dictionary<SavedViewGid, GuiClr.SavedViews.ISavedViewInfo>();
            m_uiObjectMap = new Dictionary<SavedViewGid, GuiClr.SavedViews.ISavedViewInfo>();
        }

        /// <summary>
        /// Indexes registered late are not seeded from existing views; they only see later batches.
        /// </summary>
        public void AddIndex(IIndex index)
        {
            m_indexes.Add(index);
        }
        
        /// <summary>
        /// Returns null for an unknown or removed SavedViewGid.
        /// </summary>
        public GuiClr.SavedViews.ISavedViewInfo Get(SavedViewGid id)
        {
            GuiClr.SavedViews.ISavedViewInfo info = null;
            m_uiObjectMap.TryGetValue(id, out info);
            return info;
        }

        /// <summary>
        /// The map is updated before any index or handler runs, so handlers that read the store see
        /// this batch applied.
        /// </summary>
        private void ProcessUi_
        (
            List<GuiClr.SavedViews.ISavedViewInfo> addedOrUpdated,
            List<GuiClr.SavedViews.ISavedViewInfo> added,
            List<GuiClr.SavedViews.ISavedViewInfo> updated,
            List<SavedViewGid> removed
        )
        {
            foreach (GuiClr.SavedViews.ISavedViewInfo info in addedOrUpdated)
            {
                m_uiObjectMap[info.Id] = info;
            }
            // Removal follows the upserts, so a view listed in both addedOrUpdated and removed is
            // absent afterwards.
            foreach (SavedViewGid id in removed)
            {
                m_uiObjectMap.Remove(id);
            }

            // Every index processes the batch before any index notifies.
            foreach (IIndex index in m_indexes)
            {
                index.Process(addedOrUpdated, removed);
            }
            foreach (IIndex index in m_indexes)
            {
                index.SendUiNotifications();
            }

            // Views in added alone do not trigger their per-view handler; only the updated list
            // does.
            foreach (GuiClr.SavedViews.ISavedViewInfo info in updated)
            {
                SavedViewGid id = info.Id;
                m_delegateMap.Raise(id, info);
            }

            // Each event fires only if its lists are not all empty.
            if (added.Count > 0 || removed.Count > 0) m_addRemoveEvent.Raise(added, removed);
            if (addedOrUpdated.Count > 0 || removed.Count > 0) m_updateRemoveEvent.Raise(addedOrUpdated, removed);
        }

        private unsafe GuiClr.SavedViews.ISavedViewInfo CreateManaged_(NativeLayouts.NativeSavedViewInfo* nativeInfo)
        {
            return new GuiClr.SavedViews.SavedViewInfo(nativeInfo);
        }

        /// <summary>
        /// Per batch the store calls Process on each index, then SendUiNotifications on each.
        /// </summary>
        public interface IIndex
        {
            void Process(IEnumerable<GuiClr.SavedViews.ISavedViewInfo> infos, IEnumerable<SavedViewGid> ids);
            void SendUiNotifications();
        }

        /// <summary>
        /// Buckets saved views by ClusterGid and keeps them in step with ProcessUi_ batches; a view
        /// moves between clusters when its callback result changes.
        /// </summary>
        public class ClusterIndex : IIndex
        {
            public class AddRemove_t
            {
                public List<GuiClr.SavedViews.ISavedViewInfo> added;
                public List<GuiClr.SavedViews.ISavedViewInfo> addedOrUpdated;
                public List<SavedViewGid> removed;

                public AddRemove_t()
                {
                    added = new List<GuiClr.SavedViews.ISavedViewInfo>();
                    addedOrUpdated = new List<GuiClr.SavedViews.ISavedViewInfo>();
                    removed = new List<SavedViewGid>();
                }
            }
            public delegate ClusterGid IndexValueCb(GuiClr.SavedViews.ISavedViewInfo info);
            public delegate void IndexNotificationCb(Dictionary<ClusterGid, AddRemove_t> mappedChanged);

            private IndexValueCb m_indexValueCb;
            /// <summary>
            /// Saved view id to the cluster it was last filed under, used to find it for moves and
            /// removals.
            /// </summary>
            private Dictionary<SavedViewGid, ClusterGid> m_mappedIds;
            /// <summary>
            /// Cluster to its saved views; an emptied cluster is removed, so Get yields an empty
            /// sequence for it.
            /// </summary>
            private Dictionary<ClusterGid, Dictionary<SavedViewGid, GuiClr.SavedViews.ISavedViewInfo>> m_mappedInfos;

            private readonly WeakDelegateMap<ClusterGid, SavedViewInfoListHandler, IEnumerable<GuiClr.SavedViews.ISavedViewInfo>, IEnumerable<SavedViewGid>> m_delegateMap;
            private Dictionary<ClusterGid, AddRemove_t> m_mappedChanged;

            /// <summary>
            /// Example: view V in cluster C1 arrives with C2. C1's pending changes get V under
            /// removed and C1's bucket loses V; C2's pending changes get V under added and
            /// addedOrUpdated. An arrival with its cluster unchanged only adds V to addedOrUpdated.
            /// </summary>
            public virtual void Process(IEnumerable<GuiClr.SavedViews.ISavedViewInfo> updated, IEnumerable<SavedViewGid> removed)
            {
                ClusterGid oldContextId = null;
                foreach (GuiClr.SavedViews.ISavedViewInfo info in updated)
                {
                    ClusterGid newContextId = m_indexValueCb(info);
                    SavedViewGid id = info.Id;

                    oldContextId = null;
                    if (m_mappedIds.TryGetValue(id, out oldContextId) && oldContextId != newContextId)
                    {
                        if (!m_mappedChanged.ContainsKey(oldContextId)) m_mappedChanged[oldContextId] = new AddRemove_t();
                        m_mappedChanged[oldContextId].removed.Add(id);

                        Dictionary<SavedViewGid, GuiClr.SavedViews.ISavedViewInfo> oldDict = null;
                        if (m_mappedInfos.TryGetValue(oldContextId, out oldDict))
                        {
                            oldDict.Remove(id);
                            if (oldDict.Count == 0)
                            {
                                m_mappedInfos.Remove(oldContextId);
                            }
                        }
                    }

                    Dictionary<SavedViewGid, GuiClr.SavedViews.ISavedViewInfo> newMap = null;
                    if (!m_mappedInfos.TryGetValue(newContextId, out newMap))
                    {
                        newMap = new Dictionary<SavedViewGid, GuiClr.SavedViews.ISavedViewInfo>();
                        m_mappedInfos[newContextId] = newMap;
                    }

                    AddRemove_t info_t = null;
                    if (!m_mappedChanged.TryGetValue(newContextId, out info_t))
                    {
                        info_t = new AddRemove_t();
                        m_mappedChanged[newContextId] = info_t;
                    }

                    // Tested before the bucket is written, so a view that is already filed here is
                    // not reported as added again.
                    if (!newMap.ContainsKey(id)) info_t.added.Add(info);
                    info_t.addedOrUpdated.Add(info);
                    newMap[id] = info;

                    m_mappedIds[id] = newContextId;
                }

                foreach (SavedViewGid id in removed)
                {
                    ClusterGid contextId = null;
                    // A removal for a view this index never filed produces no notification.
                    if (!m_mappedIds.TryGetValue(id, out contextId))
                    {
                        continue;
                    }

                    if (!m_mappedChanged.ContainsKey(contextId)) m_mappedChanged[contextId] = new AddRemove_t();
                    m_mappedChanged[contextId].removed.Add(id);
                    m_mappedIds.Remove(id);

                    Dictionary<SavedViewGid, GuiClr.SavedViews.ISavedViewInfo> map = null;
                    if (m_mappedInfos.TryGetValue(contextId, out map))
                    {
                        map.Remove(id);
                        if (map.Count == 0)
                        {
                            m_mappedInfos.Remove(contextId);
                        }
                    }
                }

            }

            /// <summary>
            /// Publishes each cluster's added and removed lists, skips clusters with only updates,
            /// then clears all pending changes for the next batch.
            /// </summary>
            public virtual void SendUiNotifications()
            {
                foreach (var change in m_mappedChanged)
                {
                    if (change.Value.added.Count > 0 || change.Value.removed.Count > 0)
                    {
                        m_delegateMap.Raise(change.Key, change.Value.added, change.Value.removed);
                    }
                }

                m_mappedChanged.Clear();
            }

            public WeakDelegateMap<ClusterGid, SavedViewInfoListHandler, IEnumerable<GuiClr.SavedViews.ISavedViewInfo>, IEnumerable<SavedViewGid>> DelegateMap { get { return m_delegateMap; } }

            public ClusterIndex(IndexValueCb indexValueCb)
            {
                m_indexValueCb = indexValueCb;
                m_delegateMap = new WeakDelegateMap<ClusterGid, SavedViewInfoListHandler, IEnumerable<GuiClr.SavedViews.ISavedViewInfo>, IEnumerable<SavedViewGid>>();
                m_mappedIds = new Dictionary<SavedViewGid, ClusterGid>();
                m_mappedInfos = new Dictionary<ClusterGid, Dictionary<SavedViewGid, GuiClr.SavedViews.ISavedViewInfo>>();
                m_mappedChanged = new Dictionary<ClusterGid, AddRemove_t>();
            }
            /// <summary>
            /// Returns the cluster's live Values, or an empty sequence if the cluster has no views.
            /// </summary>
            public IEnumerable<GuiClr.SavedViews.ISavedViewInfo> Get(ClusterGid id)
            {
                Dictionary<SavedViewGid, GuiClr.SavedViews.ISavedViewInfo> map = null;
                if (m_mappedInfos.TryGetValue(id, out map))
                {
                    return map.Values;
                }

                return Enumerable.Empty<GuiClr.SavedViews.ISavedViewInfo>();
            }
        }
    }
}
