/*
 * Keeps the current set of root-info records keyed by device id, applies batches of changes to
 * that set and passes the changes on to listeners. A batch comes in through Notify, which is
 * ProcessUi_. ProcessUi_ first updates the record map, then lets every registered index regroup
 * the records by its own key, then has each index announce its per-group changes, and finally
 * raises the per-record handlers and the two store-wide events. ServerIndex and DeviceIndex group
 * records by a key that a caller-supplied callback computes from each record, and they let callers
 * query a group's contents through Get. Each index collects its pending changes in Process and
 * flushes them in SendUiNotifications, so those two calls must come in that order for each batch.
 */
using System.Collections.Generic;
using System.Linq;
using NativeLayouts;

namespace GuiClr.App
{
    class RootInfoStore
    {
        private Dictionary<DeviceGid, IRootInfo> m_objectMap;
        /// <summary>
        /// The current records by device id. Get and Items read from this map, and it changes only
        /// when ProcessUi_ applies a batch.
        /// </summary>
        private Dictionary<DeviceGid, IRootInfo> m_uiObjectMap;
        /// <summary>
        /// Indexes kept in registration order. ProcessUi_ runs Process on each of them, and then
        /// SendUiNotifications on each, in this order.
        /// </summary>
        private readonly List<IIndex> m_indexes = new List<IIndex>();
        /// <summary>
        /// Handlers keyed by record id. They are raised only for records the batch lists as
        /// updated, and each receives the new record.
        /// </summary>
        private readonly WeakDelegateMap<DeviceGid, RootInfoHandler, IRootInfo> m_delegateMap = new WeakDelegateMap<DeviceGid, RootInfoHandler, IRootInfo>();
        /// <summary>
        /// Raised once per batch with the added records and the removed ids, and only when at least
        /// one of those lists is non-empty.
        /// </summary>
        private readonly WeakEvent<RootInfoListHandler, IEnumerable<IRootInfo>, IEnumerable<DeviceGid>> m_addRemoveEvent = new WeakEvent<RootInfoListHandler, IEnumerable<IRootInfo>, IEnumerable<DeviceGid>>();
        /// <summary>
        /// Raised once per batch with the added-or-updated records and the removed ids, and only
        /// when at least one of those lists is non-empty.
        /// </summary>
        private readonly WeakEvent<RootInfoListHandler, IEnumerable<IRootInfo>, IEnumerable<DeviceGid>> m_updateRemoveEvent = new WeakEvent<RootInfoListHandler, IEnumerable<IRootInfo>, IEnumerable<DeviceGid>>();
        public RootInfoStore()
        {
            m_objectMap = new Dictionary<DeviceGid, IRootInfo>();
            m_uiObjectMap = new Dictionary<DeviceGid, IRootInfo>();
        }

        public WeakDelegateMap<DeviceGid, RootInfoHandler, IRootInfo> DelegateMap
        {
            get { return m_delegateMap; }
        }

        /// <summary>
        /// Returns the dictionary's live value collection rather than a snapshot, so enumerating it
        /// while a batch is being applied would see the map change underneath.
        /// </summary>
        public IEnumerable<IRootInfo> Items
        {
            get { return m_uiObjectMap.Values; }
        }

        public WeakEvent<RootInfoListHandler, IEnumerable<IRootInfo>, IEnumerable<DeviceGid>> AddRemove
        {
            get { return m_addRemoveEvent; }
        }

        public WeakEvent<RootInfoListHandler, IEnumerable<IRootInfo>, IEnumerable<DeviceGid>> UpdateRemove
        {
            get { return m_updateRemoveEvent; }
        }

        /// <summary>
        /// An index only sees batches that arrive after it is added. Records already in the store
        /// are not replayed into it, so its groups start out empty.
        /// </summary>
        public void AddIndex(IIndex index)
        {
            m_indexes.Add(index);
        }

        /// <summary>
        /// Returns null when the id is not in the store, for example after a batch removed it.
        /// </summary>
        public IRootInfo Get(DeviceGid id)
        {
            IRootInfo info = null;
            m_uiObjectMap.TryGetValue(id, out info);
            return info;
        }

        /// <summary>
        /// Applies one batch. The map is updated before the indexes run, and every index has
        /// processed the batch before any index notifies. As a result, a handler that queries the
        /// store or any index from inside a notification sees the whole batch already applied.
        /// </summary>
        private void ProcessUi_(List<IRootInfo> addedOrUpdated, List<IRootInfo> added, List<IRootInfo> updated, List<DeviceGid> removed)
        {
            // An id that is already present is overwritten with the new record. An id that is not
            // present is inserted.
            foreach (IRootInfo info in addedOrUpdated)
            {
                m_uiObjectMap[info.Id] = info;
            }
            // Removals run after the upserts. If an id appears in both addedOrUpdated and removed,
            // it ends up absent from the map.
            foreach (DeviceGid id in removed)
            {
                m_uiObjectMap.Remove(id);
            }
            // Each index receives the same two lists and stores the changes as pending per-group
            // entries. Nothing is raised yet.
            foreach (IIndex index in m_indexes)
            {
                index.Process(addedOrUpdated, removed);
            }
            // This second pass flushes the pending changes. Each index raises its per-group
            // handlers here and then clears its pending set.
            foreach (IIndex index in m_indexes)
            {
                index.SendUiNotifications();
            }
            // The per-record handlers fire only for the updated list. The added list does not
            // reach them.
            foreach (IRootInfo info in updated)
            {
                m_delegateMap.Raise(info.Id, info);
            }
            // For example, a batch with no adds and no removes but one update skips this event and
            // still raises the one below.
            if (added.Count > 0 || removed.Count > 0)
            {
                m_addRemoveEvent.Raise(added, removed);
            }
            if (addedOrUpdated.Count > 0 || removed.Count > 0)
            {
                m_updateRemoveEvent.Raise(addedOrUpdated, removed);
            }
        }

        /// <summary>
        /// Wraps a native block pointer in a new managed RootInfo. The caller must keep the
        /// pointed-to memory valid for as long as the record uses it.
        /// </summary>
        private unsafe IRootInfo CreateManaged_(NativeBlockTwentyFive* nativeInfo)
        {
            return new RootInfo(nativeInfo);
        }

        /// <summary>
        /// The batch signature. addedOrUpdated drives the map and the indexes, while added, updated
        /// and removed decide which handlers and events fire.
        /// </summary>
        public delegate void InfoStoreNotificationCb(List<IRootInfo> addedOrUpdated, List<IRootInfo> added, List<IRootInfo> updated, List<DeviceGid> removed);

        /// <summary>
        /// The batch callback the engine reports the store's changes through.
        /// </summary>
        internal InfoStoreNotificationCb Notify => ProcessUi_;
        /// <summary>
        /// A grouping over the store's records. Process must take in a batch before
        /// SendUiNotifications announces it.
        /// </summary>
        public interface IIndex
        {
            void Process(IEnumerable<IRootInfo> infos, IEnumerable<DeviceGid> ids);
            void SendUiNotifications();
        }

        /// <summary>
        /// Groups records by the ServerGid that the callback returns for each record. It keeps each
        /// record's current group and each group's members, and it queues per-group changes until
        /// SendUiNotifications raises them.
        /// </summary>
        public class ServerIndex : IIndex
        {
            /// <summary>
            /// Called once for every record in every batch, to compute that record's group key.
            /// </summary>
            private ServerIndex.IndexValueCb m_indexValueCb;
            /// <summary>
            /// The group each record currently belongs to. Process uses it to spot records that
            /// moved between groups and to find the group of a removed id.
            /// </summary>
            private Dictionary<DeviceGid, ServerGid> m_mappedIds;
            /// <summary>
            /// Handlers keyed by group. They receive that group's added records and removed ids.
            /// </summary>
            private readonly WeakDelegateMap<ServerGid, RootInfoListHandler, IEnumerable<IRootInfo>, IEnumerable<DeviceGid>> m_delegateMap;
            /// <summary>
            /// The members of each group by record id. A group's entry is dropped once its last
            /// member leaves, so only non-empty groups are present.
            /// </summary>
            private Dictionary<ServerGid, Dictionary<DeviceGid, IRootInfo>> m_mappedInfos;
            /// <summary>
            /// Changes per group that have not been sent yet. SendUiNotifications empties it, so it
            /// only spans the batches since the last send.
            /// </summary>
            private Dictionary<ServerGid, AddRemove_t> m_mappedChanged;

            public delegate ServerGid IndexValueCb(IRootInfo info);
            public delegate void IndexNotificationCb(Dictionary<ServerGid, ServerIndex.AddRemove_t> mappedChanged);

            /// <summary>
            /// Pending changes for one group. added holds only records new to the group, while
            /// addedOrUpdated holds every record the batch touched in that group.
            /// </summary>
            public class AddRemove_t
            {
                public List<IRootInfo> added;
                public List<IRootInfo> addedOrUpdated;
                public List<DeviceGid> removed;
                public AddRemove_t()
                {
                    added = new List<IRootInfo>();
                    addedOrUpdated = new List<IRootInfo>();
                    removed = new List<DeviceGid>();
                }
            }

            /// <summary>
            /// First pass: place each record in its group. Second pass: drop removed ids. For
            /// example, if record A sat in group S1 and the callback now returns S2, then S1 gets A
            /// in its removed list and loses A from its members, and S2 gets A in both added and
            /// addedOrUpdated.
            /// </summary>
            public virtual void Process(IEnumerable<IRootInfo> updated, IEnumerable<DeviceGid> removed)
            {
                ServerGid serverId = null;
                DeviceGid id;
                ServerGid serverIdNew;
                ServerGid removedServerId;
                IRootInfo info;
                ServerIndex.AddRemove_t gidGroup;
                Dictionary<DeviceGid, IRootInfo> infoMap;
                DeviceGid removedId;
                IEnumerator<DeviceGid> removedIter;
                IEnumerator<IRootInfo> updatedIter;
                Dictionary<DeviceGid, IRootInfo> oldInfoMap;
                Dictionary<DeviceGid, IRootInfo> removedInfoMap;
                infoMap = null;
                gidGroup = null;
                removedServerId = null;
                oldInfoMap = null;
                updatedIter = updated.GetEnumerator();
                try
                {
                    while (updatedIter.MoveNext())
                    {
                        info = updatedIter.Current;
                        serverIdNew = m_indexValueCb.Invoke(info);
                        id = info.Id;
                        serverId = null;
                        // The casts compare the two ids as Gid values. A record whose group
                        // changed is listed as removed from its old group and then handled below
                        // as new to its new group.
                        if (m_mappedIds.TryGetValue(id, out serverId)
                              && (Gid)serverId != (Gid)serverIdNew)
                        { // mapping changed
                            if (!m_mappedChanged.ContainsKey(serverId))
                            {
                                m_mappedChanged[serverId] = new ServerIndex.AddRemove_t();
                            }
                            m_mappedChanged[serverId].removed.Add(id);
                            oldInfoMap = null;
                            if (m_mappedInfos.TryGetValue(serverId, out oldInfoMap))
                            {
                                oldInfoMap.Remove(id);
                                if (oldInfoMap.Count == 0)
                                    m_mappedInfos.Remove(serverId);
                            }
                        }
                        // The target group's member map is created on demand. An update whose
                        // group did not change still lands here, and it finds the existing map.
                        infoMap = null;
                        if (!m_mappedInfos.TryGetValue(serverIdNew, out infoMap))
                        {
                            infoMap = new Dictionary<DeviceGid, IRootInfo>();
                            m_mappedInfos[serverIdNew] = infoMap;
                        }
                        gidGroup = null;
                        // A pending entry is created even for pure updates. SendUiNotifications
                        // later skips entries whose added and removed lists are both empty.
                        if (!m_mappedChanged.TryGetValue(serverIdNew, out gidGroup))
                        {
                            gidGroup = new ServerIndex.AddRemove_t();
                            m_mappedChanged[serverIdNew] = gidGroup;
                        }
                        // A record counts as added only if it is not already a member. A moved
                        // record always passes this test, because it was just taken out of its old
                        // group's map, which is a different map.
                        if (!infoMap.ContainsKey(id))
                        {
                            gidGroup.added.Add(info);
                        }
                        // Collected here but never passed to the handlers, because
                        // SendUiNotifications sends only added and removed.
                        gidGroup.addedOrUpdated.Add(info);
                        infoMap[id] = info;
                        m_mappedIds[id] = serverIdNew;
                    }
                }
                finally
                {
                    if (updatedIter != null)
                    {
                        updatedIter.Dispose();
                    }
                }
                // Removals run after all updates. An id that appears in both lists therefore ends
                // up out of its group and listed as removed there.
                removedIter = removed.GetEnumerator();
                try
                {
                    while (removedIter.MoveNext())
                    {
                        removedId = removedIter.Current;
                        removedServerId = null;
                        // Ids that this index never mapped are skipped, so removing an unknown id
                        // does nothing and raises nothing.
                        if (!m_mappedIds.TryGetValue(removedId, out removedServerId))
                        {
                            continue;
                        }
                        if (!m_mappedChanged.ContainsKey(removedServerId))
                        {
                            m_mappedChanged[removedServerId] = new ServerIndex.AddRemove_t();
                        }
                        m_mappedChanged[removedServerId].removed.Add(removedId);
                        m_mappedIds.Remove(removedId);
                        removedInfoMap = null;
                        if (m_mappedInfos.TryGetValue(removedServerId, out removedInfoMap))
                        {
                            removedInfoMap.Remove(removedId);
                            if (removedInfoMap.Count == 0)
                            {
                                m_mappedInfos.Remove(removedServerId);
                            }
                        }
                    }
                }
                finally
                {
                    if (removedIter != null)
                    {
                        removedIter.Dispose();
                    }
                }
            }

            /// <summary>
            /// Raises each group's handlers once with the lists collected since the last send, then
            /// discards all pending changes whether or not anything fired.
            /// </summary>
            public virtual void SendUiNotifications()
            {
                KeyValuePair<ServerGid, ServerIndex.AddRemove_t> serverGidGroup;
                Dictionary<ServerGid, ServerIndex.AddRemove_t>.Enumerator gidGroupIter;
                gidGroupIter = m_mappedChanged.GetEnumerator();
                if (gidGroupIter.MoveNext())
                {
                    do
                    {
                        serverGidGroup = gidGroupIter.Current;
                        // A group whose only changes were updates raises nothing.
                        if (serverGidGroup.Value.added.Count > 0 || serverGidGroup.Value.removed.Count > 0)
                        {
                            m_delegateMap.Raise(serverGidGroup.Key, serverGidGroup.Value.added, serverGidGroup.Value.removed);
                        }
                    }
                    while (gidGroupIter.MoveNext());
                }
                m_mappedChanged.Clear();
            }

            public WeakDelegateMap<ServerGid, RootInfoListHandler, IEnumerable<IRootInfo>, IEnumerable<DeviceGid>> DelegateMap
            {
                get { return m_delegateMap; }
            }

            public ServerIndex(ServerIndex.IndexValueCb indexValueCb)
            {
                m_indexValueCb = indexValueCb;
                m_delegateMap = new WeakDelegateMap<ServerGid, RootInfoListHandler, IEnumerable<IRootInfo>, IEnumerable<DeviceGid>>();
                m_mappedIds = new Dictionary<DeviceGid, ServerGid>();
                m_mappedInfos = new Dictionary<ServerGid, Dictionary<DeviceGid, IRootInfo>>();
                m_mappedChanged = new Dictionary<ServerGid, ServerIndex.AddRemove_t>();
            }

            /// <summary>
            /// Returns the group's live member collection, or an empty sequence for an unknown or
            /// emptied group. If the group later empties and is recreated, a collection returned
            /// earlier stays tied to the dropped map and no longer tracks the group.
            /// </summary>
            public IEnumerable<IRootInfo> Get(ServerGid id)
            {
                Dictionary<DeviceGid, IRootInfo> infos = null;
                if (m_mappedInfos.TryGetValue(id, out infos))
                    return infos.Values;
                return Enumerable.Empty<IRootInfo>();
            }
        }

        /// <summary>
        /// Has the same structure and rules as ServerIndex, except that the group key is a
        /// DeviceGid returned by the callback.
        /// </summary>
        public class DeviceIndex : IIndex
        {
            private DeviceIndex.IndexValueCb m_indexValueCb;
            /// <summary>
            /// The group each record id currently belongs to. It is read the same way as in
            /// ServerIndex.
            /// </summary>
            private Dictionary<DeviceGid, DeviceGid> m_mappedIds;
            private readonly WeakDelegateMap<DeviceGid, RootInfoListHandler, IEnumerable<IRootInfo>, IEnumerable<DeviceGid>> m_delegateMap;
            private Dictionary<DeviceGid, Dictionary<DeviceGid, IRootInfo>> m_mappedInfos;
            private Dictionary<DeviceGid, AddRemove_t> m_mappedChanged;

            public delegate DeviceGid IndexValueCb(IRootInfo info);
            public delegate void IndexNotificationCb(Dictionary<DeviceGid, DeviceIndex.AddRemove_t> mappedChanged);

            public class AddRemove_t
            {
                public List<IRootInfo> added;
                public List<IRootInfo> addedOrUpdated;
                public List<DeviceGid> removed;
                public AddRemove_t()
                {
                    added = new List<IRootInfo>();
                    addedOrUpdated = new List<IRootInfo>();
                    removed = new List<DeviceGid>();
                }
            }
            /// <summary>
            /// Follows the same two passes as ServerIndex.Process: updates first, moving records
            /// whose key changed, then removals. Unknown removed ids are ignored, and groups are
            /// dropped when they empty.
            /// </summary>
            public virtual void Process(IEnumerable<IRootInfo> updated, IEnumerable<DeviceGid> removed)
            {
                DeviceGid serverId = null;
                DeviceGid id;
                DeviceGid serverIdNew;
                DeviceGid removedId;
                IRootInfo info;
                DeviceIndex.AddRemove_t gidGroup;
                Dictionary<DeviceGid, IRootInfo> infoMap;
                DeviceGid removedServerId;
                IEnumerator<DeviceGid> removedIter;
                IEnumerator<IRootInfo> updatedIter;
                Dictionary<DeviceGid, IRootInfo> oldInfoMap;
                Dictionary<DeviceGid, IRootInfo> removedInfoMap;
                infoMap = null;
                gidGroup = null;
                removedServerId = null;
                oldInfoMap = null;

                updatedIter = updated.GetEnumerator();
                try
                {
                    while (updatedIter.MoveNext())
                    {
                        info = updatedIter.Current;
                        serverIdNew = m_indexValueCb.Invoke(info);
                        id = info.Id;
                        serverId = null;
                        // Compared as Gid values, as in ServerIndex.
                        if (m_mappedIds.TryGetValue(id, out serverId)
                              && (Gid)serverId != (Gid)serverIdNew)
                        { // mapping changed
                            if (!m_mappedChanged.ContainsKey(serverId))
                            {
                                m_mappedChanged[serverId] = new DeviceIndex.AddRemove_t();
                            }
                            m_mappedChanged[serverId].removed.Add(id);
                            oldInfoMap = null;
                            if (m_mappedInfos.TryGetValue(serverId, out oldInfoMap))
                            {
                                oldInfoMap.Remove(id);
                                if (oldInfoMap.Count == 0)
                                    m_mappedInfos.Remove(serverId);
                            }
                        }
                        infoMap = null;
                        if (!m_mappedInfos.TryGetValue(serverIdNew, out infoMap))
                        {
                            infoMap = new Dictionary<DeviceGid, IRootInfo>();
                            m_mappedInfos[serverIdNew] = infoMap;
                        }
                        gidGroup = null;
                        if (!m_mappedChanged.TryGetValue(serverIdNew, out gidGroup))
                        {
                            gidGroup = new DeviceIndex.AddRemove_t();
                            m_mappedChanged[serverIdNew] = gidGroup;
                        }
                        if (!infoMap.ContainsKey(id))
                        {
                            gidGroup.added.Add(info);
                        }
                        gidGroup.addedOrUpdated.Add(info);
                        infoMap[id] = info;
                        m_mappedIds[id] = serverIdNew;
                    }
                }
                finally
                {
                    if (updatedIter != null)
                    {
                        updatedIter.Dispose();
                    }
                }
                removedIter = removed.GetEnumerator();
                try
                {
                    while (removedIter.MoveNext())
                    {
                        removedId = removedIter.Current;
                        removedServerId = null;
                        if (!m_mappedIds.TryGetValue(removedId, out removedServerId))
                        {
                            continue;
                        }
                        if (!m_mappedChanged.ContainsKey(removedServerId))
                        {
                            m_mappedChanged[removedServerId] = new DeviceIndex.AddRemove_t();
                        }
                        m_mappedChanged[removedServerId].removed.Add(removedId);
                        m_mappedIds.Remove(removedId);
                        removedInfoMap = null;
                        if (m_mappedInfos.TryGetValue(removedServerId, out removedInfoMap))
                        {
                            removedInfoMap.Remove(removedId);
                            if (removedInfoMap.Count == 0)
                            {
                                m_mappedInfos.Remove(removedServerId);
                            }
                        }
                    }
                }
                finally
                {
                    if (removedIter != null)
                    {
                        removedIter.Dispose();
                    }
                }
            }

            /// <summary>
            /// Raises per-group handlers only for groups with adds or removes, then clears all
            /// pending changes, as ServerIndex does.
            /// </summary>
            public virtual void SendUiNotifications()
            {
                KeyValuePair<DeviceGid, DeviceIndex.AddRemove_t> serverGidGroup;
                Dictionary<DeviceGid, DeviceIndex.AddRemove_t>.Enumerator gidGroupIter;
                gidGroupIter = m_mappedChanged.GetEnumerator();
                if (gidGroupIter.MoveNext())
                {
                    do
                    {
                        serverGidGroup = gidGroupIter.Current;
                        if (serverGidGroup.Value.added.Count > 0 || serverGidGroup.Value.removed.Count > 0)
                        {
                            m_delegateMap.Raise(serverGidGroup.Key, serverGidGroup.Value.added, serverGidGroup.Value.removed);
                        }
                    }
                    while (gidGroupIter.MoveNext());
                }
                m_mappedChanged.Clear();
            }

            public WeakDelegateMap<DeviceGid, RootInfoListHandler, IEnumerable<IRootInfo>, IEnumerable<DeviceGid>> DelegateMap
            {
                get { return m_delegateMap; }
            }

            public DeviceIndex(DeviceIndex.IndexValueCb indexValueCb)
            {
                m_indexValueCb = indexValueCb;
                m_delegateMap = new WeakDelegateMap<DeviceGid, RootInfoListHandler, IEnumerable<IRootInfo>, IEnumerable<DeviceGid>>();
                m_mappedIds = new Dictionary<DeviceGid, DeviceGid>();
                m_mappedInfos = new Dictionary<DeviceGid, Dictionary<DeviceGid, IRootInfo>>();
                m_mappedChanged = new Dictionary<DeviceGid, DeviceIndex.AddRemove_t>();
            }

            /// <summary>
            /// Returns the live member collection for the group, or an empty sequence when there is
            /// no such group.
            /// </summary>
            public IEnumerable<IRootInfo> Get(DeviceGid id)
            {
                Dictionary<DeviceGid, IRootInfo> infos = null;
                if (m_mappedInfos.TryGetValue(id, out infos))
                    return infos.Values;
                return Enumerable.Empty<IRootInfo>();
            }
        }
    }
}
