using System;
using System.Linq;
using System.Collections.Generic;

namespace GuiClr.App
{
    ///
    /// Storage and notification for Link info
    ///
    internal class LinkCache
    {

        ///
        /// The unique mapping of Gid -> Link
        /// This map is only updated on the UI thread.
        ///
        private Dictionary<LinkGid, Link> m_objectMap;

        ///
        /// The unique mapping of Gid -> Link
        /// This map can be read on any ui thread.
        ///
        private Dictionary<LinkGid, Link> m_uiObjectMap;

        ///
        /// This is the known map of gids that have delegates registered against
        /// them.
        ///
        public WeakDelegateMap<LinkGid, LinkHandler, Link> DelegateMap
        {
            get { return m_delegateMap; }
        }

        ///
        /// This is the list of all of the links that this store knows about.
        ///
        public IEnumerable<Link> Items
        {
            get { return m_uiObjectMap.Values; }
        }

        ///
        /// This is the event that is broadcast when a link is added to or removed from
        /// the system.
        ///
        public WeakEvent<LinkListHandler, IEnumerable<Link>, IEnumerable<LinkGid>> AddRemove
        {
            get { return m_addRemoveEvent; }
        }

        ///
        /// This is the event that is broadcast when an update to any link in the system
        /// occurs.
        ///
        public WeakEvent<LinkListHandler, IEnumerable<Link>, IEnumerable<LinkGid>> UpdateRemove
        {
            get { return m_updateRemoveEvent; }
        }

        /// <summary>
        /// The batch callback the engine reports link changes through.
        /// </summary>
        internal InfoStoreNotificationCb Notify => ProcessUi_;

        private readonly List<IIndex> m_indexes = new List<IIndex>();

        private readonly WeakDelegateMap<LinkGid, LinkHandler, Link> m_delegateMap = new WeakDelegateMap<LinkGid, LinkHandler, Link>();

        private readonly WeakEvent<LinkListHandler, IEnumerable<Link>, IEnumerable<LinkGid>> m_addRemoveEvent = new WeakEvent<LinkListHandler, IEnumerable<Link>, IEnumerable<LinkGid>>();

        private readonly WeakEvent<LinkListHandler, IEnumerable<Link>, IEnumerable<LinkGid>> m_updateRemoveEvent = new WeakEvent<LinkListHandler, IEnumerable<Link>, IEnumerable<LinkGid>>();

        ///
        /// Default constructor
        ///
        public LinkCache()
        {
            m_objectMap = new Dictionary<LinkGid, Link>();
            m_uiObjectMap = new Dictionary<LinkGid, Link>();
        }

        ///
        /// Add an index
        ///
        public void AddIndex(IIndex index)
        {
            m_indexes.Add(index);
        }

        ///
        /// Method for getting information on Links given
        /// an id in managed memory -- can be called from any ui thread
        ///
        public Link Get(LinkGid id)
        {
            Link link = null;
            m_uiObjectMap.TryGetValue(id, out link);
            return link;
        }

        ///
        /// This method must run on the UI thread.
        ///
        private void ProcessUi_(List<Link> addedOrUpdated, List<Link> added, List<Link> updated, List<LinkGid> removed)
        {
            // first, we SYNCRONOUSLY run over all of the links that we know about
            // we record pointers to the objects such that we can be assured that their
            // values will remain valid while the notification loop is running.
            foreach (var info in addedOrUpdated)
            {
                // Entries are overwritten in place, so a repeated id in the batch leaves the last
                // one in the map.
                m_uiObjectMap[info.Id] = info;
            }

            // Removals are applied after the upserts, so an id that is both upserted and removed
            // in one batch ends up absent.
            foreach (var id in removed)
            {
                m_uiObjectMap.Remove(id);
            }

            // Every index must finish Process before any index notifies, so a listener on one
            // index sees the other indexes already updated.
            foreach (var index in m_indexes)
            {
                index.Process(addedOrUpdated, removed);
            }

            foreach (var index in m_indexes)
            {
                index.SendUiNotifications();
            }

            // Per-item delegates fire only for the updated list. A newly added link is announced
            // through AddRemove and UpdateRemove but never through DelegateMap.
            foreach (var info in updated)
            {
                var id = info.Id;

                m_delegateMap.Raise(id, info);
            }

            // Empty batches raise nothing. The added list holds full links, but removals are
            // reported only as ids because the links are already gone from the map.
            if (added.Count > 0 || removed.Count > 0)
            {
                m_addRemoveEvent.Raise(added, removed);
            }

            // UpdateRemove gets every upserted link, additions included, so a listener on both
            // events sees an added link twice.
            if (addedOrUpdated.Count > 0 || removed.Count > 0)
            {
                m_updateRemoveEvent.Raise(addedOrUpdated, removed);
            }
        }

        ///
        /// Index for link key -> links
        ///
        public class LinkKeyIndex : IIndex
        {
            private IndexValueCb m_indexValueCb;

            private Dictionary<LinkGid, LinkKey> m_mappedIds;

            private Dictionary<LinkKey, Dictionary<LinkGid, Link>> m_mappedInfos;

            private readonly WeakDelegateMap<LinkKey, LinkListHandler, IEnumerable<Link>, IEnumerable<LinkGid>> m_delegateMap;

            private Dictionary<LinkKey, AddRemove_t> m_mappedChanged;

            public virtual void Process(IEnumerable<Link> updated, IEnumerable<LinkGid> removed)
            {
                LinkKey key = null;

                /// 0. Update the gidsMap accordingly
                foreach (var info in updated)
                {
                    // 0.0 get the value of the index for this iteration
                    var newIndex = m_indexValueCb(info);
                    var gid = info.Id;

                    // 0.1 remove from the current entry
                    key = null;
                    // A gid missing from m_mappedIds has never been indexed. It skips the move
                    // step and falls through to be inserted under its new key.
                    if (m_mappedIds.TryGetValue(gid, out key))
                    {
                        // 0.2 check if the index has changed
                        if (key != newIndex)
                        {
                            if (!m_mappedChanged.ContainsKey(key))
                            {
                                m_mappedChanged[key] = new AddRemove_t();
                            }
                            // The old key is flagged removed before its bucket is touched.
                            // Listeners of that key hear about the move even when the bucket has
                            // just been emptied and dropped.
                            m_mappedChanged[key].removed.Add(gid);

                            // 0.3 remove entry
                            Dictionary<LinkGid, Link> infoMap = null;
                            if (m_mappedInfos.TryGetValue(key, out infoMap))
                            {
                                infoMap.Remove(gid);
                                if (infoMap.Count == 0)
                                {
                                    // Empty buckets are dropped, so Get falls back to an empty
                                    // sequence rather than returning an empty live collection.
                                    m_mappedInfos.Remove(key);
                                }
                            }
                        }
                    }

                    // 0.2. Set into new entry
                    Dictionary<LinkGid, Link> infomation = null;
                    if (!m_mappedInfos.TryGetValue(newIndex, out infomation))
                    {
                        infomation = new Dictionary<LinkGid, Link>();
                        m_mappedInfos[newIndex] = infomation;
                    }

                    AddRemove_t changed = null;
                    // A change record is created for the new key even on a plain update.
                    // SendUiNotifications later skips keys whose record has no adds or removes.
                    if (!m_mappedChanged.TryGetValue(newIndex, out changed))
                    {
                        changed = new AddRemove_t();
                        m_mappedChanged[newIndex] = changed;
                    }

                    // Membership is tested before the assignment below. That is what tells a first
                    // insert under this key, such as a move or a new link, apart from an update.
                    if (!infomation.ContainsKey(gid))
                    {
                        // 0.2.1 -- this is an addition to the list -- which is different
                        //          than an update
                        changed.added.Add(info);
                    }

                    // 0.2.2 -- record the addition or update
                    changed.addedOrUpdated.Add(info);
                    infomation[gid] = info;
                    m_mappedIds[gid] = newIndex;
                }

                // 2. Handle removed ids
                foreach (var id in removed)
                {
                    // 3. Remove entry
                    key = null;
                    // Ids this index never saw are ignored, so removing an unknown or
                    // already-removed id raises nothing.
                    if (!m_mappedIds.TryGetValue(id, out key))
                    {
                        // nothing to do here -- continue on
                        continue;
                    }

                    if (!m_mappedChanged.ContainsKey(key))
                    {
                        m_mappedChanged[key] = new AddRemove_t();
                    }
                    m_mappedChanged[key].removed.Add(id);

                    // The reverse mapping is dropped first. A later upsert of the same id in a
                    // following batch is then treated as a new addition.
                    m_mappedIds.Remove(id);

                    Dictionary<LinkGid, Link> coll = null;
                    if (m_mappedInfos.TryGetValue(key, out coll))
                    {
                        coll.Remove(id);
                        if (coll.Count == 0)
                        {
                            m_mappedInfos.Remove(key);
                        }
                    }
                }
            }

            public virtual void SendUiNotifications()
            {
                // Only added and removed are raised. addedOrUpdated is collected but never sent,
                // so in-place updates produce no index notification.
                foreach (var item in m_mappedChanged)
                {
                    if (item.Value.added.Count > 0 || item.Value.removed.Count > 0)
                    {
                        m_delegateMap.Raise(item.Key, item.Value.added, item.Value.removed);
                    }
                }

                // Changes accumulate across Process calls until this clear. Calling Process twice
                // before one send merges both batches into one notification per key.
                m_mappedChanged.Clear();
            }

            public WeakDelegateMap<LinkKey, LinkListHandler, IEnumerable<Link>, IEnumerable<LinkGid>> DelegateMap
            {
                get { return m_delegateMap; }
            }

            ///
            /// Default constructor
            ///
            public LinkKeyIndex(IndexValueCb indexValueCb)
            {
                m_indexValueCb = indexValueCb;
                m_delegateMap = new WeakDelegateMap<LinkKey, LinkListHandler, IEnumerable<Link>, IEnumerable<LinkGid>>();
                m_mappedIds = new Dictionary<LinkGid, LinkKey>();
                m_mappedInfos = new Dictionary<LinkKey, Dictionary<LinkGid, Link>>();
                m_mappedChanged = new Dictionary<LinkKey, AddRemove_t>();
            }

            ///
            /// Get the links for the key
            ///
            public IEnumerable<Link> Get(LinkKey id)
            {
                Dictionary<LinkGid, Link> info = null;
                if (m_mappedInfos.TryGetValue(id, out info))
                {
                    // Returns the live inner collection, which changes on the next Process.
                    // Callers that hold it across batches should copy it.
                    return info.Values;
                }

                return Enumerable.Empty<Link>();
            }

            public class AddRemove_t
            {
                public List<Link> added;

                public List<Link> addedOrUpdated;

                public List<LinkGid> removed;

                public AddRemove_t()
                {
                    added = new List<Link>();
                    addedOrUpdated = new List<Link>();
                    removed = new List<LinkGid>();
                }
            }

            public delegate void IndexNotificationCb(Dictionary<LinkKey, AddRemove_t> mappedChanged);
            public delegate LinkKey IndexValueCb(Link info);
        }

        ///
        /// Index for cluster -> links
        ///
        public class ClusterIndex : IIndex
        {
            private IndexValueCb m_indexValueCb;

            private Dictionary<LinkGid, ClusterGid> m_mappedIds;

            private Dictionary<ClusterGid, Dictionary<LinkGid, Link>> m_mappedInfos;

            private readonly WeakDelegateMap<ClusterGid, LinkListHandler, IEnumerable<Link>, IEnumerable<LinkGid>> m_delegateMap;

            private Dictionary<ClusterGid, AddRemove_t> m_mappedChanged;

            public virtual void Process(IEnumerable<Link> updated, IEnumerable<LinkGid> removed)
            {
                ClusterGid key = null;

                /// 0. Update the gidsMap accordingly
                foreach (var info in updated)
                {
                    // 0.0 get the value of the index for this iteration
                    var newIndex = m_indexValueCb(info);
                    var gid = info.Id;

                    // 0.1 remove from the current entry
                    key = null;
                    // Same flow as LinkKeyIndex.Process, except the keys are ClusterGid.
                    if (m_mappedIds.TryGetValue(gid, out key))
                    {
                        // 0.2 check if the index has changed
                        if ((Gid)key != (Gid)newIndex)
                        {
                            if (!m_mappedChanged.ContainsKey(key))
                            {
                                m_mappedChanged[key] = new AddRemove_t();
                            }
                            m_mappedChanged[key].removed.Add(gid);

                            // 0.3 remove entry
                            Dictionary<LinkGid, Link> infoMap = null;
                            if (m_mappedInfos.TryGetValue(key, out infoMap))
                            {
                                infoMap.Remove(gid);
                                if (infoMap.Count == 0)
                                {
                                    m_mappedInfos.Remove(key);
                                }
                            }
                        }
                    }

                    // 0.2. Set into new entry
                    Dictionary<LinkGid, Link> infomation = null;
                    if (!m_mappedInfos.TryGetValue(newIndex, out infomation))
                    {
                        infomation = new Dictionary<LinkGid, Link>();
                        m_mappedInfos[newIndex] = infomation;
                    }

                    AddRemove_t changed = null;
                    if (!m_mappedChanged.TryGetValue(newIndex, out changed))
                    {
                        changed = new AddRemove_t();
                        m_mappedChanged[newIndex] = changed;
                    }

                    if (!infomation.ContainsKey(gid))
                    {
                        // 0.2.1 -- this is an addition to the list -- which is different
                        //          than an update
                        changed.added.Add(info);
                    }

                    // 0.2.2 -- record the addition or update
                    changed.addedOrUpdated.Add(info);
                    infomation[gid] = info;
                    m_mappedIds[gid] = newIndex;
                }

                // 2. Handle removed ids
                foreach (var id in removed)
                {
                    // 3. Remove entry
                    key = null;
                    if (!m_mappedIds.TryGetValue(id, out key))
                    {
                        // nothing to do here -- continue on
                        continue;
                    }

                    if (!m_mappedChanged.ContainsKey(key))
                    {
                        m_mappedChanged[key] = new AddRemove_t();
                    }
                    m_mappedChanged[key].removed.Add(id);

                    m_mappedIds.Remove(id);

                    Dictionary<LinkGid, Link> coll = null;
                    if (m_mappedInfos.TryGetValue(key, out coll))
                    {
                        coll.Remove(id);
                        if (coll.Count == 0)
                        {
                            m_mappedInfos.Remove(key);
                        }
                    }
                }
            }

            public virtual void SendUiNotifications()
            {
                foreach (var item in m_mappedChanged)
                {
                    // Keys touched only by updates are skipped, because their records have an
                    // empty added list and an empty removed list.
                    if (item.Value.added.Count > 0 || item.Value.removed.Count > 0)
                    {
                        m_delegateMap.Raise(item.Key, item.Value.added, item.Value.removed);
                    }
                }

                // Clearing after the raise loop drops the records even if a handler throws partway
                // through.
                m_mappedChanged.Clear();
            }

            public WeakDelegateMap<ClusterGid, LinkListHandler, IEnumerable<Link>, IEnumerable<LinkGid>> DelegateMap
            {
                get { return m_delegateMap; }
            }

            ///
            /// Default constructor
            ///
            public ClusterIndex(IndexValueCb indexValueCb)
            {
                m_indexValueCb = indexValueCb;
                m_delegateMap = new WeakDelegateMap<ClusterGid, LinkListHandler, IEnumerable<Link>, IEnumerable<LinkGid>>();
                m_mappedIds = new Dictionary<LinkGid, ClusterGid>();
                m_mappedInfos = new Dictionary<ClusterGid, Dictionary<LinkGid, Link>>();
                m_mappedChanged = new Dictionary<ClusterGid, AddRemove_t>();
            }

            public class AddRemove_t
            {
                public List<Link> added;

                public List<Link> addedOrUpdated;

                public List<LinkGid> removed;

                public AddRemove_t()
                {
                    added = new List<Link>();
                    addedOrUpdated = new List<Link>();
                    removed = new List<LinkGid>();
                }
            }

            public delegate void IndexNotificationCb(Dictionary<ClusterGid, AddRemove_t> mappedChanged);
            public delegate ClusterGid IndexValueCb(Link info);
        }

        ///
        /// Common interface for indexes
        ///
        public interface IIndex
        {
            ///
            /// Called when items are updated or removed in the system
            ///
            void Process(IEnumerable<Link> infos, IEnumerable<LinkGid> ids);
            void SendUiNotifications();
        }

        /// <summary>
        /// The argument order matches ProcessUi_, so ProcessUi_ can be bound directly to this
        /// delegate.
        /// </summary>
        public delegate void InfoStoreNotificationCb(List<Link> addedOrUpdated, List<Link> added, List<Link> updated, List<LinkGid> removed);
    }
}
