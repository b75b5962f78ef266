/*
 * Keeps the UI-side copy of map records, keyed by MapGid, and applies engine change batches
 * through Notify in a fixed order. The UI dictionary is updated first. Each registered index then
 * processes the batch, after which all indexes notify. Per-id handlers fire next for updated maps,
 * and the AddRemove and UpdateRemove list events fire last. ClusterMapIndex is one such index: it
 * groups maps by the ClusterGid a callback computes for each one, serves per-cluster lookups, and
 * raises per-cluster add/remove notifications once per batch.
 */
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.App
{
    internal class MapInfoStore
    {
        private Dictionary<MapGid, MapInfo> m_objectMap;
        private Dictionary<MapGid, MapInfo> m_uiObjectMap;
        /// <summary>
        /// Indexes run in the order AddIndex registered them, once per batch.
        /// </summary>
        private readonly List<IIndex> m_indexes = new List<IIndex>();
        private readonly WeakDelegateMap<MapGid, MapInfoHandler, MapInfo> m_delegateMap =
            new WeakDelegateMap<MapGid, MapInfoHandler, MapInfo>();
        public WeakDelegateMap<MapGid, MapInfoHandler, MapInfo> DelegateMap
        {
            get { return m_delegateMap; }
        }
        public IEnumerable<MapInfo> Items => m_uiObjectMap.Values;
        public WeakEvent<MapInfoListHandler, IEnumerable<MapInfo>, IEnumerable<MapGid>> AddRemove
        {
            get { return m_addRemoveEvent; }
        }
        public WeakEvent<MapInfoListHandler, IEnumerable<MapInfo>, IEnumerable<MapGid>> UpdateRemove
        {
            get { return m_updateRemoveEvent; }
        }
        private readonly WeakEvent<MapInfoListHandler, IEnumerable<MapInfo>, IEnumerable<MapGid>> m_addRemoveEvent =
            new WeakEvent<MapInfoListHandler, IEnumerable<MapInfo>, IEnumerable<MapGid>>();
        private readonly WeakEvent<MapInfoListHandler, IEnumerable<MapInfo>, IEnumerable<MapGid>> m_updateRemoveEvent =
            new WeakEvent<MapInfoListHandler, IEnumerable<MapInfo>, IEnumerable<MapGid>>();

        public MapInfoStore()
        {
            m_objectMap = new Dictionary<MapGid, MapInfo>();
            m_uiObjectMap = new Dictionary<MapGid, MapInfo>();
        }

        /// <summary>
        /// The batch callback the engine reports the store's changes through.
        /// </summary>
        internal InfoStoreNotificationCb Notify => ProcessUi_;

        /// <summary>
        /// An index only sees batches applied after it is registered, so it starts empty even if
        /// the store already holds maps.
        /// </summary>
        public void AddIndex(IIndex index)
        {
            m_indexes.Add(index);
        }

        public MapInfo Get(MapGid id)
        {
            MapInfo p = null;
            m_uiObjectMap.TryGetValue(id, out p);
            return p;
        }

        /// <summary>
        /// Update the UI dictionary, call the observable.
        /// This must only be done from the UI thread.
        /// </summary>
        /// <param name="addedOrUpdated">Added or updated.</param>
        /// <param name="added">Added.</param>
        /// <param name="updated">Updated.</param>
        /// <param name="removed">Removed.</param>
        private void ProcessUi_(List<MapInfo> addedOrUpdated, List<MapInfo> added,
            List<MapInfo> updated, List<MapGid> removed)
        {
            // Removals below run after these writes, so an id present in both addedOrUpdated and
            // removed is left out of the UI dictionary.
            foreach (MapInfo info in addedOrUpdated)
            {
                m_uiObjectMap[info.Id] = info;
            }

            foreach (MapGid id in removed)
            {
                m_uiObjectMap.Remove(id);
            }

            // All indexes finish Process before any SendUiNotifications call, so cross-index
            // queries from handlers see consistent state.
            foreach (IIndex index in m_indexes)
            {
                index.Process(addedOrUpdated, removed);
            }

            foreach (IIndex index in m_indexes)
            {
                index.SendUiNotifications();
            }

            foreach (MapInfo info in updated)
            {
                MapGid id = info.Id;
                m_delegateMap.Raise(id, info);
            }

            /*
             * Raise observable events.
             */
            if (added.Count > 0 || removed.Count > 0)
            {
                m_addRemoveEvent.Raise(added, removed);
            }
            // UpdateRemove covers update-only batches too, which the AddRemove check above skips.
            if (addedOrUpdated.Count > 0 || removed.Count > 0)
            {
                m_updateRemoveEvent.Raise(addedOrUpdated, removed);
            }
        }

        /// <summary>
        /// Wraps a NativeBlockNine pointer in a managed MapInfo; the pointer has to be valid for
        /// the constructor call.
        /// </summary>
        private unsafe MapInfo CreateManaged_(NativeLayouts.NativeBlockNine* nativeInfo)
        {
            return new MapInfo(nativeInfo);
        }

        /// <summary>
        /// Files each map under the ClusterGid that IndexValueCb returns for it, keeps per-cluster
        /// dictionaries for Get, and gathers per-cluster changes in m_mappedChanged until
        /// SendUiNotifications raises and clears them.
        /// </summary>
        public class ClusterMapIndex : IIndex
        {
            private IndexValueCb m_indexValueCb;
            /// <summary>
            /// The cluster each map was last filed under; Process uses it to find the old cluster
            /// when a map moves or is removed.
            /// </summary>
            private Dictionary<MapGid, ClusterGid> m_mappedIds;
            /// <summary>
            /// A cluster's entry is dropped once its last map leaves, so Get then falls back to an
            /// empty sequence.
            /// </summary>
            private Dictionary<ClusterGid, Dictionary<MapGid, MapInfo>> m_mappedInfos;
            private readonly WeakDelegateMap<ClusterGid, MapInfoListHandler,
                IEnumerable<MapInfo>, IEnumerable<MapGid>> m_delegateMap;
            /// <summary>
            /// Pending changes since the last SendUiNotifications, keyed by the cluster they
            /// affect.
            /// </summary>
            private Dictionary<ClusterGid, AddRemove_t> m_mappedChanged;

            public virtual void Process(IEnumerable<MapInfo> updated, IEnumerable<MapGid> removed)
            {
                ClusterGid collateValue = null;
                MapGid id;
                ClusterGid value;
                MapInfo info;
                AddRemove_t mapped;
                Dictionary<MapGid, MapInfo> infoMap;
                Dictionary<MapGid, MapInfo> infoMap2 = null;
                mapped = null;
                value = null;
                infoMap = null;
                infoMap2 = null;
                foreach (MapInfo updatedInfo in updated)
                {
                    info = updatedInfo;
                    // The callback runs again for every update, so a map's cluster can change from
                    // one batch to the next.
                    value = m_indexValueCb(info);
                    id = info.Id;
                    collateValue = null;
                    // When a map moves to another cluster, the old cluster sees a removal and the
                    // new cluster sees an addition. The comparison goes through Gid, so
                    // ClusterGid values are compared as Gid.
                    if (m_mappedIds.TryGetValue(id, out collateValue) && (Gid)collateValue != (Gid)value)
                    {
                        // Example: M1 was filed under C1 and the callback now returns C2. C1's
                        // pending removed list gets M1 and its dictionary drops M1, dropping C1
                        // entirely if it becomes empty; the steps below then file M1 under C2,
                        // where it counts as added.
                        if (!m_mappedChanged.ContainsKey(collateValue))
                        {
                             m_mappedChanged[collateValue] = new AddRemove_t();
                        }
                        m_mappedChanged[collateValue].removed.Add(id);

                        infoMap2 = null;
                        if (m_mappedInfos.TryGetValue(collateValue, out infoMap2))
                        {
                            infoMap2.Remove(id);
                            if (infoMap2.Count == 0)
                            {
                                m_mappedInfos.Remove(collateValue);
                            }
                        }
                    }

                    infoMap = null;
                    // The cluster dictionary and pending entry are created on demand, so even a
                    // pure update leaves a pending entry holding the info only in addedOrUpdated.
                    if (!m_mappedInfos.TryGetValue(value, out infoMap))
                    {
                        infoMap = new Dictionary<MapGid, MapInfo>();
                        m_mappedInfos[value] = infoMap;
                    }

                    mapped = null;
                    if (!m_mappedChanged.TryGetValue(value, out mapped))
                    {
                        mapped = new AddRemove_t();
                        m_mappedChanged[value] = mapped;
                    }

                    // A map counts as added only if this cluster did not already hold it, which is
                    // the case for new maps and for maps that just moved here.
                    if (!infoMap.ContainsKey(id))
                    {
                        mapped.added.Add(info);
                    }
                    mapped.addedOrUpdated.Add(info);
                    infoMap[id] = info;

                    m_mappedIds[id] = value;
                }

                // Removals run after updates, so an id in both lists ends up removed from its
                // current cluster; ids that were never indexed are ignored.
                foreach (MapGid removedId in removed)
                {
                    id = removedId;
                    collateValue = null;
                    if (m_mappedIds.TryGetValue(id, out collateValue))
                    {
                        if (!m_mappedChanged.ContainsKey(collateValue))
                        {
                            m_mappedChanged[collateValue] = new AddRemove_t();
                        }
                        m_mappedChanged[collateValue].removed.Add(id);

                        m_mappedIds.Remove(id);

                        infoMap2 = null;
                        if (m_mappedInfos.TryGetValue(collateValue, out infoMap2))
                        {
                            infoMap2.Remove(id);
                            if (infoMap2.Count == 0)
                            {
                                m_mappedInfos.Remove(collateValue);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Raises a cluster's handlers only when it gained or lost maps, passing the added list
            /// rather than addedOrUpdated; update-only entries are discarded by Clear without any
            /// notification.
            /// </summary>
            public virtual void SendUiNotifications()
            {
                foreach (var kv in m_mappedChanged)
                {
                    if (kv.Value.added.Count > 0 || kv.Value.removed.Count > 0)
                    {
                        m_delegateMap.Raise(kv.Key, kv.Value.added, kv.Value.removed);
                    }
                }
                m_mappedChanged.Clear();
            }

            public WeakDelegateMap<ClusterGid, MapInfoListHandler, IEnumerable<MapInfo>,
                IEnumerable<MapGid>> DelegateMap => m_delegateMap;

            public ClusterMapIndex(IndexValueCb indexValueCb)
            {
                m_indexValueCb = indexValueCb;
                m_delegateMap = new WeakDelegateMap<ClusterGid, MapInfoListHandler,
                    IEnumerable<MapInfo>, IEnumerable<MapGid>>();
                m_mappedIds = new Dictionary<MapGid, ClusterGid>();
                m_mappedInfos = new Dictionary<ClusterGid, Dictionary<MapGid, MapInfo>>();
                m_mappedChanged = new Dictionary<ClusterGid, AddRemove_t>();
            }

            /// <summary>
            /// Returns the live values of the cluster's dictionary, which later batches change in
            /// place.
            /// </summary>
            public IEnumerable<MapInfo> Get(ClusterGid id)
            {
                Dictionary<MapGid, MapInfo> map = null;
                if (m_mappedInfos.TryGetValue(id, out map))
                {
                    return map.Values;
                }
                return Enumerable.Empty<MapInfo>();
            }

            public delegate void IndexNotificationCb(Dictionary<ClusterGid, AddRemove_t> mappedChanged);

            /// <summary>
            /// Maps a MapInfo to the cluster it belongs under; it is called once for each updated
            /// map in every batch.
            /// </summary>
            public delegate ClusterGid IndexValueCb(MapInfo info);

            /// <summary>
            /// Per-cluster pending change lists; all three start empty so Process can append
            /// without null checks.
            /// </summary>
            public class AddRemove_t
            {
                public List<MapInfo> added;
                public List<MapInfo> addedOrUpdated;
                public List<MapGid> removed;

                public AddRemove_t()
                {
                    added = new List<MapInfo>();
                    addedOrUpdated = new List<MapInfo>();
                    removed = new List<MapGid>();
                }
            }
        }

        /// <summary>
        /// Process receives each batch's addedOrUpdated and removed lists; SendUiNotifications
        /// follows only after every registered index has processed the batch.
        /// </summary>
        public interface IIndex
        {
            void Process(IEnumerable<MapInfo> infos, IEnumerable<MapGid> ids);
            void SendUiNotifications();
        }

        public delegate void InfoStoreNotificationCb(List<MapInfo> addedOrUpdated, List<MapInfo> added,
            List<MapInfo> updated, List<MapGid> removed);
    }
}
