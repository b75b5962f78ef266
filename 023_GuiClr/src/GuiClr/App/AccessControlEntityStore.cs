/*
 * Keeps a UI-side cache of access-control entity statuses, keyed by id, and passes on each batch
 * of changes that arrives through Notify. ProcessUi_ first applies the batch to the cache. Each
 * registered index then regroups entities, and only after all indexes have done so does each one
 * send its per-group notifications. Per-entity handlers for updated items run next, then the two
 * list events. An index only sees batches that arrive after AddIndex, because Process is given the
 * batch and not the cache.
 */
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.App {
    internal class AccessControlEntityStore{
        /// <summary>
        /// Handlers keyed by entity id; each is raised with the new status only when that entity is
        /// in a batch's updated list, not when it is first added.
        /// </summary>
        public WeakDelegateMap<AccessControlGid, AccessControlEntityStatusHandler, IAccessControlEntityStatus> DelegateMap {
            get { return m_delegateMap; }
        }

        /// <summary>
        /// A live view over the cache's values, so it changes as later batches arrive; enumerating
        /// it while a batch is processed would fail.
        /// </summary>
        public IEnumerable<IAccessControlEntityStatus> Items {
            get { return m_uiObjectMap.Values; }
        }

        /// <summary>
        /// Raised only when a batch has additions or removals, with just the added statuses and the
        /// removed ids.
        /// </summary>
        public WeakEvent<AccessControlEntityStatusListHandler, IEnumerable<IAccessControlEntityStatus>, IEnumerable<AccessControlGid>> AddRemove {
            get { return m_addRemoveEvent; }
        }

        /// <summary>
        /// Raised with every added-or-updated status and the removed ids whenever either list is
        /// non-empty, so it covers pure updates too.
        /// </summary>
        public WeakEvent<AccessControlEntityStatusListHandler, IEnumerable<IAccessControlEntityStatus>, IEnumerable<AccessControlGid>> UpdateRemove {
            get { return m_updateRemoveEvent; }
        }

        private readonly List<IIndex> m_indexes = new List<IIndex>();

        private readonly WeakDelegateMap<AccessControlGid, AccessControlEntityStatusHandler, IAccessControlEntityStatus> m_delegateMap =
            new WeakDelegateMap<AccessControlGid, AccessControlEntityStatusHandler, IAccessControlEntityStatus>();

        private readonly WeakEvent<AccessControlEntityStatusListHandler, IEnumerable<IAccessControlEntityStatus>, IEnumerable<AccessControlGid>> m_addRemoveEvent =
            new WeakEvent<AccessControlEntityStatusListHandler, IEnumerable<IAccessControlEntityStatus>, IEnumerable<AccessControlGid>>();

        private readonly WeakEvent<AccessControlEntityStatusListHandler, IEnumerable<IAccessControlEntityStatus>, IEnumerable<AccessControlGid>> m_updateRemoveEvent =
            new WeakEvent<AccessControlEntityStatusListHandler, IEnumerable<IAccessControlEntityStatus>, IEnumerable<AccessControlGid>>();

        /// <summary>
        /// The batch callback the engine reports entity status changes through.
        /// </summary>
        internal InfoStoreNotificationCb Notify => ProcessUi_;

        public AccessControlEntityStore() {
            m_objectMap = new Dictionary<AccessControlGid, IAccessControlEntityStatus>();
            m_uiObjectMap = new Dictionary<AccessControlGid, IAccessControlEntityStatus>();
        }

        /// <summary>
        /// No duplicate check: an index added twice is processed and notified twice per batch.
        /// </summary>
        public void AddIndex(IIndex index) {
            m_indexes.Add(index);
        }

        /// <summary>
        /// Returns null for an id that was never reported or was removed by a later batch.
        /// </summary>
        public IAccessControlEntityStatus Get(AccessControlGid id) {
            IAccessControlEntityStatus result = null;

            m_uiObjectMap.TryGetValue(id, out result);

            return result;
        }

        /// <summary>
        /// The cache is written before any notification, so handlers that call Get see the new
        /// state. Removals are applied after additions, so an id that appears in both lists ends up
        /// absent.
        /// </summary>
        private void ProcessUi_(List<IAccessControlEntityStatus>
            addedOrUpdated, List<IAccessControlEntityStatus> added, List<IAccessControlEntityStatus> updated, List<AccessControlGid> removed) {
            foreach (var info in addedOrUpdated) {
                m_uiObjectMap[info.Id] = info;
            }

            foreach (var id in removed) {
                m_uiObjectMap.Remove(id);
            }

            // Every index finishes Process before any index sends. A handler on one index's groups
            // therefore sees all indexes already updated.
            foreach (var index in m_indexes) {
                index.Process(addedOrUpdated, removed);
            }

            foreach (var index in m_indexes) {
                index.SendUiNotifications();
            }

            // Only the updated list drives per-entity handlers; entities that are only in the
            // added list reach listeners through AddRemove instead.
            foreach (var info in updated) {
                var id = info.Id;
                m_delegateMap.Raise(id, info);
            }

            if (added.Count > 0 || removed.Count > 0) {
                m_addRemoveEvent.Raise(added, removed);
            }

            if (addedOrUpdated.Count > 0 || removed.Count > 0) {
                m_updateRemoveEvent.Raise(addedOrUpdated, removed);
            }
        }

        /// <summary>
        /// Wraps a native status block in a managed IAccessControlEntityStatus through
        /// AccessControlEntityStatus.Create.
        /// </summary>
        private unsafe IAccessControlEntityStatus CreateManaged_(NativeLayouts.OpaqueBlock16_075* nativeInfo) {
            return AccessControlEntityStatus.Create(nativeInfo);
        }

        /// <summary>
        /// Groups entities by a key that the callback computes from each status. m_mappedIds
        /// records each entity's current key, m_mappedInfos holds the members of each group, and
        /// m_mappedChanged buffers per-group changes until SendUiNotifications.
        /// </summary>
        public class ValueIndex : IIndex {
            private IndexValueCb m_indexValueCb;

            public virtual void Process(IEnumerable<IAccessControlEntityStatus> updated, IEnumerable<AccessControlGid> removed) {
                foreach (var info in updated) {
                    // The key is recomputed on every update, so a change in the status's data can
                    // move the entity to another group.
                    var newId = m_indexValueCb(info);
                    var id = info.Id;

                    AccessControlGid oldId = null;
                    if (m_mappedIds.TryGetValue(id, out oldId)) {
                        // Casting both to Gid makes the comparison by entity id rather than
                        // by reference, so an equal key that arrives as a new object does not
                        // count as a move. A real move queues a removal under the old key and
                        // takes the entity out of that group.
                        if ((Gid)oldId != (Gid)newId) {
                            if (!m_mappedChanged.ContainsKey(
                                oldId)) {
                                m_mappedChanged[oldId] =
                                    new AddRemove_t();
                            }

                            m_mappedChanged[oldId].removed.Add(id);

                            Dictionary<AccessControlGid, IAccessControlEntityStatus> old_;

                            if (m_mappedInfos.TryGetValue(oldId, out old_)) {
                                old_.Remove(id);

                                // An emptied group is dropped, so Get falls back to an empty
                                // sequence for it.
                                if (old_.Count == 0) {
                                    m_mappedInfos.Remove(oldId);
                                }
                            }
                        }
                    }

                    Dictionary<AccessControlGid, IAccessControlEntityStatus> new_ = null;
                    if (!m_mappedInfos.TryGetValue(newId, out new_)) {
                        new_ = new Dictionary<AccessControlGid, IAccessControlEntityStatus>();
                        m_mappedInfos[newId] = new_;
                    }

                    AddRemove_t addRemove = null;
                    if (!m_mappedChanged.TryGetValue(newId, out addRemove)) {
                        addRemove = new AddRemove_t();
                        m_mappedChanged[newId] = addRemove;
                    }

                    // Entity 7 moving from group A to B is queued as removed from A and added to
                    // B. If it stays in A, it goes only into A's addedOrUpdated, so no group event
                    // fires for it.
                    if (!new_.ContainsKey(id)) {
                        addRemove.added.Add(info);
                    }

                    addRemove.addedOrUpdated.Add(info);

                    new_[id] = info;
                    m_mappedIds[id] = newId;
                }

                // Ids this index never grouped are skipped, so a removal for an unknown entity is
                // ignored.
                foreach (var id in removed) {
                    AccessControlGid oldId = null;
                    if (!m_mappedIds.TryGetValue(id, out oldId)) {
                        continue;
                    }

                    if (!m_mappedChanged.ContainsKey(
                        oldId)) {
                        m_mappedChanged[oldId] =
                            new AddRemove_t();
                    }

                    m_mappedChanged[oldId].removed.Add(id);

                    m_mappedIds.Remove(id);

                    Dictionary<AccessControlGid, IAccessControlEntityStatus> old_;
                    if (m_mappedInfos.TryGetValue(oldId, out old_)) {
                        old_.Remove(id);

                        if (old_.Count == 0) {
                            m_mappedInfos.Remove(oldId);
                        }
                    }
                }
            }

            /// <summary>
            /// Raises a group's handlers only when it gained or lost members; the addedOrUpdated
            /// list is buffered but not passed on. The buffer is cleared afterwards so the next
            /// batch starts empty.
            /// </summary>
            public virtual void SendUiNotifications() {
                foreach (var kvp in m_mappedChanged) {
                    if (kvp.Value.added.Count > 0 ||
                        kvp.Value.removed.Count > 0) {
                        m_delegateMap.Raise(
                            kvp.Key,
                            kvp.Value.added,
                            kvp.Value.removed);
                    }
                }

                m_mappedChanged.Clear();
            }

            private readonly
            WeakDelegateMap<AccessControlGid, AccessControlEntityStatusListHandler, IEnumerable<IAccessControlEntityStatus>, IEnumerable<AccessControlGid>>
            m_delegateMap;

            public WeakDelegateMap
            <AccessControlGid, AccessControlEntityStatusListHandler, IEnumerable<IAccessControlEntityStatus>, IEnumerable<AccessControlGid>>
            DelegateMap { get { return m_delegateMap; } }

            /// <summary>
            /// Pending changes for one group within a single batch.
            /// </summary>
            public class AddRemove_t {
                public List<IAccessControlEntityStatus> added;

                public List<IAccessControlEntityStatus> addedOrUpdated;

                public List<AccessControlGid> removed;

                public AddRemove_t() {
                    added = new List<IAccessControlEntityStatus>();
                    addedOrUpdated = new List<IAccessControlEntityStatus>();
                    removed = new List<AccessControlGid>();
                }
            }

            public delegate void IndexNotificationCb(
                Dictionary<AccessControlGid, AddRemove_t> mappedChanged);

            /// <summary>
            /// Returns the group key for a status; statuses with equal keys share a group.
            /// </summary>
            public delegate AccessControlGid IndexValueCb(IAccessControlEntityStatus info);

            public ValueIndex(IndexValueCb indexValueCb) {
                m_indexValueCb = indexValueCb;
                m_delegateMap =
                    new WeakDelegateMap<AccessControlGid, AccessControlEntityStatusListHandler, IEnumerable<IAccessControlEntityStatus>, IEnumerable<AccessControlGid>>(
                    );

                m_mappedIds = new Dictionary<AccessControlGid, AccessControlGid>();

                m_mappedInfos =
                    new Dictionary<AccessControlGid, Dictionary<AccessControlGid, IAccessControlEntityStatus>>();

                m_mappedChanged = new Dictionary<AccessControlGid, AddRemove_t>();
            }

            /// <summary>
            /// Returns a live view of the group's members, which changes as later batches arrive.
            /// </summary>
            public IEnumerable<IAccessControlEntityStatus> Get(AccessControlGid id) {
                Dictionary<AccessControlGid, IAccessControlEntityStatus> mapped = null;
                if (m_mappedInfos.TryGetValue(id, out mapped)) {
                    return mapped.Values;
                }

                return Enumerable.Empty<IAccessControlEntityStatus>();
            }

            private Dictionary
            <AccessControlGid, AccessControlGid> m_mappedIds;

            private Dictionary
            <AccessControlGid, Dictionary<AccessControlGid, IAccessControlEntityStatus>> m_mappedInfos;

            private Dictionary
            <AccessControlGid, AddRemove_t> m_mappedChanged;
        }

        /// <summary>
        /// Process applies a batch and SendUiNotifications publishes it; the store calls them in
        /// that order, once each per batch.
        /// </summary>
        public interface IIndex {
            void Process(IEnumerable<IAccessControlEntityStatus> infos, IEnumerable<AccessControlGid> ids);

            void SendUiNotifications();
        }

        /// <summary>
        /// The four lists of one batch, as handed to ProcessUi_. The store itself does not check
        /// that addedOrUpdated contains the added and updated items.
        /// </summary>
        public delegate void InfoStoreNotificationCb(List<IAccessControlEntityStatus> addedOrUpdated, List<IAccessControlEntityStatus> added,
            List<IAccessControlEntityStatus> updated, List<AccessControlGid> removed);

        private Dictionary
        <AccessControlGid, IAccessControlEntityStatus> m_objectMap;

        /// <summary>
        /// The cache read by Get and Items; ProcessUi_ is the only code shown that writes it.
        /// </summary>
        private Dictionary
        <AccessControlGid, IAccessControlEntityStatus> m_uiObjectMap;
    }
}
