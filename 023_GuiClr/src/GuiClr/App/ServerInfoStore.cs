/*
 * Keeps the UI-side set of server objects, held through IServerInfo and keyed by id, and applies
 * the change batches that arrive through Notify. For each batch it upserts addedOrUpdated and
 * deletes removed. It then runs Process on every registered index before any index sends, and
 * finally raises per-id callbacks for updated items plus the AddRemove and UpdateRemove events
 * when their lists are not empty. ServerClusterIndex groups servers under the cluster id that a
 * caller's callback returns, and it holds the group changes until SendUiNotifications raises and
 * clears them.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Security.Permissions;

namespace GuiClr.App
{
    // Info store container for server info objects
    internal class ServerInfoStore
    {
        #region Public Members

        public ServerInfoStore()
        {
            m_objectMap = new Dictionary<ServerGid, IServerInfo>();
            m_uiObjectMap = new Dictionary<ServerGid, IServerInfo>();
        }

        /// <summary>
        /// An index sees only the batches that arrive after it is added; servers already in the
        /// store are not fed into it.
        /// </summary>
        public void AddIndex(IIndex index)
        {
            m_indexes.Add(index);
        }

        // Retrieve the object with the specified Id
        public IServerInfo Get(ServerGid id)
        {
            // Stays null when the id is missing from the UI map, which is the result for unknown
            // or removed servers.
            IServerInfo ret = null;

            m_uiObjectMap.TryGetValue(id, out ret);

            return ret;
        }

        /// <summary>
        /// Items are stored and indexed only from addedOrUpdated. The added list drives only
        /// AddRemove and the updated list drives only the per-id callbacks, so a server must appear
        /// in addedOrUpdated to be kept.
        /// </summary>
        public delegate void InfoStoreNotificationCb(
            List<IServerInfo> addedOrUpdated,
            List<IServerInfo> added,
            List<IServerInfo> updated,
            List<ServerGid>  removed
        );

        /// <summary>
        /// The batch callback the engine reports the store's changes through.
        /// </summary>
        internal InfoStoreNotificationCb Notify => ProcessUi_;
        /// <summary>
        /// Per-server subscribers, raised with the new object for each item in updated; a server
        /// that is only in added does not reach them.
        /// </summary>
        public WeakDelegateMap<ServerGid, ServerInfoHandler, IServerInfo> DelegateMap { get { return m_delegateMap; } }
        /// <summary>
        /// This is a live view of the UI map's values; a batch that changes the map while it is
        /// being enumerated makes that enumeration throw.
        /// </summary>
        public IEnumerable<IServerInfo> Items { get { return m_uiObjectMap.Values; } }
        /// <summary>
        /// AddRemove is raised only for batches with additions or removals; UpdateRemove is raised
        /// for any batch that adds, updates or removes.
        /// </summary>
        public WeakEvent<ServerInfoListHandler, IEnumerable<IServerInfo>, IEnumerable<ServerGid>> AddRemove { get { return m_addRemoveEvent; } }
        public WeakEvent<ServerInfoListHandler, IEnumerable<IServerInfo>, IEnumerable<ServerGid>> UpdateRemove { get { return m_updateRemoveEvent; } }

        #endregion Public Members

        #region SecondaryIndex

        /// <summary>
        /// Groups servers by the cluster id that the callback returns, keeps each server in at most
        /// one cluster group, and accumulates per-cluster changes until SendUiNotifications.
        /// </summary>
        public class ServerClusterIndex : IIndex
        {
            public delegate void IndexNotificationCb(
                Dictionary<ClusterGid, AddRemove_t> mappedChanged
            );

            public delegate ClusterGid IndexValueCb(IServerInfo info);

            /// <summary>
            /// One cluster's pending changes in the current batch: added holds servers new to the
            /// cluster, addedOrUpdated every server routed to it.
            /// </summary>
            public class AddRemove_t
            {
                public AddRemove_t()
                {
                    added = new List<IServerInfo>();
                    addedOrUpdated = new List<IServerInfo>();
                    removed = new List<ServerGid>();
                }

                public List<IServerInfo> added;
                public List<IServerInfo> addedOrUpdated;
                public List<ServerGid> removed;
            }

            /// <summary>
            /// Example: server S listed under cluster A, now reported under cluster B, is recorded
            /// as removed from A and added to B, and it leaves A's member map. If A has no members
            /// left, A's map is deleted.
            /// </summary>
            public virtual void Process(IEnumerable<IServerInfo> updated, IEnumerable<ServerGid> removed)
            {
                ClusterGid oldIndexValue = null;
                ServerGid infoId;
                ClusterGid indexValue;
                IServerInfo info;
                AddRemove_t addRemove = null;
                Dictionary<ServerGid, IServerInfo> infoMap = null;
                ServerGid id;
                ClusterGid oldIndex;
                Dictionary<ServerGid, IServerInfo> oldInfoMap = null;

                // Add new or update modified
                foreach (IServerInfo oUpdated in updated)
                {
                    info = oUpdated;
                    // The callback is called once per server per batch. A null result makes the
                    // dictionary lookups below throw ArgumentNullException, because dictionary
                    // keys cannot be null.
                    indexValue = m_indexValueCb(info);
                    infoId = info.Id;

                    oldIndexValue = null;

                    // Main index changed
                    if (m_mappedIds.TryGetValue(infoId, out oldIndexValue))
                    {
                        // Both values are compared after a cast to Gid, which decides whether
                        // the server counts as having changed cluster.
                        if ((Gid)oldIndexValue != (Gid)indexValue)
                        {
                            // The dictionaries find groups through ClusterGid's own equality and
                            // hash code, and not through the Gid comparison above.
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

                                // An emptied cluster group is deleted, so Get returns an empty
                                // sequence for it.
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
                        infoMap = new Dictionary<ServerGid, IServerInfo>();
                        m_mappedInfos[indexValue] = infoMap;
                    }

                    addRemove = null;
                    if (!m_mappedChanged.TryGetValue(indexValue, out addRemove))
                    {
                        addRemove = new AddRemove_t();
                        m_mappedChanged[indexValue] = addRemove;
                    }

                    // A server is reported as added only when it is new to this cluster, whether
                    // it is first seen or has just moved here.
                    if (!infoMap.ContainsKey(infoId))
                    {
                        addRemove.added.Add(info);
                    }

                    addRemove.addedOrUpdated.Add(info);
                    infoMap[infoId] = info;
                    // Remembers the cluster, so the next batch can detect a move or route a
                    // removal.
                    m_mappedIds[infoId] = indexValue;
                }

                foreach (ServerGid oRemove in removed)
                {
                    id = oRemove;
                    oldIndex = null;

                    // A server that this index does not track is ignored.
                    if (!m_mappedIds.TryGetValue(id, out oldIndex))
                    {
                        continue;
                    }

                    if( !m_mappedChanged.ContainsKey(oldIndex) )
                    {
                        m_mappedChanged[oldIndex] = new AddRemove_t();
                    }

                    m_mappedChanged[oldIndex].removed.Add(id);

                    m_mappedIds.Remove(id);

                    oldInfoMap = null;
                    if (m_mappedInfos.TryGetValue(oldIndex, out oldInfoMap))
                    {
                        oldInfoMap.Remove(id);

                        if (oldInfoMap.Count == 0)
                        {
                            m_mappedInfos.Remove(oldIndex);
                        }
                    }
                }
            }

            public virtual void SendUiNotifications()
            {
                foreach (KeyValuePair<ClusterGid, AddRemove_t> changed in m_mappedChanged)
                {
                    // Clusters whose only change is updates raise nothing; subscribers hear only
                    // about servers joining or leaving.
                    if (changed.Value.added.Count > 0 || changed.Value.removed.Count > 0)
                    {
                        m_delegateMap.Raise(changed.Key, changed.Value.added, changed.Value.removed);
                    }
                }

                // Clearing the pending changes ends the batch, so each change is delivered once.
                m_mappedChanged.Clear();
            }

            public ServerClusterIndex(IndexValueCb indexValueCb)
            {
                m_indexValueCb = indexValueCb;

                m_delegateMap = new WeakDelegateMap<ClusterGid, ServerInfoListHandler, IEnumerable<IServerInfo>, IEnumerable<ServerGid>>();
                m_mappedIds = new Dictionary<ServerGid, ClusterGid>();
                m_mappedInfos = new Dictionary<ClusterGid, Dictionary<ServerGid, IServerInfo>>();
                m_mappedChanged = new Dictionary<ClusterGid, AddRemove_t>();
            }

            public WeakDelegateMap<ClusterGid, ServerInfoListHandler, IEnumerable<IServerInfo>, IEnumerable<ServerGid>> DelegateMap { get { return m_delegateMap; } }

            /// <summary>
            /// Returns a live view of the cluster's servers, or an empty sequence if no server is
            /// mapped to that cluster.
            /// </summary>
            public IEnumerable<IServerInfo> Get(ClusterGid id)
            {
                Dictionary<ServerGid, IServerInfo> retMap = null;
                if (m_mappedInfos.TryGetValue(id, out retMap))
                {
                    return retMap.Values;
                }

                return Enumerable.Empty<IServerInfo>();
            }

            private IndexValueCb m_indexValueCb;
            /// <summary>
            /// Maps each server to its current cluster; this is used to spot moves and to locate
            /// the group on removal.
            /// </summary>
            private Dictionary<ServerGid, ClusterGid> m_mappedIds;
            /// <summary>
            /// Maps each cluster to its member servers, which Get returns.
            /// </summary>
            private Dictionary<ClusterGid, Dictionary<ServerGid, IServerInfo>> m_mappedInfos;
            private readonly WeakDelegateMap<ClusterGid, ServerInfoListHandler, IEnumerable<IServerInfo>, IEnumerable<ServerGid>> m_delegateMap;
            /// <summary>
            /// Maps each cluster to its pending changes; written by Process and emptied by
            /// SendUiNotifications.
            /// </summary>
            private Dictionary<ClusterGid, AddRemove_t> m_mappedChanged;
        }

        #endregion SecondaryIndex

        #region Indexes

        public interface IIndex
        {
            void Process(IEnumerable<IServerInfo> infos, IEnumerable<ServerGid> ids);
            void SendUiNotifications();
        }

        #endregion Indexes

        #region UI Members

        /// <summary>
        /// The UI map is changed first, so event handlers below read the applied batch. All indexes
        /// finish Process before any of them sends, so a handler that queries another index sees
        /// its new state.
        /// </summary>
        private void ProcessUi_(
            List<IServerInfo> addedOrUpdated,
            List<IServerInfo> added,
            List<IServerInfo> updated,
            List<ServerGid>  removed
        )
        {
            // Add/Update objects
            foreach (IServerInfo oInfo in addedOrUpdated)
            {
                m_uiObjectMap[oInfo.Id] = oInfo;
            }

            // Removals run after the upsert, so a server listed in both addedOrUpdated and removed
            // is missing when the batch ends.
            foreach (ServerGid oRemove in removed)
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

            IServerInfo info;
            ServerGid id;

            // Send notifications for updated
            foreach (IServerInfo oUpdated in updated)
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
        /// Wraps a native server record in a concrete ServerInfo and returns it through
        /// IServerInfo; the pointer is passed on without a null check.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1059:MembersShouldNotExposeCertainConcreteTypes")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        private unsafe IServerInfo CreateManaged_(NativeLayouts.NativeBlockNinetyTwo* nativeInfo)
        {
            return new ServerInfo(nativeInfo);
        }

        private readonly List<IIndex> m_indexes = new List<IIndex>();
        private readonly WeakDelegateMap<ServerGid, ServerInfoHandler, IServerInfo> m_delegateMap = new WeakDelegateMap<ServerGid, ServerInfoHandler, IServerInfo>();
        private readonly WeakEvent<ServerInfoListHandler, IEnumerable<IServerInfo>, IEnumerable<ServerGid>> m_addRemoveEvent = new WeakEvent<ServerInfoListHandler, IEnumerable<IServerInfo>, IEnumerable<ServerGid>>();
        private readonly WeakEvent<ServerInfoListHandler, IEnumerable<IServerInfo>, IEnumerable<ServerGid>> m_updateRemoveEvent = new WeakEvent<ServerInfoListHandler, IEnumerable<IServerInfo>, IEnumerable<ServerGid>>();
        private Dictionary<ServerGid, IServerInfo> m_objectMap;
        /// <summary>
        /// Backs Get and Items; only ProcessUi_ writes to it.
        /// </summary>
        private Dictionary<ServerGid, IServerInfo> m_uiObjectMap;
    }
}
