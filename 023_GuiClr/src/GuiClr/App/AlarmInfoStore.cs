/*
 * Keeps the latest alarm record for each id as the UI sees it and sends each batch of alarm
 * changes out to registered indexes and listeners. A batch arrives through Notify as four lists
 * and is handled by ProcessUi_. It first writes added-or-updated records into the map and drops
 * removed ids. Every index then folds the batch in and raises its own per-cluster notifications,
 * and after that the per-id handlers and the two list events fire. An index learns of records only
 * from batches it processes, so one added later does not see records already stored.
 * AlarmClusterIndex groups records by the cluster id its callback returns and reports, per
 * cluster, which records joined or left.
 */
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.App
{
    internal class AlarmInfoStore
    {
        
        private readonly List<IIndex> m_indexes = new List<IIndex> ();
        private Dictionary<AlarmGid, IAlarmInfo> m_objectMap;
        /// <summary>
        /// The map that Get and Items read; it holds the last record received for each id that has
        /// not been removed since.
        /// </summary>
        private Dictionary<AlarmGid, IAlarmInfo> m_uiObjectMap;

        /// <summary>
        /// Per-id handlers, raised with the new record when a batch lists that id in updated;
        /// records only in added do not raise them.
        /// </summary>
        private readonly WeakDelegateMap<AlarmGid, AlarmInfoHandler, IAlarmInfo> m_delegateMap
            = new WeakDelegateMap<AlarmGid, AlarmInfoHandler, IAlarmInfo> ();
        public WeakDelegateMap<AlarmGid, AlarmInfoHandler, IAlarmInfo> DelegateMap { get { return m_delegateMap; } }


        /// <summary>
        /// A live view of the map's values, not a copy, so it reflects later batches.
        /// </summary>
        public IEnumerable<IAlarmInfo> Items { get { return m_uiObjectMap.Values; } }

        /// <summary>
        /// Raised once per batch with the added records and removed ids, and only when at least one
        /// of those lists is non-empty.
        /// </summary>
        private readonly WeakEvent<AlarmInfoListHandler, IEnumerable<IAlarmInfo>, IEnumerable<AlarmGid>> m_addRemoveEvent
            = new WeakEvent<AlarmInfoListHandler, IEnumerable<IAlarmInfo>, IEnumerable<AlarmGid>> ();
        public WeakEvent<AlarmInfoListHandler, IEnumerable<IAlarmInfo>, IEnumerable<AlarmGid>> AddRemove { get { return m_addRemoveEvent; } }


        /// <summary>
        /// Raised with addedOrUpdated and removed; an update-only batch raises this event but not
        /// AddRemove.
        /// </summary>
        private readonly WeakEvent<AlarmInfoListHandler, IEnumerable<IAlarmInfo>, IEnumerable<AlarmGid>> m_updateRemoveEvent
            = new WeakEvent<AlarmInfoListHandler, IEnumerable<IAlarmInfo>, IEnumerable<AlarmGid>> ();
        public WeakEvent<AlarmInfoListHandler, IEnumerable<IAlarmInfo>, IEnumerable<AlarmGid>> UpdateRemove { get { return m_updateRemoveEvent; } }
        

        /// <summary>
        /// The batch callback the engine reports alarm changes through.
        /// </summary>
        internal InfoStoreNotificationCb Notify => ProcessUi_;

        public AlarmInfoStore ()
        {
            m_objectMap = new Dictionary<AlarmGid, IAlarmInfo> ();
            m_uiObjectMap = new Dictionary<AlarmGid, IAlarmInfo> ();
        }

        /// <summary>
        /// Indexes are processed in the order they were added.
        /// </summary>
        public void AddIndex (IIndex index)
        {
            m_indexes.Add (index);
        }

        /// <summary>
        /// Returns null for an id that was never stored or has been removed.
        /// </summary>
        public IAlarmInfo Get (AlarmGid id)
        {
            IAlarmInfo ret;
            m_uiObjectMap.TryGetValue (id, out ret);
            return ret;
        }

        /// <summary>
        /// The map is written before anything is notified, so handlers that call Get or Items
        /// already see the new state. Removals run after writes, so an id that is both written and
        /// removed in one batch ends up absent.
        /// </summary>
        private void ProcessUi_ (List<IAlarmInfo> addedOrUpdated,List<IAlarmInfo> added, List<IAlarmInfo> updated, List<AlarmGid> removed)
        {
            // update object maps first
            foreach (var info in addedOrUpdated)
                m_uiObjectMap [info.Id] = info;
            foreach (var id in removed)
                m_uiObjectMap.Remove (id);
            // notify indexes
            foreach (var index in m_indexes)
                index.Process (addedOrUpdated, removed);
            // Every index processes the whole batch before any index sends, so a cluster listener
            // never sees another index half-updated.
            foreach (var index in m_indexes)
                index.SendUiNotifications ();
            // last, notify updated
            foreach (var info in updated)
                m_delegateMap.Raise (info.Id, info);
            // The batch lists are passed on directly, so listeners receive the same List instances
            // the caller built.
            if (added.Count > 0 || removed.Count > 0)
                m_addRemoveEvent.Raise (added, removed);
            if (addedOrUpdated.Count > 0 || removed.Count > 0)
                m_updateRemoveEvent.Raise (addedOrUpdated, removed);
        }

        unsafe private IAlarmInfo CreateManaged_ (NativeLayouts.OpaqueBlock16_089* nativeInfo)
        {
            return AlarmInfo.Create (nativeInfo);
        }

        public interface IIndex
        {
            void Process (IEnumerable<IAlarmInfo> infos, IEnumerable<AlarmGid> ids);
            void SendUiNotifications ();
        }
        /// <summary>
        /// The shape of Notify: addedOrUpdated is expected to hold the records of added plus those
        /// of updated, because only addedOrUpdated feeds the map and the indexes.
        /// </summary>
        public delegate void InfoStoreNotificationCb (
            List<IAlarmInfo> addedOrUpdated,
            List<IAlarmInfo> added,
            List<IAlarmInfo> updated,
            List<AlarmGid> removed);

        /// <summary>
        /// Tracks which cluster each alarm id belongs to (m_mappedIds) and which records each
        /// cluster holds (m_mappedInfos). Process stores per-cluster changes in m_mappedChanged
        /// until SendUiNotifications raises and clears them.
        /// </summary>
        public class AlarmClusterIndex : IIndex
        {
            public delegate void IndexNotificationCb (Dictionary<ClusterGid, AddRemove_t> mappedChanged);
            public delegate ClusterGid IndexValueCb (IAlarmInfo info);

            /// <summary>
            /// Example: record A was in cluster c1 and the callback now returns c2. c1 gets A in
            /// removed and its bucket loses A, and the bucket is dropped if it becomes empty. c2
            /// gets A in both added and addedOrUpdated, and m_mappedIds then points A to c2.
            /// </summary>
            public virtual void Process (IEnumerable<IAlarmInfo> updated, IEnumerable<AlarmGid> removed)
            {
                AlarmGid id;
                Dictionary<AlarmGid, IAlarmInfo> ainfos;
                ainfos = null; ClusterGid newVal; AddRemove_t addRemoveVal;
                Dictionary<AlarmGid, IAlarmInfo> removed_emap2InfoMap; ClusterGid removed_emap2EmapId;
                foreach (var ainfo in updated)
                {
                    newVal = m_indexValueCb.Invoke (ainfo);
                    id = ainfo.Id;
                    ClusterGid emapId = null;
                    // Clusters are compared as Gid values. A record whose cluster is
                    // unchanged is reported only in addedOrUpdated, never in added.
                    if (m_mappedIds.TryGetValue (id, out emapId)
                        && (Gid)emapId != (Gid)newVal)
                    {
                        if (false == m_mappedChanged.ContainsKey (emapId)) m_mappedChanged [emapId] = new AddRemove_t ();
                        m_mappedChanged [emapId].removed.Add (id);
                        removed_emap2InfoMap = null;
                        if (m_mappedInfos.TryGetValue (emapId, out removed_emap2InfoMap))
                        {
                            removed_emap2InfoMap.Remove (id);
                            if (removed_emap2InfoMap.Count == 0)
                                m_mappedInfos.Remove (emapId);
                        }
                    }
                    // Creates the bucket for a cluster the first time a record maps to it.
                    if (false == m_mappedInfos.TryGetValue (newVal, out ainfos))
                    {
                        ainfos = new Dictionary<AlarmGid, IAlarmInfo> ();
                        m_mappedInfos [newVal] = ainfos;
                    }
                    
                    if (false == m_mappedChanged.TryGetValue (newVal, out addRemoveVal))
                    {
                        addRemoveVal = new AddRemove_t ();
                        m_mappedChanged [newVal] = addRemoveVal;
                    }
                    // "Added" is judged against the new cluster's bucket, so a record that moved
                    // counts as added to its new cluster, while a repeat update within the same
                    // cluster lands only in addedOrUpdated.
                    if (false == ainfos.ContainsKey (id))
                    {
                        addRemoveVal.added.Add (ainfo);
                    }
                    addRemoveVal.addedOrUpdated.Add (ainfo);
                    // set it for sure
                    ainfos [id] = ainfo;
                    m_mappedIds [id] = newVal;
                }
                // Removed ids this index never mapped are skipped; for the others, the id is
                // listed as removed for its last cluster and taken out of that cluster's bucket.
                foreach (var id0 in removed)
                {
                    removed_emap2EmapId = null; if (false == m_mappedIds.TryGetValue (id0, out removed_emap2EmapId)) continue;
                    if (false == m_mappedChanged.ContainsKey (removed_emap2EmapId)) m_mappedChanged [removed_emap2EmapId] = new AddRemove_t ();
                    m_mappedChanged [removed_emap2EmapId].removed.Add (id0);
                    m_mappedIds.Remove (id0);
                    removed_emap2InfoMap = null;
                    if (m_mappedInfos.TryGetValue (removed_emap2EmapId, out removed_emap2InfoMap))
                    {
                        removed_emap2InfoMap.Remove (id0);
                        if (removed_emap2InfoMap.Count == 0) m_mappedInfos.Remove (removed_emap2EmapId);
                    }
                }
            }

            /// <summary>
            /// A cluster whose pending entry holds only addedOrUpdated records raises nothing. The
            /// pending changes are cleared in every case, so nothing carries over to the next
            /// batch.
            /// </summary>
            public virtual void SendUiNotifications ()
            {
                foreach (var mapEntry in m_mappedChanged)
                {
                    if (mapEntry.Value.added.Count > 0 || mapEntry.Value.removed.Count > 0)
                    {
                        m_delegateMap.Raise (mapEntry.Key, mapEntry.Value.added, mapEntry.Value.removed);
                    }
                }
                m_mappedChanged.Clear ();
            }

            private readonly WeakDelegateMap<ClusterGid, AlarmInfoListHandler, IEnumerable<IAlarmInfo>, IEnumerable<AlarmGid>> m_delegateMap;
            public WeakDelegateMap<ClusterGid, AlarmInfoListHandler, IEnumerable<IAlarmInfo>, IEnumerable<AlarmGid>> DelegateMap { get { return m_delegateMap; } }

            private IndexValueCb m_indexValueCb;
            private Dictionary<AlarmGid, ClusterGid> m_mappedIds;
            private Dictionary<ClusterGid, Dictionary<AlarmGid, IAlarmInfo>> m_mappedInfos;
            public AlarmClusterIndex (IndexValueCb indexValueCb)
            {
                m_indexValueCb = indexValueCb;
                m_delegateMap = new WeakDelegateMap<ClusterGid, AlarmInfoListHandler, IEnumerable<IAlarmInfo>, IEnumerable<AlarmGid>> ();
                m_mappedIds = new Dictionary<AlarmGid, ClusterGid> ();
                m_mappedInfos = new Dictionary<ClusterGid, Dictionary<AlarmGid, IAlarmInfo>> ();
                m_mappedChanged = new Dictionary<ClusterGid, AddRemove_t> ();
            }

            /// <summary>
            /// Returns the live values of the cluster's bucket, or an empty sequence when the
            /// cluster has no records, since empty buckets are removed.
            /// </summary>
            public IEnumerable<IAlarmInfo> Get (ClusterGid id)
            {
                Dictionary<AlarmGid, IAlarmInfo> ret = null;
                if (m_mappedInfos.TryGetValue (id, out ret))
                    return ret.Values;
                return Enumerable.Empty<IAlarmInfo> ();
            }

            private Dictionary<ClusterGid, AddRemove_t> m_mappedChanged;

            /// <summary>
            /// The changes for one cluster, gathered during one Process call.
            /// </summary>
            public class AddRemove_t {
                public List<IAlarmInfo> added;
                public List<IAlarmInfo> addedOrUpdated;
                public List<AlarmGid> removed;

                public AddRemove_t ()
                {
                    added = new List<IAlarmInfo> ();
                    addedOrUpdated = new List<IAlarmInfo> ();
                    removed = new List<AlarmGid> ();
                }
            }

        }
    }
}
