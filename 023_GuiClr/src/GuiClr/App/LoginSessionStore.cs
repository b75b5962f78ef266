/*
 * Mirrors the cloud store for login sessions. It holds a LoginSessionGid-keyed map that the UI
 * reads, and it takes change batches through Notify, which is bound to ProcessUi_. Each batch
 * updates that map first. Then every index regroups the sessions and reports per-cluster
 * membership changes, and after that per-session and list-wide weak events fire.
 * LoginSessionClusterIndex buckets sessions by a ClusterGid returned from a supplied callback and
 * remembers each session's bucket so that later moves and removals can be reported against the
 * right cluster.
 */
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.App
{
    class LoginSessionStore
    {
        private readonly List<IIndex> m_indexes = new List<IIndex>();
        /// <summary>
        /// Per-session subscribers; a session added in this batch does not trigger them unless it
        /// is also in the updated list.
        /// </summary>
        private readonly WeakDelegateMap<LoginSessionGid, LoginSessionInfoHandler, LoginSessionInfo> m_delegateMap = new WeakDelegateMap<LoginSessionGid, LoginSessionInfoHandler, LoginSessionInfo>();
        private readonly WeakEvent<LoginSessionInfoListHandler, IEnumerable<LoginSessionInfo>, IEnumerable<LoginSessionGid>> m_addRemoveEvent = new WeakEvent<LoginSessionInfoListHandler, IEnumerable<LoginSessionInfo>, IEnumerable<LoginSessionGid>>();
        private readonly WeakEvent<LoginSessionInfoListHandler, IEnumerable<LoginSessionInfo>, IEnumerable<LoginSessionGid>> m_updateRemoveEvent = new WeakEvent<LoginSessionInfoListHandler, IEnumerable<LoginSessionInfo>, IEnumerable<LoginSessionGid>>();

        private Dictionary<LoginSessionGid, LoginSessionInfo> m_objectMap;
        /// <summary>
        /// The only map Get and Items consult; it changes solely when ProcessUi_ applies a batch.
        /// </summary>
        private Dictionary<LoginSessionGid, LoginSessionInfo> m_uiObjectMap;

        public WeakDelegateMap<LoginSessionGid, LoginSessionInfoHandler, LoginSessionInfo> DelegateMap { get { return m_delegateMap; } }

        public LoginSessionStore()
        {
            m_objectMap = new Dictionary<LoginSessionGid, LoginSessionInfo>();
            m_uiObjectMap = new Dictionary<LoginSessionGid, LoginSessionInfo>();
        }

        /// <summary>
        /// The batch callback the engine reports the store's changes through.
        /// </summary>
        internal InfoStoreNotificationCb Notify => ProcessUi_;

        public void AddIndex(IIndex index)
        {
            m_indexes.Add(index);
        }

        /// <summary>
        /// Yields null when the session id is unknown or was removed by an earlier batch.
        /// </summary>
        public LoginSessionInfo Get(LoginSessionGid id)
        {
            LoginSessionInfo info = null;
            m_uiObjectMap.TryGetValue(id, out info);
            return info;
        }

        /// <summary>
        /// Exposes the dictionary's live values rather than a snapshot, so holding an enumeration
        /// across a later batch makes it fail.
        /// </summary>
        public IEnumerable<LoginSessionInfo> Items { get { return m_uiObjectMap.Values; } }
        public WeakEvent<LoginSessionInfoListHandler, IEnumerable<LoginSessionInfo>, IEnumerable<LoginSessionGid>> AddRemove { get { return m_addRemoveEvent; } }
        public WeakEvent<LoginSessionInfoListHandler, IEnumerable<LoginSessionInfo>, IEnumerable<LoginSessionGid>> UpdateRemove { get { return m_updateRemoveEvent; } }

        /// <summary>
        /// Steps run in this order: write the map, let every index process, let every index notify,
        /// then raise events. Listeners therefore always query a store and indexes that already
        /// contain the whole batch.
        /// </summary>
        private void ProcessUi_(
            List<LoginSessionInfo> addedOrUpdated,
            List<LoginSessionInfo> added,
            List<LoginSessionInfo> updated,
            List<LoginSessionGid> removed
            )
        {
            LoginSessionInfo info;

            foreach (var info_ in addedOrUpdated)
            {
                info = info_;
                m_uiObjectMap[info.Id] = info;
            }

            // Because removals follow the writes, an id listed both as updated and as removed is
            // gone afterwards.
            foreach (var id in removed)
            {
                m_uiObjectMap.Remove(id);
            }

            foreach (var index in m_indexes)
            {
                index.Process(addedOrUpdated, removed);
            }

            // Notifications wait until every index has processed, so one cluster listener reading
            // a different index sees it current.
            foreach (var index in m_indexes)
            {
                index.SendUiNotifications();
            }

            // Only sessions in updated reach per-id subscribers, whether or not they also sit in
            // added.
            foreach (var info_ in updated)
            {
                info = info_;
                var id = info.Id;
                m_delegateMap.Raise(id, info);
            }

            // For example, a batch with one updated session and nothing added or removed skips
            // this event.
            if (added.Count > 0 || removed.Count > 0)
            {
                m_addRemoveEvent.Raise(added, removed);
            }

            // Because addedOrUpdated covers both new and changed sessions, this fires for any
            // non-empty batch.
            if (addedOrUpdated.Count > 0 || removed.Count > 0)
            {
                m_updateRemoveEvent.Raise(addedOrUpdated, removed);
            }
        }

        /// <summary>
        /// Hands the native block pointer unchanged to the LoginSessionInfo constructor.
        /// </summary>
        private unsafe LoginSessionInfo CreateManaged_(NativeLayouts.NativeBlockNinetyOne* nativeInfo)
        {
            return new LoginSessionInfo(nativeInfo);
        }

        public class LoginSessionClusterIndex : IIndex
        {
            private IndexValueCb m_indexValueCb;
            /// <summary>
            /// Maps each session to the cluster it was last filed under; removals need it because
            /// they carry only an id.
            /// </summary>
            private Dictionary<LoginSessionGid, ClusterGid> m_mappedIds;
            /// <summary>
            /// A cluster's inner map is dropped as soon as its last session leaves, so present keys
            /// always have members.
            /// </summary>
            private Dictionary<ClusterGid, Dictionary<LoginSessionGid, LoginSessionInfo>> m_mappedInfos;
            private readonly WeakDelegateMap<ClusterGid, LoginSessionInfoListHandler, IEnumerable<LoginSessionInfo>, IEnumerable<LoginSessionGid>> m_delegateMap;
            /// <summary>
            /// Changes gathered by Process and emptied by SendUiNotifications, which keeps the two
            /// calls paired.
            /// </summary>
            private Dictionary<ClusterGid, AddRemove_t> m_mappedChanged;

            public WeakDelegateMap<ClusterGid, LoginSessionInfoListHandler, IEnumerable<LoginSessionInfo>, IEnumerable<LoginSessionGid >> DelegateMap { get { return m_delegateMap; }  }
            public LoginSessionClusterIndex(IndexValueCb indexValueCb)
            {
                m_indexValueCb = indexValueCb;
                m_delegateMap = new WeakDelegateMap<ClusterGid, LoginSessionInfoListHandler, IEnumerable<LoginSessionInfo>  , IEnumerable < LoginSessionGid >> ();
                m_mappedIds = new Dictionary<LoginSessionGid, ClusterGid>();
                m_mappedInfos = new Dictionary<ClusterGid, Dictionary<LoginSessionGid, LoginSessionInfo>>();
                m_mappedChanged = new Dictionary<ClusterGid, AddRemove_t>();
            }

            /// <summary>
            /// Gives the live values for the cluster, or an empty sequence instead of null when the
            /// cluster is unknown or empty.
            /// </summary>
            public IEnumerable<LoginSessionInfo> Get(ClusterGid id)
            {
                Dictionary<LoginSessionGid, LoginSessionInfo> map = null;

                if (m_mappedInfos.TryGetValue(id, out map))
                {
                    return map.Values;
                }

                return Enumerable.Empty<LoginSessionInfo>();
            }

            public class AddRemove_t
            {
                public List<LoginSessionInfo> added;
                public List<LoginSessionInfo> addedOrUpdated;
                public List<LoginSessionGid> removed;

                public AddRemove_t()
                {
                    added = new List<LoginSessionInfo>();
                    addedOrUpdated = new List<LoginSessionInfo>();
                    removed = new List<LoginSessionGid>();
                }
            }

            public delegate void IndexNotificationCb(Dictionary<ClusterGid, AddRemove_t> mappedChanged);
            public delegate ClusterGid IndexValueCb(LoginSessionInfo info);

            /// <summary>
            /// A session whose callback result differs from its recorded cluster is filed as
            /// removed under the old one and deleted from its map. It is filed as added in the new
            /// cluster only when that map does not hold it yet. For example, a session X moving
            /// from cluster P to Q yields P removed [X] and Q added [X].
            /// </summary>
            public virtual void Process(IEnumerable<LoginSessionInfo> updated, IEnumerable<LoginSessionGid> removed)
            {
                ClusterGid g;
                ClusterGid newIdx;
                LoginSessionInfo info;
                AddRemove_t change;
                Dictionary<LoginSessionGid, LoginSessionInfo> mappedForCluster;
                Dictionary<LoginSessionGid, LoginSessionInfo> mappedForClusterTmp;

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
                        mappedForCluster = new Dictionary<LoginSessionGid, LoginSessionInfo>();
                        m_mappedInfos[newIdx] = mappedForCluster;
                    }
                    change = null;
                    if (!m_mappedChanged.TryGetValue(newIdx, out change))
                    {
                        change = new AddRemove_t();
                        m_mappedChanged[newIdx] = change;
                    }

                    // Sessions updated in place, and ids seen twice in one batch, are already in
                    // the map, so they go only to addedOrUpdated.
                    if (!mappedForCluster.ContainsKey(id))
                    {
                        change.added.Add(info);
                    }

                    change.addedOrUpdated.Add(info);

                    mappedForCluster[id] = info;
                    m_mappedIds[id] = newIdx;
                }
                // A removed id that this index never mapped is ignored, and no cluster is marked
                // changed.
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
            /// Only clusters that gained or lost sessions raise, so in-place updates produce no
            /// cluster notification; the clear afterwards prevents repeats.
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
        /// Its parameters line up with ProcessUi_, which is what lets Notify return that method as
        /// this delegate.
        /// </summary>
        public delegate void InfoStoreNotificationCb(List<LoginSessionInfo> addedOrUpdated, List<LoginSessionInfo> added, List<LoginSessionInfo> updated, List<LoginSessionGid> removed);

        /// <summary>
        /// A store drives an index by calling Process for a batch and then SendUiNotifications to
        /// flush what Process recorded.
        /// </summary>
        public interface IIndex
        {
            void Process(IEnumerable<LoginSessionInfo> infos, IEnumerable<LoginSessionGid> ids);
            void SendUiNotifications();
        }
    }
}
