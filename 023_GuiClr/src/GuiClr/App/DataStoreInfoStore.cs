/*
 * Keeps the UI-side copy of data store records, keyed by DataStoreGid, and applies each change
 * batch the engine delivers through Notify. ProcessUi_ writes the batch into the UI dictionary
 * first. It then lets every index in m_indexes absorb the batch and send its own notifications,
 * raises per-id handlers for updated records, and finally raises the list-level AddRemove and
 * UpdateRemove events. Get and Items read only the UI dictionary, so any handler fired during a
 * batch already sees that batch applied.
 */
using System.Collections.Generic;

namespace GuiClr.App
{
    internal class DataStoreInfoStore
    {
        private Dictionary<DataStoreGid, DataStoreInfo> m_objectMap;
        private Dictionary<DataStoreGid, DataStoreInfo> m_uiObjectMap;
        private readonly List<IIndex> m_indexes = new List<IIndex>();
        /// <summary>
        /// Per-id handlers; they are raised only for records in a batch's updated list, not for
        /// added or removed ones.
        /// </summary>
        private readonly WeakDelegateMap<DataStoreGid, DataStoreInfoHandler, DataStoreInfo> m_delegateMap =
            new WeakDelegateMap<DataStoreGid, DataStoreInfoHandler, DataStoreInfo>();
        /// <summary>
        /// The batch callback the engine reports the store's changes through.
        /// </summary>
        internal InfoStoreNotificationCb Notify => ProcessUi_;
        public WeakDelegateMap<DataStoreGid, DataStoreInfoHandler, DataStoreInfo> DelegateMap
        {
            get { return m_delegateMap; }
        }
        /// <summary>
        /// Enumerates the UI dictionary directly rather than a snapshot, so its contents follow
        /// later batches.
        /// </summary>
        public IEnumerable<DataStoreInfo> Items => m_uiObjectMap.Values;
        public WeakEvent<DataStoreInfoListHandler, IEnumerable<DataStoreInfo>, IEnumerable<DataStoreGid>> AddRemove
        {
            get { return m_addRemoveEvent; }
        }
        public WeakEvent<DataStoreInfoListHandler, IEnumerable<DataStoreInfo>, IEnumerable<DataStoreGid>> UpdateRemove
        {
            get { return m_updateRemoveEvent; }
        }
        private readonly WeakEvent<DataStoreInfoListHandler, IEnumerable<DataStoreInfo>, IEnumerable<DataStoreGid>> m_addRemoveEvent =
            new WeakEvent<DataStoreInfoListHandler, IEnumerable<DataStoreInfo>, IEnumerable<DataStoreGid>>();
        private readonly WeakEvent<DataStoreInfoListHandler, IEnumerable<DataStoreInfo>, IEnumerable<DataStoreGid>> m_updateRemoveEvent =
            new WeakEvent<DataStoreInfoListHandler, IEnumerable<DataStoreInfo>, IEnumerable<DataStoreGid>>();

        public DataStoreInfoStore()
        {
            m_objectMap = new Dictionary<DataStoreGid, DataStoreInfo>();
            m_uiObjectMap = new Dictionary<DataStoreGid, DataStoreInfo>();
        }

        /// <summary>
        /// Returns null when the id is not in the UI dictionary instead of throwing.
        /// </summary>
        public DataStoreInfo Get(DataStoreGid id)
        {
            DataStoreInfo p = null;
            m_uiObjectMap.TryGetValue(id, out p);
            return p;
        }

        /// <summary>
        /// Update the UI dictionary, call the observable.
        /// This must only be done from the UI thread.
        /// </summary>
        /// <param name="addedOrUpdated">Added or updated.</param>
        /// <param name="added">Added.</param>
        /// <param name="updated">Updated.</param>
        /// <param name="removed">Removed.</param>
        private void ProcessUi_(List<DataStoreInfo> addedOrUpdated, List<DataStoreInfo> added,
            List<DataStoreInfo> updated, List<DataStoreGid> removed)
        {
            // Adds and updates are written before removals, so an id that appears in both
            // addedOrUpdated and removed ends up absent.
            foreach (DataStoreInfo info in addedOrUpdated)
            {
                m_uiObjectMap[info.Id] = info;
            }

            foreach (DataStoreGid id in removed)
            {
                m_uiObjectMap.Remove(id);
            }

            // Every index processes the batch before any of them notifies, so a handler raised by
            // one index can query another and find it already current.
            foreach (IIndex index in m_indexes)
            {
                index.Process(addedOrUpdated, removed);
            }

            foreach (IIndex index in m_indexes)
            {
                index.SendUiNotifications();
            }

            foreach (DataStoreInfo info in updated)
            {
                DataStoreGid id = info.Id;
                m_delegateMap.Raise(id, info);
            }

            /*
             * Raise observable events.
             */
            if (added.Count > 0 || removed.Count > 0)
            {
                m_addRemoveEvent.Raise(added, removed);
            }
            // UpdateRemove fires for any add, update or removal, while AddRemove above skips
            // batches that only update existing records.
            if (addedOrUpdated.Count > 0 || removed.Count > 0)
            {
                m_updateRemoveEvent.Raise(addedOrUpdated, removed);
            }
        }

        /// <summary>
        /// Wraps a NativeBlockEightyNine pointer in a managed DataStoreInfo; the pointer has to be
        /// valid for the duration of the constructor call.
        /// </summary>
        private unsafe DataStoreInfo CreateManaged_(NativeLayouts.NativeBlockEightyNine* nativeInfo)
        {
            return new DataStoreInfo(nativeInfo);
        }

        /// <summary>
        /// An index receives each batch's addedOrUpdated and removed lists in Process, then a
        /// separate SendUiNotifications call once all indexes have processed that batch.
        /// </summary>
        public interface IIndex
        {
            void Process(IEnumerable<DataStoreInfo> infos, IEnumerable<DataStoreGid> ids);
            void SendUiNotifications();
        }

        public delegate void InfoStoreNotificationCb(List<DataStoreInfo> addedOrUpdated, List<DataStoreInfo> added,
            List<DataStoreInfo> updated, List<DataStoreGid> removed);
    }
}
