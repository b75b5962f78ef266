/*
 * Keeps the latest web link record for each id as the UI sees it and sends each change out to
 * registered indexes and listeners, in the same order as the alarm store. ProcessUi_ writes
 * added-or-updated links into the map and drops removed ids. It then lets every index process the
 * change and send its per-cluster notifications, and finally raises per-id handlers for updated
 * links and the two list events. Apply is the entry point for changes here: it turns one added,
 * updated or removed link into the four lists ProcessUi_ expects. WebLinkClusterIndex groups links
 * by the cluster id its callback returns and reports, per cluster, which links joined or left.
 */
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.App
{
    internal class WebLinkInfoStore
    {
        private readonly List<IIndex> m_indexes = new List<IIndex> ();
        private Dictionary<WebLinkGid, WebLinkInfo> m_objectMap;
        /// <summary>
        /// The map that Get and Items read, holding the last record received for each link id not
        /// removed since.
        /// </summary>
        private Dictionary<WebLinkGid, WebLinkInfo> m_uiObjectMap;

        /// <summary>
        /// Per-id handlers, raised only for links passed in the updated list, not for newly added
        /// ones.
        /// </summary>
        private readonly WeakDelegateMap<WebLinkGid, WebLinkInfoHandler, WebLinkInfo> m_delegateMap
            = new WeakDelegateMap<WebLinkGid, WebLinkInfoHandler, WebLinkInfo> ();
        public WeakDelegateMap<WebLinkGid, WebLinkInfoHandler, WebLinkInfo> DelegateMap { get { return m_delegateMap; } }


        /// <summary>
        /// A live view over the map's values, not a copy.
        /// </summary>
        public IEnumerable<WebLinkInfo> Items { get { return m_uiObjectMap.Values; } }

        /// <summary>
        /// Raised only when the change added a new link or removed a stored one.
        /// </summary>
        private readonly WeakEvent<WebLinkInfoListHandler, IEnumerable<WebLinkInfo>, IEnumerable<WebLinkGid>> m_addRemoveEvent
            = new WeakEvent<WebLinkInfoListHandler, IEnumerable<WebLinkInfo>, IEnumerable<WebLinkGid>> ();
        public WeakEvent<WebLinkInfoListHandler, IEnumerable<WebLinkInfo>, IEnumerable<WebLinkGid>> AddRemove { get { return m_addRemoveEvent; } }


        /// <summary>
        /// Raised when any link was written or removed, so an update to a known link raises this
        /// but not AddRemove.
        /// </summary>
        private readonly WeakEvent<WebLinkInfoListHandler, IEnumerable<WebLinkInfo>, IEnumerable<WebLinkGid>> m_updateRemoveEvent
            = new WeakEvent<WebLinkInfoListHandler, IEnumerable<WebLinkInfo>, IEnumerable<WebLinkGid>> ();
        public WeakEvent<WebLinkInfoListHandler, IEnumerable<WebLinkInfo>, IEnumerable<WebLinkGid>> UpdateRemove { get { return m_updateRemoveEvent; } }


        public WebLinkInfoStore ()
        {
            m_objectMap = new Dictionary<WebLinkGid, WebLinkInfo> ();
            m_uiObjectMap = new Dictionary<WebLinkGid, WebLinkInfo> ();
        }

        /// <summary>
        /// Indexes see changes from the moment they are added; links stored earlier never reach
        /// them.
        /// </summary>
        public void AddIndex (IIndex index)
        {
            m_indexes.Add (index);
        }

        /// <summary>
        /// Returns null for an id that is unknown or removed.
        /// </summary>
        public WebLinkInfo Get (WebLinkGid id)
        {
            WebLinkInfo ret;
            m_uiObjectMap.TryGetValue (id, out ret);
            return ret;
        }

        /// <summary>
        /// Writes come before notifications so handlers reading Get or Items see the change;
        /// removals follow writes, so an id in both lists ends up absent.
        /// </summary>
        private void ProcessUi_ (List<WebLinkInfo> addedOrUpdated, List<WebLinkInfo> added, List<WebLinkInfo> updated, List<WebLinkGid> removed)
        {
            // update object maps first
            foreach (var info in addedOrUpdated)
                m_uiObjectMap [info.Id] = info;
            foreach (var id in removed)
                m_uiObjectMap.Remove (id);
            // notify indexes
            foreach (var index in m_indexes)
                index.Process (addedOrUpdated, removed);
            // All indexes finish Process before any of them sends, so listeners see every index in
            // its new state.
            foreach (var index in m_indexes)
                index.SendUiNotifications ();
            // last, notify updated
            foreach (var info in updated)
                m_delegateMap.Raise (info.Id, info);
            if (added.Count > 0 || removed.Count > 0)
                m_addRemoveEvent.Raise (added, removed);
            if (addedOrUpdated.Count > 0 || removed.Count > 0)
                m_updateRemoveEvent.Raise (addedOrUpdated, removed);
        }

        /// <summary>
        /// One change from WebLinksManager: a link added or updated, or removed by id.
        /// </summary>
        internal void Apply (WebLinkInfo addedOrUpdated, WebLinkGid removed)
        {
            // Example: a new link L gives changed = [L] and bKnown false, so added is changed and
            // updated is empty; AddRemove and UpdateRemove fire, but the per-id handler does not.
            // Applying L again gives bKnown true, so L goes into updated and the per-id handler
            // fires. The same list instance serves as addedOrUpdated and as either added or
            // updated.
            var changed = new List<WebLinkInfo> ();
            if (addedOrUpdated != null)
                changed.Add (addedOrUpdated);
            // Must be computed before ProcessUi_ writes the map, or every link would look already
            // known.
            bool bKnown = addedOrUpdated != null && m_uiObjectMap.ContainsKey (addedOrUpdated.Id);
            // A removed id is passed only if the map holds it, so removing an unknown id, with no
            // link given, yields empty lists and raises nothing.
            ProcessUi_ (changed, bKnown ? new List<WebLinkInfo> () : changed, bKnown ? changed : new List<WebLinkInfo> (),
                removed != null && m_uiObjectMap.ContainsKey (removed) ? new List<WebLinkGid> { removed } : new List<WebLinkGid> ());
        }

        /// <summary>
        /// create a managed WLI after returning from native code
        /// </summary>
        unsafe private WebLinkInfo CreateManaged_ (NativeLayouts.NativeBlockNinetySix* nativeInfo)
        {
            return new WebLinkInfo (nativeInfo);
        }

        public interface IIndex
        {
            void Process (IEnumerable<WebLinkInfo> infos, IEnumerable<WebLinkGid> ids);
            void SendUiNotifications ();
        }
        public delegate void InfoStoreNotificationCb (
            List<WebLinkInfo> addedOrUpdated,
            List<WebLinkInfo> added,
            List<WebLinkInfo> updated,
            List<WebLinkGid> removed);

        /// <summary>
        /// Tracks each link id's cluster (m_mappedIds) and each cluster's links (m_mappedInfos).
        /// Process stores per-cluster changes in m_mappedChanged, and SendUiNotifications raises
        /// and clears them.
        /// </summary>
        public class WebLinkClusterIndex : IIndex
        {
            public delegate void IndexNotificationCb (Dictionary<ClusterGid, AddRemove_t> mappedChanged);
            public delegate ClusterGid IndexValueCb (WebLinkInfo info);

            /// <summary>
            /// Example: link L was in cluster c1 and the callback now returns c2. c1 records L as
            /// removed and loses it from its bucket, and the bucket is dropped once empty. c2
            /// records L in added and addedOrUpdated.
            /// </summary>
            public virtual void Process (IEnumerable<WebLinkInfo> updated, IEnumerable<WebLinkGid> removed)
            {
                WebLinkGid id;
                Dictionary<WebLinkGid, WebLinkInfo> ainfos;
                ainfos = null; ClusterGid newVal; AddRemove_t addRemoveVal;
                Dictionary<WebLinkGid, WebLinkInfo> removed_emap2InfoMap; ClusterGid removed_emap2EmapId;
                foreach (var ainfo in updated)
                {
                    newVal = m_indexValueCb.Invoke (ainfo);
                    id = ainfo.Id;
                    ClusterGid emapId = null;
                    // Clusters are compared through their Gid values. If the cluster is the
                    // same, the link appears only in addedOrUpdated.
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
                    // Creates the bucket the first time a link maps to this cluster.
                    if (false == m_mappedInfos.TryGetValue (newVal, out ainfos))
                    {
                        ainfos = new Dictionary<WebLinkGid, WebLinkInfo> ();
                        m_mappedInfos [newVal] = ainfos;
                    }

                    if (false == m_mappedChanged.TryGetValue (newVal, out addRemoveVal))
                    {
                        addRemoveVal = new AddRemove_t ();
                        m_mappedChanged [newVal] = addRemoveVal;
                    }
                    // Membership in the new cluster's bucket decides "added", so a moved link
                    // counts as added there; a repeat update in the same cluster goes only into
                    // addedOrUpdated.
                    if (false == ainfos.ContainsKey (id))
                    {
                        addRemoveVal.added.Add (ainfo);
                    }
                    addRemoveVal.addedOrUpdated.Add (ainfo);
                    // set it for sure
                    ainfos [id] = ainfo;
                    m_mappedIds [id] = newVal;
                }
                // Ids the index never mapped are skipped; a known id is reported as removed for
                // its last cluster and leaves that bucket.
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
            /// Clusters whose pending entry holds only addedOrUpdated links raise nothing; all
            /// pending changes are cleared whether raised or not.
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

            private readonly WeakDelegateMap<ClusterGid, WebLinkInfoListHandler, IEnumerable<WebLinkInfo>, IEnumerable<WebLinkGid>> m_delegateMap;
            public WeakDelegateMap<ClusterGid, WebLinkInfoListHandler, IEnumerable<WebLinkInfo>, IEnumerable<WebLinkGid>> DelegateMap { get { return m_delegateMap; } }

            private IndexValueCb m_indexValueCb;
            private Dictionary<WebLinkGid, ClusterGid> m_mappedIds;
            private Dictionary<ClusterGid, Dictionary<WebLinkGid, WebLinkInfo>> m_mappedInfos;
            public WebLinkClusterIndex (IndexValueCb indexValueCb)
            {
                m_indexValueCb = indexValueCb;
                m_delegateMap = new WeakDelegateMap<ClusterGid, WebLinkInfoListHandler, IEnumerable<WebLinkInfo>, IEnumerable<WebLinkGid>> ();
                m_mappedIds = new Dictionary<WebLinkGid, ClusterGid> ();
                m_mappedInfos = new Dictionary<ClusterGid, Dictionary<WebLinkGid, WebLinkInfo>> ();
                m_mappedChanged = new Dictionary<ClusterGid, AddRemove_t> ();
            }

            /// <summary>
            /// Returns the bucket's live values, or an empty sequence for a cluster that holds no
            /// links.
            /// </summary>
            public IEnumerable<WebLinkInfo> Get (ClusterGid id)
            {
                Dictionary<WebLinkGid, WebLinkInfo> ret = null;
                if (m_mappedInfos.TryGetValue (id, out ret))
                    return ret.Values;
                return Enumerable.Empty<WebLinkInfo> ();
            }

            private Dictionary<ClusterGid, AddRemove_t> m_mappedChanged;

            /// <summary>
            /// The changes for one cluster, gathered during one Process call.
            /// </summary>
            public class AddRemove_t {
                public List<WebLinkInfo> added;
                public List<WebLinkInfo> addedOrUpdated;
                public List<WebLinkGid> removed;
                public AddRemove_t()
                {
                    added = new List<WebLinkInfo> ();
                    addedOrUpdated = new List<WebLinkInfo> ();
                    removed = new List<WebLinkGid> ();
                }
            }

        }
    }
}
