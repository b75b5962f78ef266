using System.Linq;
using System.Collections.Generic;

namespace GuiClr.App
{
    ///
    /// Storage and notification for BackupInfo info
    ///
    internal class BackupCache
    {

        ///
        /// The unique mapping of Gid -> BackupInfo
        /// This map is only updated on the UI thread.
        ///
        private Dictionary<BackupGid, BackupInfo> m_objectMap;

        ///
        /// The unique mapping of Gid -> BackupInfo
        /// This map can be read on any ui thread.
        ///
        private Dictionary<BackupGid, BackupInfo> m_uiObjectMap;

        ///
        /// This is the known map of gids that have delegates registered against
        /// them.
        ///
        /// <summary>
        /// The batch callback the engine reports the store's changes through.
        /// </summary>
        internal InfoStoreNotificationCb Notify => ProcessUi_;
        public WeakDelegateMap<BackupGid, BackupInfoHandler, BackupInfo> DelegateMap
        {
            get { return m_delegateMap; }
        }

        ///
        /// This is the list of all of the backups that this store knows about.
        ///
        public IEnumerable<BackupInfo> Items
        {
            get { return m_uiObjectMap.Values; }
        }

        ///
        /// This is the event that is broadcast when a backup is added to or removed from
        /// the system.
        ///
        public WeakEvent<BackupInfoListHandler, IEnumerable<BackupInfo>, IEnumerable<BackupGid>> AddRemove
        {
            get { return m_addRemoveEvent; }
        }

        ///
        /// This is the event that is broadcast when an update to any backup in the system
        /// occurs.
        ///
        public WeakEvent<BackupInfoListHandler, IEnumerable<BackupInfo>, IEnumerable<BackupGid>> UpdateRemove
        {
            get { return m_updateRemoveEvent; }
        }

        private readonly List<IIndex> m_indexes = new List<IIndex>();

        private readonly WeakDelegateMap<BackupGid, BackupInfoHandler, BackupInfo> m_delegateMap = new WeakDelegateMap<BackupGid, BackupInfoHandler, BackupInfo>();

        private readonly WeakEvent<BackupInfoListHandler, IEnumerable<BackupInfo>, IEnumerable<BackupGid>> m_addRemoveEvent = new WeakEvent<BackupInfoListHandler, IEnumerable<BackupInfo>, IEnumerable<BackupGid>>();

        private readonly WeakEvent<BackupInfoListHandler, IEnumerable<BackupInfo>, IEnumerable<BackupGid>> m_updateRemoveEvent = new WeakEvent<BackupInfoListHandler, IEnumerable<BackupInfo>, IEnumerable<BackupGid>>();

        ///
        /// Default constructor
        ///
        public BackupCache()
        {
            m_objectMap = new Dictionary<BackupGid, BackupInfo>();
            m_uiObjectMap = new Dictionary<BackupGid, BackupInfo>();
        }

        ///
        /// Method for getting information on BackupInfos given
        /// an id in managed memory -- can be called from any ui thread
        ///
        public BackupInfo Get(BackupGid id)
        {
            BackupInfo backup = null;
            m_uiObjectMap.TryGetValue(id, out backup);
            return backup;
        }

        ///
        /// This method must run on the UI thread.
        ///
        private void ProcessUi_(List<BackupInfo> addedOrUpdated, List<BackupInfo> added, List<BackupInfo> updated, List<BackupGid> removed)
        {
            // first, we SYNCRONOUSLY run over all of the backups that we know about
            // we record pointers to the objects such that we can be assured that their
            // values will remain valid while the notification loop is running.
            foreach (var info in addedOrUpdated)
            {
                // A later entry for the same id in the batch overwrites an earlier one.
                m_uiObjectMap[info.Id] = info;
            }

            foreach (var id in removed)
            {
                // Removal runs after the upserts, so an id that is both upserted and removed in
                // one batch ends up absent.
                m_uiObjectMap.Remove(id);
            }

            // Every index is updated before any index notifies, so listeners see consistent
            // indexes.
            foreach (var index in m_indexes)
            {
                index.Process(addedOrUpdated, removed);
            }

            foreach (var index in m_indexes)
            {
                index.SendUiNotifications();
            }

            // Only updated items raise per-id delegates. New backups are announced solely through
            // the collection events.
            foreach (var info in updated)
            {
                var id = info.Id;

                m_delegateMap.Raise(id, info);
            }

            // The events are skipped on an empty batch. Removed backups are reported by id only,
            // since they are already gone from the map.
            if (added.Count > 0 || removed.Count > 0)
            {
                m_addRemoveEvent.Raise(added, removed);
            }

            // UpdateRemove receives every upserted backup, including new ones, so a listener on
            // both events sees an addition twice.
            if (addedOrUpdated.Count > 0 || removed.Count > 0)
            {
                m_updateRemoveEvent.Raise(addedOrUpdated, removed);
            }
        }

        ///
        /// Create the managed structure from the native structure.
        ///
        private unsafe BackupInfo CreateManaged_(NativeLayouts.NativeBlockEightySeven* nativeInfo)
        {
            // The managed object is built from the native block at call time. Whether it keeps a
            // reference to nativeInfo depends on the BackupInfo constructor.
            return new BackupInfo(nativeInfo);
        }

        ///
        /// Common interface for indexes
        ///
        public interface IIndex
        {
            ///
            /// Called when items are updated or removed in the system
            ///
            void Process(IEnumerable<BackupInfo> infos, IEnumerable<BackupGid> ids);
            void SendUiNotifications();
        }

        /// <summary>
        /// The argument order matches ProcessUi_, so ProcessUi_ can be bound directly to this
        /// delegate.
        /// </summary>
        public delegate void InfoStoreNotificationCb(List<BackupInfo> addedOrUpdated, List<BackupInfo> added, List<BackupInfo> updated, List<BackupGid> removed);
    }
}
