/*
 * Keeps a UI-side map of CloudInfo objects keyed by ServerGid and fans each batch of changes out
 * to listeners. ProcessUi_ takes one batch split into added-or-updated, added, updated and removed
 * lists, and applies it to the map. It then lets every registered index regroup the items and fire
 * its own per-group notifications, and finally raises per-item and list-wide weak events.
 * CloudInfoClusterIndex groups items by a ClusterGid that a caller-supplied callback computes, and
 * reports which items joined or left each cluster. An index learns about items only from the
 * batches it processes, so it must be registered through AddIndex before the batches it should
 * see.
 */
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.App
{
    class CloudInfoStore
    {
        private readonly List<IIndex> m_indexes = new List<IIndex>();
        /// <summary>
        /// Per-item subscriptions keyed by server id, raised only for items in a batch's updated
        /// list.
        /// </summary>
        private readonly WeakDelegateMap<ServerGid, CloudInfoHandler, CloudInfo> m_delegateMap = new WeakDelegateMap<ServerGid, CloudInfoHandler, CloudInfo>();
        private readonly WeakEvent<CloudInfoListHandler, IEnumerable<CloudInfo>, IEnumerable<ServerGid>> m_addRemoveEvent = new WeakEvent<CloudInfoListHandler, IEnumerable<CloudInfo>, IEnumerable<ServerGid>>();
        private readonly WeakEvent<CloudInfoListHandler, IEnumerable<CloudInfo>, IEnumerable<ServerGid>> m_updateRemoveEvent = new WeakEvent<CloudInfoListHandler, IEnumerable<CloudInfo>, IEnumerable<ServerGid>>();

        private Dictionary<ServerGid, CloudInfo> m_objectMap;
        /// <summary>
        /// Backs Get and Items, and is written only inside ProcessUi_.
        /// </summary>
        private Dictionary<ServerGid, CloudInfo> m_uiObjectMap;

        public WeakDelegateMap<ServerGid, CloudInfoHandler, CloudInfo> DelegateMap { get { return m_delegateMap; } }

        public CloudInfoStore()
        {
            m_objectMap = new Dictionary<ServerGid, CloudInfo>();
            m_uiObjectMap = new Dictionary<ServerGid, CloudInfo>();
        }

        public void AddIndex(IIndex index)
        {
            m_indexes.Add(index);
        }

        /// <summary>
        /// Returns null for an id that was never added or was removed in an earlier batch.
        /// </summary>
        public CloudInfo Get(ServerGid id)
        {
            CloudInfo info = null;
            m_uiObjectMap.TryGetValue(id, out info);
            return info;
        }

        /// <summary>
        /// A live view of the dictionary's values, so it reflects later batches, and an enumeration
        /// that is still open when the next batch is applied fails.
        /// </summary>
        public IEnumerable<CloudInfo> Items { get { return m_uiObjectMap.Values; } }
        public WeakEvent<CloudInfoListHandler, IEnumerable<CloudInfo>, IEnumerable<ServerGid>> AddRemove { get { return m_addRemoveEvent; } }
        public WeakEvent<CloudInfoListHandler, IEnumerable<CloudInfo>, IEnumerable<ServerGid>> UpdateRemove { get { return m_updateRemoveEvent; } }

        /// <summary>
        /// The UI map is written before any index or event runs, so every handler raised below
        /// already sees the new state through Get and Items.
        /// </summary>
        private void ProcessUi_(
            List<CloudInfo> addedOrUpdated,
            List<CloudInfo> added,
            List<CloudInfo> updated,
            List<ServerGid> removed
            )
        {
            CloudInfo info;

            foreach (var info_ in addedOrUpdated)
            {
                info = info_;
                m_uiObjectMap[info.Id] = info;
            }

            // Removals run after the writes, so an id that appears both in addedOrUpdated and in
            // removed ends up absent from the map.
            foreach (var id in removed)
            {
                m_uiObjectMap.Remove(id);
            }

            foreach (var index in m_indexes)
            {
                index.Process(addedOrUpdated, removed);
            }

            // This is a separate loop so that all indexes have processed the batch before any
            // index's listeners run.
            foreach (var index in m_indexes)
            {
                index.SendUiNotifications();
            }

            // Only the updated list reaches per-item subscribers, so an item that is only in added
            // raises nothing here.
            foreach (var info_ in updated)
            {
                info = info_;
                var id = info.Id;
                m_delegateMap.Raise(id, info);
            }

            // A batch of pure updates skips this event; for example, empty added and removed lists
            // with one updated item raise only UpdateRemove.
            if (added.Count > 0 || removed.Count > 0)
            {
                m_addRemoveEvent.Raise(added, removed);
            }

            // New items also arrive here through addedOrUpdated, and an entirely empty batch
            // raises neither event.
            if (addedOrUpdated.Count > 0 || removed.Count > 0)
            {
                m_updateRemoveEvent.Raise(addedOrUpdated, removed);
            }
        }

        private unsafe CloudInfo CreateManaged_(NativeLayouts.OpaqueBlock16_093* nativeInfo)
        {
            return new CloudInfo(nativeInfo);
        }

        public class CloudInfoClusterIndex : IIndex
        {
            private IndexValueCb m_indexValueCb;
            /// <summary>
            /// Reverse lookup from item to its current cluster, so that a removal, which carries
            /// only an id, can find the group to drop it from.
            /// </summary>
            private Dictionary<ServerGid, ClusterGid> m_mappedIds;
            /// <summary>
            /// Inner maps are deleted once empty, so a cluster key exists here only while it has
            /// members.
            /// </summary>
            private Dictionary<ClusterGid, Dictionary<ServerGid, CloudInfo>> m_mappedInfos;
            private readonly WeakDelegateMap<ClusterGid, CloudInfoListHandler, IEnumerable<CloudInfo>, IEnumerable<ServerGid>> m_delegateMap;
            /// <summary>
            /// Pending per-cluster changes; Process adds to them and SendUiNotifications drains
            /// them.
            /// </summary>
            private Dictionary<ClusterGid, AddRemove_t> m_mappedChanged;

            public WeakDelegateMap<ClusterGid, CloudInfoListHandler, IEnumerable<CloudInfo>, IEnumerable<ServerGid >> DelegateMap { get { return m_delegateMap; }  }
            public CloudInfoClusterIndex(IndexValueCb indexValueCb)
            {
                m_indexValueCb = indexValueCb;
                m_delegateMap = new WeakDelegateMap<ClusterGid, CloudInfoListHandler, IEnumerable<CloudInfo>  , IEnumerable < ServerGid >> ();
                m_mappedIds = new Dictionary<ServerGid, ClusterGid>();
                m_mappedInfos = new Dictionary<ClusterGid, Dictionary<ServerGid, CloudInfo>>();
                m_mappedChanged = new Dictionary<ClusterGid, AddRemove_t>();
            }

            /// <summary>
            /// Returns the cluster map's live values, or an empty sequence when the cluster has no
            /// members.
            /// </summary>
            public IEnumerable<CloudInfo> Get(ClusterGid id)
            {
                Dictionary<ServerGid, CloudInfo> map = null;

                if (m_mappedInfos.TryGetValue(id, out map))
                {
                    return map.Values;
                }

                return Enumerable.Empty<CloudInfo>();
            }

            public class AddRemove_t
            {
                public List<CloudInfo> added;
                public List<CloudInfo> addedOrUpdated;
                public List<ServerGid> removed;

                public AddRemove_t()
                {
                    added = new List<CloudInfo>();
                    addedOrUpdated = new List<CloudInfo>();
                    removed = new List<ServerGid>();
                }
            }

            public delegate void IndexNotificationCb(Dictionary<ClusterGid, AddRemove_t> mappedChanged);
            public delegate ClusterGid IndexValueCb(CloudInfo info);

            /// <summary>
            /// For each item, the callback gives its new cluster. If the item was mapped to a
            /// different cluster, it is recorded as removed there. It is recorded as added in the
            /// new cluster only if that cluster's map lacks it, and it is always recorded as
            /// addedOrUpdated. For example, S moving from A to B gives A removed [S] and B added
            /// [S].
            /// </summary>
            public virtual void Process(IEnumerable<CloudInfo> updated, IEnumerable<ServerGid> removed)
            {
                ClusterGid g;
                ClusterGid newIdx;
                CloudInfo info;
                AddRemove_t change;
                Dictionary<ServerGid, CloudInfo> mappedForCluster;
                Dictionary<ServerGid, CloudInfo> mappedForClusterTmp;

                foreach (var info_ in updated)
                {
                    info = info_;
                    newIdx = m_indexValueCb(info);
                    var id = info.Id;
                    g = null;
                    if (m_mappedIds.TryGetValue(id, out g))
                    {
                        if (g != newIdx)
                        {
                            if (!m_mappedChanged.ContainsKey(g))
                            {
                                m_mappedChanged[g] = new AddRemove_t();
                            }

                            m_mappedChanged[g].removed.Add(id);

                            mappedForClusterTmp = null;
                            if (m_mappedInfos.TryGetValue(g, out mappedForClusterTmp))
                            {
                                mappedForClusterTmp.Remove(id);
                                if (mappedForClusterTmp.Count == 0)
                                {
                                    m_mappedInfos.Remove(g);
                                }
                            }
                        }
                    }

                    mappedForCluster = null;
                    if (!m_mappedInfos.TryGetValue(newIdx, out mappedForCluster))
                    {
                        mappedForCluster = new Dictionary<ServerGid, CloudInfo>();
                        m_mappedInfos[newIdx] = mappedForCluster;
                    }
                    change = null;
                    if (!m_mappedChanged.TryGetValue(newIdx, out change))
                    {
                        change = new AddRemove_t();
                        m_mappedChanged[newIdx] = change;
                    }

                    // An item that stays in its cluster, or an id repeated within one batch, is
                    // already present here and so counts only as an update.
                    if (!mappedForCluster.ContainsKey(id))
                    {
                        change.added.Add(info);
                    }

                    change.addedOrUpdated.Add(info);

                    mappedForCluster[id] = info;
                    m_mappedIds[id] = newIdx;
                }
                // Ids this index never mapped are skipped and record no change.
                foreach (var id in removed)
                {
                    g = null;
                    if (!m_mappedIds.TryGetValue(id, out g))
                    {
                        continue;
                    }

                    if (!m_mappedChanged.ContainsKey(g))
                    {
                        m_mappedChanged[g] = new AddRemove_t();
                    }

                    m_mappedChanged[g].removed.Add(id);
                    m_mappedIds.Remove(id);

                    mappedForClusterTmp = null;
                    if (m_mappedInfos.TryGetValue(g, out mappedForClusterTmp))
                    {
                        mappedForClusterTmp.Remove(id);
                        if (mappedForClusterTmp.Count == 0)
                        {
                            m_mappedInfos.Remove(g);
                        }
                    }
                }
            }

            /// <summary>
            /// Raises only for membership changes, so a cluster whose entries are all updates stays
            /// silent; clearing afterwards reports each change once.
            /// </summary>
            public virtual void SendUiNotifications()
            {
                foreach (var kvp in m_mappedChanged)
                {
                    if (kvp.Value.added.Count > 0 || kvp.Value.removed.Count > 0)
                    {
                        m_delegateMap.Raise(kvp.Key, kvp.Value.added, kvp.Value.removed);
                    }
                }

                m_mappedChanged.Clear();
            }
        }

        /// <summary>
        /// Its parameter order matches ProcessUi_, so that method can be bound as this callback.
        /// </summary>
        public delegate void InfoStoreNotificationCb(List<CloudInfo> addedOrUpdated, List<CloudInfo> added, List<CloudInfo> updated, List<ServerGid> removed);

        /// <summary>
        /// A store calls Process for a batch and then SendUiNotifications, which reports what
        /// Process collected.
        /// </summary>
        public interface IIndex
        {
            void Process(IEnumerable<CloudInfo> infos, IEnumerable<ServerGid> ids);
            void SendUiNotifications();
        }
    }
}
