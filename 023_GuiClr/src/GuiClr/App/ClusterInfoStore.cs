/*
 * Keeps the UI-side set of ClusterInfo objects keyed by id and applies the change batches that
 * arrive through Notify. For each batch it upserts addedOrUpdated and deletes removed. It then
 * runs Process on every registered index before any index sends, and finally raises per-id
 * callbacks for updated items plus the AddRemove and UpdateRemove events when their lists are not
 * empty. ClusterFlagIndex sorts clusters into a true group and a false group with a caller's
 * callback, and it holds the group changes until SendUiNotifications raises and clears them.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Linq;
using System.Security.Permissions;

namespace GuiClr.App
{
    // Info store container for cluster info objects
    internal class ClusterInfoStore
    {
        #region Public Members

        public ClusterInfoStore()
        {
            m_objectMap = new Dictionary<ClusterGid, ClusterInfo>();
            m_uiObjectMap = new Dictionary<ClusterGid, ClusterInfo>();
        }

        /// <summary>
        /// An index sees only the batches that arrive after it is added; it is not filled from the
        /// items the store already holds.
        /// </summary>
        public void AddIndex(IIndex index)
        {
            m_indexes.Add(index);
        }

        // Retrieve the object with the specified Id
        public ClusterInfo Get(ClusterGid id)
        {
            // Returns null for an id that is not in the UI map, including an id that an earlier
            // batch removed.
            ClusterInfo ret = null;

            m_uiObjectMap.TryGetValue(id, out ret);

            return ret;
        }

        /// <summary>
        /// ProcessUi_ stores and indexes items only from addedOrUpdated. It uses added only for
        /// AddRemove and updated only for the per-id callbacks, so an item must be in
        /// addedOrUpdated to be stored.
        /// </summary>
        public delegate void InfoStoreNotificationCb(
            List<ClusterInfo> addedOrUpdated,
            List<ClusterInfo> added,
            List<ClusterInfo> updated,
            List<ClusterGid>  removed
        );

        /// <summary>
        /// The batch callback the engine reports the store's changes through.
        /// </summary>
        internal InfoStoreNotificationCb Notify => ProcessUi_;
        /// <summary>
        /// Per-cluster subscribers, raised with the new object for each item in a batch's updated
        /// list; items in added alone are not reported here.
        /// </summary>
        public WeakDelegateMap<ClusterGid, ClusterInfoHandler, ClusterInfo> DelegateMap { get { return m_delegateMap; } }
        /// <summary>
        /// This is a live view of the UI map's values, not a copy; if a batch changes the map while
        /// it is being enumerated, that enumeration throws.
        /// </summary>
        public IEnumerable<ClusterInfo> Items { get { return m_uiObjectMap.Values; } }
        /// <summary>
        /// AddRemove fires only when a batch adds or removes something; UpdateRemove fires when
        /// anything was added, updated or removed.
        /// </summary>
        public WeakEvent<ClusterInfoListHandler, IEnumerable<ClusterInfo>, IEnumerable<ClusterGid>> AddRemove { get { return m_addRemoveEvent; } }
        public WeakEvent<ClusterInfoListHandler, IEnumerable<ClusterInfo>, IEnumerable<ClusterGid>> UpdateRemove { get { return m_updateRemoveEvent; } }

        #endregion Public Members

        #region SecondaryIndex

        /// <summary>
        /// Keeps each cluster id in at most one of the two groups, true or false, and collects each
        /// group's changes between Process and SendUiNotifications.
        /// </summary>
        public class ClusterFlagIndex : IIndex
        {
            public delegate void IndexNotificationCb(
                Dictionary<bool, AddRemove_t> mappedChanged
            );

            [return: MarshalAs(UnmanagedType.U1)]
            public delegate bool IndexValueCb(ClusterInfo info);

            /// <summary>
            /// Pending changes for one group in the current batch: added holds only items new to
            /// that group, addedOrUpdated holds every item routed to it.
            /// </summary>
            public class AddRemove_t
            {
                public AddRemove_t()
                {
                    added = new List<ClusterInfo>();
                    addedOrUpdated = new List<ClusterInfo>();
                    removed = new List<ClusterGid>();
                }

                public List<ClusterInfo> added;
                public List<ClusterInfo> addedOrUpdated;
                public List<ClusterGid> removed;
            }

            /// <summary>
            /// Example: a cluster mapped to false that now evaluates to true is recorded as removed
            /// from false and added to true, and it moves between the two member maps. Sending it
            /// again with true lists it only in true's addedOrUpdated.
            /// </summary>
            public virtual void Process(IEnumerable<ClusterInfo> updated, IEnumerable<ClusterGid> removed)
            {
                bool oldIndexValue;
                ClusterGid infoId;
                bool indexValue;
                ClusterInfo info;
                AddRemove_t addRemove = null;
                Dictionary<ClusterGid, ClusterInfo> infoMap = null;
                ClusterGid id;
                Dictionary<ClusterGid, ClusterInfo> oldInfoMap = null;

                // Add new or update modified
                foreach (ClusterInfo oUpdated in updated)
                {
                    info = oUpdated;
                    // The callback runs once per item per batch, and its result alone picks the
                    // group.
                    indexValue = m_indexValueCb(info);
                    infoId = info.Id;

                    // Main index changed
                    if (m_mappedIds.TryGetValue(infoId, out oldIndexValue))
                    {
                        if (oldIndexValue != indexValue)
                        {
                            if( !m_mappedChanged.ContainsKey(oldIndexValue) )
                            {
                                m_mappedChanged[oldIndexValue] = new AddRemove_t();
                            }

                            // record old
                            m_mappedChanged[oldIndexValue].removed.Add(infoId);

                            // delete
                            oldInfoMap = null;
                            if (m_mappedInfos.TryGetValue(oldIndexValue, out oldInfoMap))
                            {
                                oldInfoMap.Remove(infoId);

                                // Empty groups are deleted, so Get falls back to the empty
                                // sequence for them.
                                if (oldInfoMap.Count == 0)
                                {
                                    m_mappedInfos.Remove(oldIndexValue);
                                }
                            }
                        }
                    }

                    // Add new or update new index
                    infoMap = null;
                    if (!m_mappedInfos.TryGetValue(indexValue, out infoMap))
                    {
                        infoMap = new Dictionary<ClusterGid, ClusterInfo>();
                        m_mappedInfos[indexValue] = infoMap;
                    }

                    addRemove = null;
                    if (!m_mappedChanged.TryGetValue(indexValue, out addRemove))
                    {
                        addRemove = new AddRemove_t();
                        m_mappedChanged[indexValue] = addRemove;
                    }

                    // An item counts as added only if it is new to this group, which covers both
                    // its first appearance and a move from the other group.
                    if (!infoMap.ContainsKey(infoId))
                    {
                        addRemove.added.Add(info);
                    }

                    addRemove.addedOrUpdated.Add(info);
                    infoMap[infoId] = info;
                    // Records the current group, so a later move or removal can find the old one.
                    m_mappedIds[infoId] = indexValue;
                }

                foreach (ClusterGid oRemove in removed)
                {
                    id = oRemove;
                    indexValue = false;

                    // Ids that the index never saw, or has already removed, are skipped without
                    // any notice.
                    if (!m_mappedIds.TryGetValue(id, out indexValue))
                    {
                        continue;
                    }

                    if( !m_mappedChanged.ContainsKey(indexValue) )
                    {
                        m_mappedChanged[indexValue] = new AddRemove_t();
                    }

                    m_mappedChanged[indexValue].removed.Add(id);

                    m_mappedIds.Remove(id);

                    oldInfoMap = null;
                    if (m_mappedInfos.TryGetValue(indexValue, out oldInfoMap))
                    {
                        oldInfoMap.Remove(id);

                        if (oldInfoMap.Count == 0)
                        {
                            m_mappedInfos.Remove(indexValue);
                        }
                    }
                }
            }

            public virtual void SendUiNotifications()
            {
                foreach (KeyValuePair<bool, AddRemove_t> changed in m_mappedChanged)
                {
                    // A group that only has updates raises nothing, so index subscribers hear
                    // about membership changes and not about content changes.
                    if (changed.Value.added.Count > 0 || changed.Value.removed.Count > 0)
                    {
                        m_delegateMap.Raise(changed.Key, changed.Value.added, changed.Value.removed);
                    }
                }

                // Clearing ends the batch; the next SendUiNotifications sends only what later
                // Process calls record.
                m_mappedChanged.Clear();
            }

            public ClusterFlagIndex(IndexValueCb indexValueCb)
            {
                m_indexValueCb = indexValueCb;

                m_delegateMap = new WeakDelegateMap<bool, ClusterInfoListHandler, IEnumerable<ClusterInfo>, IEnumerable<ClusterGid>>();
                m_mappedIds = new Dictionary<ClusterGid, bool>();
                m_mappedInfos = new Dictionary<bool, Dictionary<ClusterGid, ClusterInfo>>();
                m_mappedChanged = new Dictionary<bool, AddRemove_t>();
            }

            public WeakDelegateMap<bool, ClusterInfoListHandler, IEnumerable<ClusterInfo>, IEnumerable<ClusterGid>> DelegateMap { get { return m_delegateMap; } }

            /// <summary>
            /// Returns a live view of the group's member map, or an empty sequence if no cluster
            /// currently has that value.
            /// </summary>
            public IEnumerable<ClusterInfo> Get([MarshalAs(UnmanagedType.U1)] bool id)
            {
                Dictionary<ClusterGid, ClusterInfo> retMap = null;
                if (m_mappedInfos.TryGetValue(id, out retMap))
                {
                    return retMap.Values;
                }

                return Enumerable.Empty<ClusterInfo>();
            }

            private IndexValueCb m_indexValueCb;
            /// <summary>
            /// Maps each id to its current group; this is what detects moves and finds the group on
            /// removal.
            /// </summary>
            private Dictionary<ClusterGid, bool> m_mappedIds;
            /// <summary>
            /// Maps each group to its members, which Get returns.
            /// </summary>
            private Dictionary<bool, Dictionary<ClusterGid, ClusterInfo>> m_mappedInfos;
            private readonly WeakDelegateMap<bool, ClusterInfoListHandler, IEnumerable<ClusterInfo>, IEnumerable<ClusterGid>> m_delegateMap;
            /// <summary>
            /// Maps each group to its pending changes; filled by Process and emptied by
            /// SendUiNotifications.
            /// </summary>
            private Dictionary<bool, AddRemove_t> m_mappedChanged;
        }

        #endregion SecondaryIndex

        #region Indexes

        public interface IIndex
        {
            void Process(IEnumerable<ClusterInfo> infos, IEnumerable<ClusterGid> ids);
            void SendUiNotifications();
        }

        #endregion Indexes

        #region UI Members

        /// <summary>
        /// The order matters. The UI map is updated first, so handlers raised below see the batch
        /// through Get and Items. Every index is processed before any index sends, so a handler
        /// that queries another index sees that index's new state.
        /// </summary>
        private void ProcessUi_(
            List<ClusterInfo> addedOrUpdated,
            List<ClusterInfo> added,
            List<ClusterInfo> updated,
            List<ClusterGid>  removed
        )
        {
            // Add/Update objects
            foreach (ClusterInfo oInfo in addedOrUpdated)
            {
                m_uiObjectMap[oInfo.Id] = oInfo;
            }

            // Removal runs after the upsert, so an id listed in both addedOrUpdated and removed is
            // absent when the batch ends.
            foreach (ClusterGid oRemove in removed)
            {
                m_uiObjectMap.Remove(oRemove);
            }

            // Process indexes
            foreach (IIndex oIndex in m_indexes)
            {
                oIndex.Process(addedOrUpdated, removed);
            }

            // Send notifications
            foreach (IIndex oIndex in m_indexes)
            {
                oIndex.SendUiNotifications();
            }

            ClusterInfo info;
            ClusterGid id;

            // Send notifications for updated
            foreach (ClusterInfo oUpdated in updated)
            {
                info = oUpdated;
                id = info.Id;

                m_delegateMap.Raise(id, info);
            }

            if (added.Count > 0 || removed.Count > 0)
            {
                m_addRemoveEvent.Raise(added, removed);
            }

            if (addedOrUpdated.Count > 0 || removed.Count > 0)
            {
                m_updateRemoveEvent.Raise(addedOrUpdated, removed);
            }
        }
        #endregion UI Members

        /// <summary>
        /// Wraps a native cluster record in a new ClusterInfo and passes the pointer straight on
        /// without a null check.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1059:MembersShouldNotExposeCertainConcreteTypes")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        private unsafe ClusterInfo CreateManaged_(NativeLayouts.NativeBlockEightyEight* nativeInfo)
        {
            return new ClusterInfo(nativeInfo);
        }

        private readonly List<IIndex> m_indexes = new List<IIndex>();
        private readonly WeakDelegateMap<ClusterGid, ClusterInfoHandler, ClusterInfo> m_delegateMap = new WeakDelegateMap<ClusterGid, ClusterInfoHandler, ClusterInfo>();
        private readonly WeakEvent<ClusterInfoListHandler, IEnumerable<ClusterInfo>, IEnumerable<ClusterGid>> m_addRemoveEvent = new WeakEvent<ClusterInfoListHandler, IEnumerable<ClusterInfo>, IEnumerable<ClusterGid>>();
        private readonly WeakEvent<ClusterInfoListHandler, IEnumerable<ClusterInfo>, IEnumerable<ClusterGid>> m_updateRemoveEvent = new WeakEvent<ClusterInfoListHandler, IEnumerable<ClusterInfo>, IEnumerable<ClusterGid>>();
        private Dictionary<ClusterGid, ClusterInfo> m_objectMap;
        /// <summary>
        /// The map that Get and Items read; only ProcessUi_ changes it.
        /// </summary>
        private Dictionary<ClusterGid, ClusterInfo> m_uiObjectMap;
    }
}
