/*
 * Keeps the UI's view of discovered devices and fans out change notifications. ProcessUi_ takes
 * one batch of added, updated and removed devices, applies it to the device map and passes it to
 * every registered index. Only after all indexes have updated does each one notify its
 * subscribers; then per-device and list events are raised. DeviceIndex and ClusterIndex group
 * devices under a key computed by a callback, track each device's current key, and collect per-key
 * changes that SendUiNotifications flushes and clears.
 */
using System.Collections.Generic;
using System.Linq;

using GuiClr;
using EagleClr;
namespace GuiClr.App
{
  internal class DeviceDiscoveryStore
  {
    /// <summary>
    /// Groups devices under a DeviceGid key chosen by the callback given to the constructor, so
    /// subscribers keyed on that value learn which devices joined or left the group.
    /// </summary>
    public class DeviceIndex : DeviceDiscoveryStore.IIndex
    {
      public delegate void IndexNotificationCb(Dictionary<DeviceGid, AddRemove_t> mappedChanged);
      public delegate DeviceGid IndexValueCb(DeviceDiscoveryInfo info);
      /// <summary>
      /// Per-key changes for one batch: added holds devices new to the key, addedOrUpdated holds
      /// every device recorded under it, and removed holds IDs that left it.
      /// </summary>
      public class AddRemove_t
      {
        public List<DeviceDiscoveryInfo> added;
        public List<DeviceDiscoveryInfo> addedOrUpdated;
        public List<DeviceGid> removed;
        public AddRemove_t()
        {
          added = new List<DeviceDiscoveryInfo>();
          addedOrUpdated = new List<DeviceDiscoveryInfo>();
          removed = new List<DeviceGid>();
        }
      }

      IndexValueCb m_indexValueCb;
      /// <summary>
      /// Device ID to the key it is currently grouped under; used to find the old group when a
      /// device moves or is removed.
      /// </summary>
      Dictionary<DeviceGid, DeviceGid> m_mappedIds;
      /// <summary>
      /// Key to the devices currently grouped under it; an inner dictionary is dropped once it
      /// becomes empty, so no empty groups are kept.
      /// </summary>
      Dictionary<DeviceGid, Dictionary<DeviceGid, DeviceDiscoveryInfo>> m_mappedInfos;

      private readonly WeakDelegateMap<DeviceGid, DeviceDiscoveryInfoListHandler, IEnumerable<DeviceDiscoveryInfo>, IEnumerable<DeviceGid>> m_delegateMap;

      /// <summary>
      /// Pending changes gathered by Process and consumed by SendUiNotifications; entries
      /// accumulate across Process calls until the next flush.
      /// </summary>
      Dictionary<DeviceGid, AddRemove_t> m_mappedChanged;



      /// <summary>
      /// Updates are applied before removals, so an ID present in both lists ends up removed.
      /// Example: D1 is recorded under A and an update maps it to B. A gets D1 in removed and loses
      /// it from its group, while B gets D1 in added and addedOrUpdated. A second update to B puts
      /// D1 only in addedOrUpdated.
      /// </summary>
      public virtual void Process(IEnumerable<DeviceDiscoveryInfo> updated, IEnumerable<DeviceGid> removed)
      {
        DeviceGid mappedId = null;
        Dictionary<DeviceGid, DeviceDiscoveryInfo> mappedUpdateInfos = null;
        AddRemove_t changes = null;
        DeviceGid mappedIdRemoved = null;
        Dictionary<DeviceGid, DeviceDiscoveryInfo> srcMappedRemoveInfos = null;
        foreach (DeviceDiscoveryInfo info in updated)
        {
          // The callback decides the group for each device; it runs once per updated info.
          DeviceGid torecordId = m_indexValueCb(info);
          DeviceGid toupdateId = info.Id;
          // Remove old mappings
          mappedId = null;
          if (m_mappedIds.TryGetValue(toupdateId, out mappedId))
          {
            // A device whose key changed is taken out of its old group and reported as removed
            // there before it is recorded under the new key.
            if (mappedId != torecordId)
            {
              if (!m_mappedChanged.ContainsKey(mappedId))
                m_mappedChanged[mappedId] = new AddRemove_t();
              m_mappedChanged[mappedId].removed.Add(toupdateId);
              if (m_mappedInfos.TryGetValue(mappedId, out srcMappedRemoveInfos))
              {
                srcMappedRemoveInfos.Remove(toupdateId);
                if (srcMappedRemoveInfos.Count == 0)
                  m_mappedInfos.Remove(mappedId);
              }
            }
          }
          // Map IDs
          mappedUpdateInfos = null;
          // Creates the target group on first use so a device can be stored under a key seen for
          // the first time.
          if (!m_mappedInfos.TryGetValue(torecordId, out mappedUpdateInfos))
          {
            mappedUpdateInfos = new Dictionary<DeviceGid, DeviceDiscoveryInfo>();
            m_mappedInfos[torecordId] = mappedUpdateInfos;
          }
          changes = null;
          if (!m_mappedChanged.TryGetValue(torecordId, out changes))
          {
            changes = new AddRemove_t();
            m_mappedChanged[torecordId] = changes;
          }
          // Only a device not yet in the target group counts as added; repeated or same-key
          // updates land just in addedOrUpdated.
          if (!mappedUpdateInfos.ContainsKey(toupdateId))
            changes.added.Add(info);
          changes.addedOrUpdated.Add(info);
          mappedUpdateInfos[toupdateId] = info;
          // Record the new key so a later move or removal finds this group.
          m_mappedIds[toupdateId] = torecordId;
        }

        foreach (var id in removed)
        {
          mappedIdRemoved = null;
          // IDs never recorded by this index are ignored, as is a second removal of the same ID in
          // one batch.
          if (!m_mappedIds.TryGetValue(id, out mappedIdRemoved))
            continue;
          if (!m_mappedChanged.ContainsKey(mappedIdRemoved))
            m_mappedChanged[mappedIdRemoved] = new AddRemove_t();
          m_mappedChanged[mappedIdRemoved].removed.Add(id);

          m_mappedIds.Remove(id);
          if (m_mappedInfos.TryGetValue(mappedIdRemoved, out srcMappedRemoveInfos))
          {
            srcMappedRemoveInfos.Remove(id);
            if (srcMappedRemoveInfos.Count == 0)
              m_mappedInfos.Remove(mappedIdRemoved);
          }
        }
      }

      /// <summary>
      /// Raises a key's handlers only when something joined or left, so a batch of pure updates
      /// produces no call. Clearing afterwards starts the next batch empty.
      /// </summary>
      public virtual void SendUiNotifications()
      {
        foreach (var mappedChange in m_mappedChanged)
        {
          if (mappedChange.Value.added.Count > 0 || mappedChange.Value.removed.Count > 0)
            m_delegateMap.Raise(mappedChange.Key, mappedChange.Value.added, mappedChange.Value.removed);
        }
        m_mappedChanged.Clear();
      }
      public WeakDelegateMap<DeviceGid, DeviceDiscoveryInfoListHandler, IEnumerable<DeviceDiscoveryInfo>, IEnumerable<DeviceGid>> DelegateMap { get { return m_delegateMap; } }
      public DeviceIndex(IndexValueCb indexValueCb)
      {
        m_indexValueCb = indexValueCb;
        m_delegateMap = new WeakDelegateMap<DeviceGid, DeviceDiscoveryInfoListHandler, IEnumerable<DeviceDiscoveryInfo>, IEnumerable<DeviceGid>>();
        m_mappedIds = new Dictionary<DeviceGid, DeviceGid>();
        m_mappedInfos = new Dictionary<DeviceGid, Dictionary<DeviceGid, DeviceDiscoveryInfo>>();
        m_mappedChanged = new Dictionary<DeviceGid, AddRemove_t>();
      }
      /// <summary>
      /// Returns the live Values view of the group, so it reflects later Process calls; an unknown
      /// key gives an empty sequence.
      /// </summary>
      public IEnumerable<DeviceDiscoveryInfo> Get(DeviceGid id)
      {
        Dictionary<DeviceGid, DeviceDiscoveryInfo> outputs = null;
        if (m_mappedInfos.TryGetValue(id, out outputs))
          return outputs.Values;
        else return Enumerable.Empty<DeviceDiscoveryInfo>();
      }
    }
    /// <summary>
    /// Same grouping and notification logic as DeviceIndex, but the callback yields a ClusterGid,
    /// so devices are grouped per cluster key.
    /// </summary>
    public class ClusterIndex : DeviceDiscoveryStore.IIndex
    {
      public delegate void IndexNotificationCb(Dictionary<ClusterGid, AddRemove_t> mappedChanged);
      public delegate ClusterGid IndexValueCb(DeviceDiscoveryInfo info);
      public class AddRemove_t
      {
        public List<DeviceDiscoveryInfo> added;
        public List<DeviceDiscoveryInfo> addedOrUpdated;
        public List<DeviceGid> removed;
        public AddRemove_t()
        {
          added = new List<DeviceDiscoveryInfo>();
          addedOrUpdated = new List<DeviceDiscoveryInfo>();
          removed = new List<DeviceGid>();
        }
      }

      IndexValueCb m_indexValueCb;
      Dictionary<DeviceGid, ClusterGid> m_mappedIds;
      Dictionary<ClusterGid, Dictionary<DeviceGid, DeviceDiscoveryInfo>> m_mappedInfos;

      private readonly WeakDelegateMap<ClusterGid, DeviceDiscoveryInfoListHandler, IEnumerable<DeviceDiscoveryInfo>, IEnumerable<DeviceGid>> m_delegateMap;

      Dictionary<ClusterGid, AddRemove_t> m_mappedChanged;



      public virtual void Process(IEnumerable<DeviceDiscoveryInfo> updated, IEnumerable<DeviceGid> removed)
      {
        ClusterGid mappedId = null;
        Dictionary<DeviceGid, DeviceDiscoveryInfo> mappedUpdateInfos = null;
        AddRemove_t changes = null;
        ClusterGid mappedIdRemoved = null;
        Dictionary<DeviceGid, DeviceDiscoveryInfo> srcMappedRemoveInfos = null;
        foreach (DeviceDiscoveryInfo info in updated)
        {
          ClusterGid torecordId = m_indexValueCb(info);
          DeviceGid toupdateId = info.Id;
          // Remove old mappings
          mappedId = null;
          if (m_mappedIds.TryGetValue(toupdateId, out mappedId))
          {
            if (mappedId != torecordId)
            {
              if (!m_mappedChanged.ContainsKey(mappedId))
                m_mappedChanged[mappedId] = new AddRemove_t();
              m_mappedChanged[mappedId].removed.Add(toupdateId);
              if (m_mappedInfos.TryGetValue(mappedId, out srcMappedRemoveInfos))
              {
                srcMappedRemoveInfos.Remove(toupdateId);
                if (srcMappedRemoveInfos.Count == 0)
                  m_mappedInfos.Remove(mappedId);
              }
            }
          }
          // Map IDs
          mappedUpdateInfos = null;
          if (!m_mappedInfos.TryGetValue(torecordId, out mappedUpdateInfos))
          {
            mappedUpdateInfos = new Dictionary<DeviceGid, DeviceDiscoveryInfo>();
            m_mappedInfos[torecordId] = mappedUpdateInfos;
          }
          changes = null;
          if (!m_mappedChanged.TryGetValue(torecordId, out changes))
          {
            changes = new AddRemove_t();
            m_mappedChanged[torecordId] = changes;
          }
          if (!mappedUpdateInfos.ContainsKey(toupdateId))
            changes.added.Add(info);
          changes.addedOrUpdated.Add(info);
          mappedUpdateInfos[toupdateId] = info;
          m_mappedIds[toupdateId] = torecordId;
        }

        foreach (var id in removed)
        {
          mappedIdRemoved = null;
          if (!m_mappedIds.TryGetValue(id, out mappedIdRemoved))
            continue;
          if (!m_mappedChanged.ContainsKey(mappedIdRemoved))
            m_mappedChanged[mappedIdRemoved] = new AddRemove_t();
          m_mappedChanged[mappedIdRemoved].removed.Add(id);

          m_mappedIds.Remove(id);
          if (m_mappedInfos.TryGetValue(mappedIdRemoved, out srcMappedRemoveInfos))
          {
            srcMappedRemoveInfos.Remove(id);
            if (srcMappedRemoveInfos.Count == 0)
              m_mappedInfos.Remove(mappedIdRemoved);
          }
        }
      }

      public virtual void SendUiNotifications()
      {
        foreach (var mappedChange in m_mappedChanged)
        {
          if (mappedChange.Value.added.Count > 0 || mappedChange.Value.removed.Count > 0)
            m_delegateMap.Raise(mappedChange.Key, mappedChange.Value.added, mappedChange.Value.removed);
        }
        m_mappedChanged.Clear();
      }
      public WeakDelegateMap<ClusterGid, DeviceDiscoveryInfoListHandler, IEnumerable<DeviceDiscoveryInfo>, IEnumerable<DeviceGid>> DelegateMap { get { return m_delegateMap; } }
      public ClusterIndex(IndexValueCb indexValueCb)
      {
        m_indexValueCb = indexValueCb;
        m_delegateMap = new WeakDelegateMap<ClusterGid, DeviceDiscoveryInfoListHandler, IEnumerable<DeviceDiscoveryInfo>, IEnumerable<DeviceGid>>();
        m_mappedIds = new Dictionary<DeviceGid, ClusterGid>();
        m_mappedInfos = new Dictionary<ClusterGid, Dictionary<DeviceGid, DeviceDiscoveryInfo>>();
        m_mappedChanged = new Dictionary<ClusterGid, AddRemove_t>();
      }
      public IEnumerable<DeviceDiscoveryInfo> Get(ClusterGid id)
      {
        Dictionary<DeviceGid, DeviceDiscoveryInfo> outputs = null;
        if (m_mappedInfos.TryGetValue(id, out outputs))
          return outputs.Values;
        else return Enumerable.Empty<DeviceDiscoveryInfo>();
      }
    }
    /// <summary>
    /// Contract used by ProcessUi_: Process receives the whole batch, and SendUiNotifications is
    /// called only after every index has processed it.
    /// </summary>
    public interface IIndex
    {
      void Process(IEnumerable<DeviceDiscoveryInfo> infos, IEnumerable<DeviceGid> ids);
      void SendUiNotifications();
    }
    public delegate void InfoStoreNotificationCb(List<DeviceDiscoveryInfo> addedOrUpdated, List<DeviceDiscoveryInfo> added, List<DeviceDiscoveryInfo> updated, List<DeviceGid> removed);

    Dictionary<DeviceGid, DeviceDiscoveryInfo> m_objectMap;

    readonly List<IIndex> m_indexes = new List<IIndex>();

    readonly WeakDelegateMap<DeviceGid, DeviceDiscoveryInfoHandler, DeviceDiscoveryInfo> m_delegateMap = new WeakDelegateMap<DeviceGid, DeviceDiscoveryInfoHandler, DeviceDiscoveryInfo>();

    /// <summary>
    /// Device ID to its latest info as seen by the UI; Get and Items read it, and ProcessUi_ writes
    /// it.
    /// </summary>
    Dictionary<DeviceGid, DeviceDiscoveryInfo> m_uiObjectMap;
    public WeakDelegateMap<DeviceGid, DeviceDiscoveryInfoHandler, DeviceDiscoveryInfo> DelegateMap { get { return m_delegateMap; } }
    public IEnumerable<DeviceDiscoveryInfo> Items { get { return m_uiObjectMap.Values; } }
    /// <summary>
    /// Raised with the added devices and removed IDs of a batch when either list is non-empty.
    /// </summary>
    readonly WeakEvent<DeviceDiscoveryInfoListHandler, IEnumerable<DeviceDiscoveryInfo>, IEnumerable<DeviceGid>> m_addRemoveEvent = new WeakEvent<DeviceDiscoveryInfoListHandler, IEnumerable<DeviceDiscoveryInfo>, IEnumerable<DeviceGid>>();
    public WeakEvent<DeviceDiscoveryInfoListHandler, IEnumerable<DeviceDiscoveryInfo>, IEnumerable<DeviceGid>> AddRemove { get { return m_addRemoveEvent; } }

    /// <summary>
    /// Like AddRemove but carries every added or updated device, so it also fires for batches of
    /// pure updates.
    /// </summary>
    readonly WeakEvent<DeviceDiscoveryInfoListHandler, IEnumerable<DeviceDiscoveryInfo>, IEnumerable<DeviceGid>> m_updateRemoveEvent = new WeakEvent<DeviceDiscoveryInfoListHandler, IEnumerable<DeviceDiscoveryInfo>, IEnumerable<DeviceGid>>();
    public WeakEvent<DeviceDiscoveryInfoListHandler, IEnumerable<DeviceDiscoveryInfo>, IEnumerable<DeviceGid>> UpdateRemove { get { return m_updateRemoveEvent; } }
    public DeviceDiscoveryStore()
    {
      m_objectMap = new Dictionary<DeviceGid, DeviceDiscoveryInfo>();
      m_uiObjectMap = new Dictionary<DeviceGid, DeviceDiscoveryInfo>();
    }

    public void AddIndex(IIndex index)
    {
      m_indexes.Add(index);
    }
    /// <summary>
    /// Returns null when the ID is not in the UI map.
    /// </summary>
    public DeviceDiscoveryInfo Get(DeviceGid id)
    {
      DeviceDiscoveryInfo info = null;
      m_uiObjectMap.TryGetValue(id, out info);
      return info;
    }
    /// <summary>
    /// The UI map is updated first so handlers see the new state through Get and Items; for an ID
    /// in both addedOrUpdated and removed, the removal wins.
    /// </summary>
    void ProcessUi_(List<DeviceDiscoveryInfo> addedOrUpdated, List<DeviceDiscoveryInfo> added, List<DeviceDiscoveryInfo> updated, List<DeviceGid> removed)
    {
      foreach (var info in addedOrUpdated)
      {
        m_uiObjectMap[info.Id] = info;
      }
      foreach (var id in removed)
      {
        m_uiObjectMap.Remove(id);
      }
      // All indexes process the batch before any sends notifications, so a handler reading another
      // index already sees the new groups.
      foreach (IIndex index in m_indexes)
        index.Process(addedOrUpdated, removed);
      foreach (IIndex index in m_indexes)
        index.SendUiNotifications();
      // Per-device handlers fire only for the updated list, not for added devices.
      foreach (var info in updated)
      {
        DeviceGid id = info.Id;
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
    /// <summary>
    /// Builds a managed DeviceDiscoveryInfo from the native block pointer.
    /// </summary>
    private unsafe DeviceDiscoveryInfo CreateManaged_(NativeLayouts.OpaqueBlock16_100* nativeInfo)
    {
      return new DeviceDiscoveryInfo(nativeInfo);
    }
  }
}
