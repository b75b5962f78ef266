/*
 * Keeps the GUI-side copy of entity infos keyed by DeviceGid and fans each change batch out to
 * listeners. The engine pushes batches through Notify into ProcessUi_, which updates
 * m_uiObjectMap, then lets every registered IIndex regroup the changes and raise its own per-group
 * handlers, then raises per-entity handlers and the two batch-wide events. DeviceIndex and
 * DataStoreIndex bucket entities by a key computed from each info, DeviceGid or DataStoreGid
 * respectively. Each index accumulates pending changes in Process and only publishes them in
 * SendUiNotifications, so the store must call the two in that order for every batch.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Windows.Threading;

namespace GuiClr.App
{
    class EntityStore
    {
        private Dictionary<DeviceGid, IEntityInfo> m_objectMap;

        /// <summary>
        /// Per-entity handlers keyed by DeviceGid; ProcessUi_ raises the one for an id only when
        /// that entity appears in the batch's updated list, never for added-only or removed
        /// entities.
        /// </summary>
        public WeakDelegateMap<DeviceGid, EntityInfoHandler, IEntityInfo> DelegateMap { get { return m_delegateMap; } }
        private readonly WeakDelegateMap<DeviceGid, EntityInfoHandler, IEntityInfo> m_delegateMap = new WeakDelegateMap<DeviceGid, EntityInfoHandler, IEntityInfo>();

        /// <summary>
        /// Exposes the live Values of m_uiObjectMap, so enumerating it after a batch reflects that
        /// batch, and enumerating it while ProcessUi_ runs on the same collection would see it
        /// change.
        /// </summary>
        public IEnumerable<IEntityInfo> Items { get { return m_uiObjectMap.Values; } }

        /// <summary>
        /// Raised at most once per batch with the added and removed lists, and skipped when both
        /// are empty.
        /// </summary>
        public WeakEvent<EntityInfoListHandler, IEnumerable<IEntityInfo>, IEnumerable<DeviceGid>> AddRemove
        {
            get { return m_addRemoveEvent; }
        }
        /// <summary>
        /// Raised at most once per batch with addedOrUpdated and removed, and skipped when both are
        /// empty, so a batch of pure updates still fires it.
        /// </summary>
        public WeakEvent<EntityInfoListHandler, IEnumerable<IEntityInfo>, IEnumerable<DeviceGid>> UpdateRemove
        {
            get { return m_updateRemoveEvent; }
        }

        /// <summary>
        /// Indexes are driven in the order AddIndex registered them.
        /// </summary>
        private readonly List<IIndex> m_indexes = new List<IIndex>();
        private readonly WeakEvent<EntityInfoListHandler, IEnumerable<IEntityInfo>, IEnumerable<DeviceGid>> m_addRemoveEvent = new WeakEvent<EntityInfoListHandler, IEnumerable<IEntityInfo>, IEnumerable<DeviceGid>>();
        private readonly WeakEvent<EntityInfoListHandler, IEnumerable<IEntityInfo>, IEnumerable<DeviceGid>> m_updateRemoveEvent = new WeakEvent<EntityInfoListHandler, IEnumerable<IEntityInfo>, IEnumerable<DeviceGid>>();

        /// <summary>
        /// The state Get and Items read; in the shown code only ProcessUi_ writes it.
        /// </summary>
        private Dictionary<DeviceGid, IEntityInfo> m_uiObjectMap;

        /// <summary>
        /// addedOrUpdated is what gets written into the map and passed to every index; added and
        /// updated only choose which notifications fire; removed carries ids alone because the
        /// entities are gone.
        /// </summary>
        public delegate void InfoStoreNotificationCb
        (
            List<IEntityInfo> addedOrUpdated,
            List<IEntityInfo> added,
            List<IEntityInfo> updated,
            List<DeviceGid> removed
        );

        /// <summary>
        /// The batch callback the engine reports the store's changes through.
        /// </summary>
        internal InfoStoreNotificationCb Notify => ProcessUi_;
        public EntityStore()
        {
            m_objectMap = new Dictionary<DeviceGid, IEntityInfo>();
            m_uiObjectMap = new Dictionary<DeviceGid, IEntityInfo>();
        }

        /// <summary>
        /// An index added after batches have already been processed starts empty: nothing here
        /// replays m_uiObjectMap into it, so it only learns about entities that change in later
        /// batches.
        /// </summary>
        public void AddIndex(IIndex index)
        {
            m_indexes.Add(index);
        }

        /// <summary>
        /// Returns null, not an exception, when the id has never been added or has been removed.
        /// </summary>
        public IEntityInfo Get(DeviceGid id)
        {
            IEntityInfo info = null;
            m_uiObjectMap.TryGetValue(id, out info);
            return info;
        }

        /// <summary>
        /// The order of steps matters: the map is updated first so handlers that call Get or Items
        /// see the new state, and every index processes the batch before any index notifies, so a
        /// handler on one index can query another and find it current.
        /// </summary>
        private void ProcessUi_
        (
            List<IEntityInfo> addedOrUpdated,
            List<IEntityInfo> added,
            List<IEntityInfo> updated,
            List<DeviceGid> removed
        )
        {
            foreach (IEntityInfo info in addedOrUpdated)
            {
                // The indexer overwrites, so if the same id occurs twice in one batch the later
                // info wins.
                m_uiObjectMap[info.Id] = info;
            }
            // Removals run after the upserts, so an id present in both addedOrUpdated and removed
            // ends up absent; removing an unknown id is a no-op.
            foreach (DeviceGid id in removed)
            {
                m_uiObjectMap.Remove(id);
            }

            foreach (IIndex index in m_indexes)
            {
                index.Process(addedOrUpdated, removed);
            }
            // SendUiNotifications also clears each index's pending changes, so skipping this loop
            // would carry them into the next batch.
            foreach (IIndex index in m_indexes)
            {
                index.SendUiNotifications();
            }

            foreach (IEntityInfo info in updated)
            {
                DeviceGid id = info.Id;
                m_delegateMap.Raise(id, info);
            }

            // Example: a batch with added=[] and removed=[] but addedOrUpdated=[e] raises only
            // UpdateRemove.
            if (added.Count > 0 || removed.Count > 0) m_addRemoveEvent.Raise(added, removed);
            if (addedOrUpdated.Count > 0 || removed.Count > 0) m_updateRemoveEvent.Raise(addedOrUpdated, removed);
        }

        private unsafe IEntityInfo CreateManaged_(NativeLayouts.OpaqueBlock16_111* nativeInfo)
        {
            return EntityInfo.Create(nativeInfo);
        }

        /// <summary>
        /// The store calls Process once per batch for each index, then SendUiNotifications once for
        /// each index; an index is expected to hold its changes between the two.
        /// </summary>
        public interface IIndex
        {
            void Process(IEnumerable<IEntityInfo> infos, IEnumerable<DeviceGid> ids);
            void SendUiNotifications();
        }

        /// <summary>
        /// Groups entities into buckets keyed by the DeviceGid that m_indexValueCb returns for each
        /// info, and raises handlers per bucket when its membership changes.
        /// </summary>
        public class DeviceIndex : IIndex
        {
            /// <summary>
            /// The pending changes for one bucket within a batch; SendUiNotifications publishes
            /// added and removed, while addedOrUpdated is collected but not passed to the handlers.
            /// </summary>
            public class AddRemove_t
            {
                public List<IEntityInfo> added;
                public List<IEntityInfo> addedOrUpdated;
                public List<DeviceGid> removed;

                public AddRemove_t()
                {
                    added = new List<IEntityInfo>();
                    addedOrUpdated = new List<IEntityInfo>();
                    removed = new List<DeviceGid>();
                }
            }
            public delegate DeviceGid IndexValueCb(IEntityInfo info);
            public delegate void IndexNotificationCb(Dictionary<DeviceGid, AddRemove_t> mappedChanged);

            private IndexValueCb m_indexValueCb;
            /// <summary>
            /// Entity id to the bucket key it was last filed under; used to find the old bucket
            /// when the key changes or the entity is removed.
            /// </summary>
            private Dictionary<DeviceGid, DeviceGid> m_mappedIds;
            /// <summary>
            /// Bucket key to that bucket's entities; a bucket is dropped once it becomes empty, so
            /// Get yields an empty sequence for it.
            /// </summary>
            private Dictionary<DeviceGid, Dictionary<DeviceGid, IEntityInfo>> m_mappedInfos;

            private readonly WeakDelegateMap<DeviceGid, EntityInfoListHandler, IEnumerable<IEntityInfo>, IEnumerable<DeviceGid>> m_delegateMap;
            /// <summary>
            /// Filled by Process and emptied by SendUiNotifications; empty between batches.
            /// </summary>
            private Dictionary<DeviceGid, AddRemove_t> m_mappedChanged;

            /// <summary>
            /// Example: entity X sits in bucket A and arrives with a key of B. X is recorded as
            /// removed for A and dropped from A's bucket, which is deleted if now empty; B's bucket
            /// is created if needed and X is recorded as added, because B did not hold it.
            /// SendUiNotifications then raises A with ([], [X]) and B with ([X], []).
            /// </summary>
            public virtual void Process(IEnumerable<IEntityInfo> updated, IEnumerable<DeviceGid> removed)
            {
                DeviceGid oldContextId = null;
                foreach (IEntityInfo info in updated)
                {
                    DeviceGid newContextId = m_indexValueCb(info);
                    DeviceGid id = info.Id;

                    oldContextId = null;
                    // Only a key change counts as a move; when the key is unchanged the entity
                    // stays in its bucket and is recorded below as an update only.
                    if (m_mappedIds.TryGetValue(id, out oldContextId) && oldContextId != newContextId)
                    {
                        if (!m_mappedChanged.ContainsKey(oldContextId)) m_mappedChanged[oldContextId] = new AddRemove_t();
                        m_mappedChanged[oldContextId].removed.Add(id);

                        Dictionary<DeviceGid, IEntityInfo> oldDict = null;
                        if (m_mappedInfos.TryGetValue(oldContextId, out oldDict))
                        {
                            oldDict.Remove(id);
                            if (oldDict.Count == 0)
                            {
                                m_mappedInfos.Remove(oldContextId);
                            }
                        }
                    }

                    Dictionary<DeviceGid, IEntityInfo> newMap = null;
                    if (!m_mappedInfos.TryGetValue(newContextId, out newMap))
                    {
                        newMap = new Dictionary<DeviceGid, IEntityInfo>();
                        m_mappedInfos[newContextId] = newMap;
                    }

                    AddRemove_t info_t = null;
                    if (!m_mappedChanged.TryGetValue(newContextId, out info_t))
                    {
                        info_t = new AddRemove_t();
                        m_mappedChanged[newContextId] = info_t;
                    }

                    // Checked before the assignment below, so only entities new to this bucket are
                    // reported as added.
                    if (!newMap.ContainsKey(id)) info_t.added.Add(info);
                    info_t.addedOrUpdated.Add(info);
                    newMap[id] = info;

                    m_mappedIds[id] = newContextId;
                }

                // Runs after the update loop, so an id that is both updated and removed in one
                // batch ends up out of every bucket with a removal recorded.
                foreach (DeviceGid id in removed)
                {
                    DeviceGid contextId = null;
                    // Ids this index never filed, such as removals it never saw added, are skipped
                    // without a notification.
                    if (!m_mappedIds.TryGetValue(id, out contextId))
                    {
                        continue;
                    }

                    if (!m_mappedChanged.ContainsKey(contextId)) m_mappedChanged[contextId] = new AddRemove_t();
                    m_mappedChanged[contextId].removed.Add(id);
                    m_mappedIds.Remove(id);

                    Dictionary<DeviceGid, IEntityInfo> map = null;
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
            /// A bucket whose changes are only updates raises nothing here; the store-level events
            /// are what carry those.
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

            public WeakDelegateMap<DeviceGid, EntityInfoListHandler, IEnumerable<IEntityInfo>, IEnumerable<DeviceGid>> DelegateMap { get { return m_delegateMap; } }

            public DeviceIndex(IndexValueCb indexValueCb)
            {
                m_indexValueCb = indexValueCb;
                m_delegateMap = new WeakDelegateMap<DeviceGid, EntityInfoListHandler, IEnumerable<IEntityInfo>, IEnumerable<DeviceGid>>();
                m_mappedIds = new Dictionary<DeviceGid, DeviceGid>();
                m_mappedInfos = new Dictionary<DeviceGid, Dictionary<DeviceGid, IEntityInfo>>();
                m_mappedChanged = new Dictionary<DeviceGid, AddRemove_t>();
            }
            /// <summary>
            /// Returns the live Values of the bucket, so the result changes as later batches are
            /// processed.
            /// </summary>
            public IEnumerable<IEntityInfo> Get(DeviceGid id)
            {
                Dictionary<DeviceGid, IEntityInfo> map = null;
                if (m_mappedInfos.TryGetValue(id, out map))
                {
                    return map.Values;
                }

                return Enumerable.Empty<IEntityInfo>();
            }
        }

        /// <summary>
        /// Applies the same bucketing and notification logic as DeviceIndex, but keys buckets by
        /// the DataStoreGid that m_indexValueCb returns, while the entities inside stay keyed by
        /// DeviceGid.
        /// </summary>
        public class DataStoreIndex : IIndex
        {
            public class AddRemove_t
            {
                public List<IEntityInfo> added;
                public List<IEntityInfo> addedOrUpdated;
                public List<DeviceGid> removed;

                public AddRemove_t()
                {
                    added = new List<IEntityInfo>();
                    addedOrUpdated = new List<IEntityInfo>();
                    removed = new List<DeviceGid>();
                }
            }
            public delegate DataStoreGid IndexValueCb(IEntityInfo info);
            public delegate void IndexNotificationCb(Dictionary<DataStoreGid, AddRemove_t> mappedChanged);

            private IndexValueCb m_indexValueCb;
            /// <summary>
            /// Entity id to the DataStoreGid bucket it was last filed under.
            /// </summary>
            private Dictionary<DeviceGid, DataStoreGid> m_mappedIds;
            private Dictionary<DataStoreGid, Dictionary<DeviceGid, IEntityInfo>> m_mappedInfos;

            private readonly WeakDelegateMap<DataStoreGid, EntityInfoListHandler, IEnumerable<IEntityInfo>, IEnumerable<DeviceGid>> m_delegateMap;
            private Dictionary<DataStoreGid, AddRemove_t> m_mappedChanged;

            /// <summary>
            /// Same two passes as DeviceIndex.Process: upserts move or add entities between
            /// DataStoreGid buckets, then removals drop them, and all changes wait in
            /// m_mappedChanged until SendUiNotifications.
            /// </summary>
            public virtual void Process(IEnumerable<IEntityInfo> updated, IEnumerable<DeviceGid> removed)
            {
                DataStoreGid oldContextId = null;
                foreach (IEntityInfo info in updated)
                {
                    DataStoreGid newContextId = m_indexValueCb(info);
                    DeviceGid id = info.Id;

                    oldContextId = null;
                    if (m_mappedIds.TryGetValue(id, out oldContextId) && oldContextId != newContextId)
                    {
                        if (!m_mappedChanged.ContainsKey(oldContextId)) m_mappedChanged[oldContextId] = new AddRemove_t();
                        m_mappedChanged[oldContextId].removed.Add(id);

                        Dictionary<DeviceGid, IEntityInfo> oldDict = null;
                        if (m_mappedInfos.TryGetValue(oldContextId, out oldDict))
                        {
                            oldDict.Remove(id);
                            if (oldDict.Count == 0)
                            {
                                m_mappedInfos.Remove(oldContextId);
                            }
                        }
                    }

                    Dictionary<DeviceGid, IEntityInfo> newMap = null;
                    if (!m_mappedInfos.TryGetValue(newContextId, out newMap))
                    {
                        newMap = new Dictionary<DeviceGid, IEntityInfo>();
                        m_mappedInfos[newContextId] = newMap;
                    }

                    AddRemove_t info_t = null;
                    if (!m_mappedChanged.TryGetValue(newContextId, out info_t))
                    {
                        info_t = new AddRemove_t();
                        m_mappedChanged[newContextId] = info_t;
                    }

                    // An entity that is already in the bucket counts as updated, not added, so it
                    // is not passed to this bucket's handlers.
                    if (!newMap.ContainsKey(id)) info_t.added.Add(info);
                    info_t.addedOrUpdated.Add(info);
                    newMap[id] = info;

                    m_mappedIds[id] = newContextId;
                }

                foreach (DeviceGid id in removed)
                {
                    DataStoreGid contextId = null;
                    if (!m_mappedIds.TryGetValue(id, out contextId))
                    {
                        continue;
                    }

                    if (!m_mappedChanged.ContainsKey(contextId)) m_mappedChanged[contextId] = new AddRemove_t();
                    m_mappedChanged[contextId].removed.Add(id);
                    m_mappedIds.Remove(id);

                    Dictionary<DeviceGid, IEntityInfo> map = null;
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
            /// Only buckets with additions or removals raise their handlers; the pending changes
            /// are cleared either way.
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

            public WeakDelegateMap<DataStoreGid, EntityInfoListHandler, IEnumerable<IEntityInfo>, IEnumerable<DeviceGid>> DelegateMap { get { return m_delegateMap; } }

            public DataStoreIndex(IndexValueCb indexValueCb)
            {
                m_indexValueCb = indexValueCb;
                m_delegateMap = new WeakDelegateMap<DataStoreGid, EntityInfoListHandler, IEnumerable<IEntityInfo>, IEnumerable<DeviceGid>>();
                m_mappedIds = new Dictionary<DeviceGid, DataStoreGid>();
                m_mappedInfos = new Dictionary<DataStoreGid, Dictionary<DeviceGid, IEntityInfo>>();
                m_mappedChanged = new Dictionary<DataStoreGid, AddRemove_t>();
            }
            /// <summary>
            /// Returns an empty sequence for a DataStoreGid that has no entities.
            /// </summary>
            public IEnumerable<IEntityInfo> Get(DataStoreGid id)
            {
                Dictionary<DeviceGid, IEntityInfo> map = null;
                if (m_mappedInfos.TryGetValue(id, out map))
                {
                    return map.Values;
                }

                return Enumerable.Empty<IEntityInfo>();
            }
        }
    }
}
