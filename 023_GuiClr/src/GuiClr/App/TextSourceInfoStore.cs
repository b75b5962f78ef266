/*
 * Holds a UI-side map of TextSourceInfo objects keyed by Id and distributes each change batch to
 * indexes and listeners. ProcessUi_, reached through Notify, writes the batch into the map and
 * lets every index regroup the items with Process. It then asks every index to raise its grouped
 * notifications, and after that fires the per-item handlers and the two list events. ClusterIndex
 * groups items by a cluster key and DataStoreIndex by a data store key, each computed by a
 * callback given at construction. Both buffer changes in Process and report them in
 * SendUiNotifications, which must follow each Process call.
 */
using System.Collections.Generic;
using System.Linq;
using NativeLayouts;


namespace GuiClr.App
{
class TextSourceInfoStore
{
/// <summary>
/// Every index added here takes part in each later batch, in the order it was registered.
/// </summary>
private readonly System.Collections.Generic.List<IIndex> m_indexes = new System.Collections.Generic.List<IIndex>();

/// <summary>
/// Handlers per TextSourceGid; they fire only for items in a batch's updated list.
/// </summary>
private readonly WeakDelegateMap<TextSourceGid, TextSourceInfoHandler, TextSourceInfo> m_delegateMap = new WeakDelegateMap<TextSourceGid, TextSourceInfoHandler, TextSourceInfo>();

public WeakDelegateMap<TextSourceGid, TextSourceInfoHandler, TextSourceInfo> DelegateMap {
get { return m_delegateMap; }
}

private readonly WeakEvent<TextSourceInfoListHandler, IEnumerable<TextSourceInfo>, IEnumerable<TextSourceGid>> m_addRemoveEvent =
new WeakEvent<TextSourceInfoListHandler, IEnumerable<TextSourceInfo>, IEnumerable<TextSourceGid>>();

private readonly WeakEvent<TextSourceInfoListHandler, IEnumerable<TextSourceInfo>, IEnumerable<TextSourceGid>> m_updateRemoveEvent =
new WeakEvent<TextSourceInfoListHandler, IEnumerable<TextSourceInfo>, IEnumerable<TextSourceGid>>();

private Dictionary<TextSourceGid, TextSourceInfo> m_objectMap;
private Dictionary<TextSourceGid, TextSourceInfo> m_uiObjectMap;

/// <summary>
/// A missing id yields default(TextSourceInfo) rather than throwing.
/// </summary>
public TextSourceInfo Get(TextSourceGid id)
{
    TextSourceInfo info = default(TextSourceInfo);
    m_uiObjectMap.TryGetValue(id, out info);
    return info;
}

public IEnumerable<TextSourceInfo> Items {
// Live view over the map: it reflects later batches, and enumerating it while a batch is being
// applied throws.
get { return m_uiObjectMap.Values; }
}

public WeakEvent<TextSourceInfoListHandler, IEnumerable<TextSourceInfo>, IEnumerable<TextSourceGid>>
AddRemove { get {return m_addRemoveEvent;} }

public WeakEvent<TextSourceInfoListHandler, IEnumerable<TextSourceInfo>, IEnumerable<TextSourceGid>>
UpdateRemove { get {return m_updateRemoveEvent;} }

public delegate void InfoStoreNotificationCb(List<TextSourceInfo> addedOrUpdated,
List<TextSourceInfo> added, List<TextSourceInfo> updated, List<TextSourceGid> removed);

/// <summary>
/// The batch callback the engine reports the store's changes through.
/// </summary>
internal InfoStoreNotificationCb Notify => ProcessUi_;

public TextSourceInfoStore()
{
m_objectMap = new Dictionary<TextSourceGid, TextSourceInfo>();
m_uiObjectMap = new Dictionary<TextSourceGid, TextSourceInfo>();
}

public void AddIndex(IIndex index)
{
m_indexes.Add(index);
}

/// <summary>
/// Writes come before removals, so an id both updated and removed in one batch leaves the map. All
/// indexes run Process before any runs SendUiNotifications, so index handlers see every index
/// already holding the batch.
/// </summary>
private void ProcessUi_(List<TextSourceInfo> addedOrUpdated,
    List<TextSourceInfo> added, List<TextSourceInfo> updated, List<TextSourceGid> removed)
{
    foreach(var info in addedOrUpdated) {
    m_uiObjectMap[info.Id] = info;
    }
    foreach(var id in removed) {
    m_uiObjectMap.Remove(id);
    }

    foreach (var index in m_indexes) {
    index.Process(addedOrUpdated, removed);
    }

    foreach (var index in m_indexes) {
    index.SendUiNotifications();
    }

    // Per-item handlers run after the index notifications; newly added items do not trigger them.
    foreach (var info in updated)
    {
    TextSourceGid id = info.Id;

    m_delegateMap.Raise(id, info);
    }

    // Each list event fires only if at least one of its lists is non-empty. AddRemove carries
    // added, while UpdateRemove carries addedOrUpdated.
    if (added.Count > 0 || removed.Count > 0) {
    m_addRemoveEvent.Raise(added, removed);
    }

    if (addedOrUpdated.Count > 0 || removed.Count > 0) {
    m_updateRemoveEvent.Raise(addedOrUpdated, removed);
    }
}

private unsafe TextSourceInfo CreateManaged_(NativeBlockNinetyThree* nativeInfo)
{
    return new TextSourceInfo(nativeInfo);
}


public interface IIndex
{
void Process(System.Collections.Generic.IEnumerable<TextSourceInfo> infos,
    System.Collections.Generic.IEnumerable<TextSourceGid> ids);

void SendUiNotifications();
}

public class ClusterIndex : IIndex
{
private readonly WeakDelegateMap<ClusterGid, TextSourceInfoListHandler,
    System.Collections.Generic.IEnumerable<TextSourceInfo>,
    System.Collections.Generic.IEnumerable<TextSourceGid>> m_delegateMap;

public WeakDelegateMap<ClusterGid, TextSourceInfoListHandler,
    System.Collections.Generic.IEnumerable<TextSourceInfo>,
    System.Collections.Generic.IEnumerable<TextSourceGid>> DelegateMap {
get { return m_delegateMap; }
}

/// <summary>
/// The callback picks the ClusterGid for an item. It is evaluated again on every update, so an item
/// moves between clusters when the callback's result changes.
/// </summary>
public ClusterIndex(IndexValueCb indexValueCb)
{
    m_indexValueCb = indexValueCb;
    m_delegateMap = new WeakDelegateMap<ClusterGid, TextSourceInfoListHandler,
        System.Collections.Generic.IEnumerable<TextSourceInfo>,
        System.Collections.Generic.IEnumerable<TextSourceGid>>();
    m_mappedIds = new Dictionary<TextSourceGid, ClusterGid>();
    m_mappedInfos = new Dictionary<ClusterGid, Dictionary<TextSourceGid, TextSourceInfo>>();
    m_mappedChanged = new Dictionary<ClusterGid, AddRemove_t>();
}

private IndexValueCb m_indexValueCb;
/// <summary>
/// m_mappedIds and m_mappedInfos describe the same grouping from both sides and are updated
/// together; a cluster's set is removed once it empties rather than kept.
/// </summary>
private Dictionary<TextSourceGid, ClusterGid> m_mappedIds;
private Dictionary<ClusterGid, Dictionary<TextSourceGid, TextSourceInfo>> m_mappedInfos;

public delegate void IndexNotificationCb(Dictionary<ClusterGid, AddRemove_t> mappedChanged);

public class AddRemove_t
{
public List<TextSourceInfo> added;
public List<TextSourceInfo> addedOrUpdated;
public List<TextSourceGid> removed;
public AddRemove_t() {
added = new List<TextSourceInfo>();
addedOrUpdated = new List<TextSourceInfo>();
removed = new List<TextSourceGid>();
}
}

private Dictionary<ClusterGid, AddRemove_t> m_mappedChanged;

public delegate ClusterGid IndexValueCb(TextSourceInfo info);

/// <summary>
/// Example: item T first arrives with the callback returning cluster C1, so C1's added and
/// addedOrUpdated lists gain T. In a later batch the callback returns C2. T goes into C1's removed
/// list and is taken from C1's set, and that set is dropped if it is left empty. T is then counted
/// as added to C2. Removals are handled after all updates.
/// </summary>
public virtual void Process(System.Collections.Generic.IEnumerable<TextSourceInfo> updated,
    System.Collections.Generic.IEnumerable<TextSourceGid> removed)
{
    ClusterGid oldId = null;
    Dictionary<TextSourceGid, TextSourceInfo> updObjSet = null;
    AddRemove_t chg = null;
    ClusterGid oldObjId = null;
    Dictionary<TextSourceGid, TextSourceInfo> oldObjInfo = null;

    foreach(var info in updated) {
    ClusterGid objId = m_indexValueCb(info);

    var infoId = info.Id;

    // Only a changed key records a removal; the same key falls through to a plain update.
    if (m_mappedIds.TryGetValue(infoId, out oldId) && oldId != objId) {
        if (!(m_mappedChanged.ContainsKey(oldId))) {
        m_mappedChanged[oldId] = new AddRemove_t();
        }
        m_mappedChanged[oldId].removed.Add(infoId);
        Dictionary<TextSourceGid, TextSourceInfo> objSet;
        if (m_mappedInfos.TryGetValue(oldId, out objSet)) {
        objSet.Remove(infoId);
        if (objSet.Count == 0) {
            m_mappedInfos.Remove(oldId);
        }
        }
    }

    updObjSet = null;

    if (!(m_mappedInfos.TryGetValue(objId, out updObjSet))) {
        updObjSet = new Dictionary<TextSourceGid,TextSourceInfo>();
        m_mappedInfos[objId] = updObjSet;
    }

    chg = null;
    if (!(m_mappedChanged.TryGetValue(objId, out chg))) {
        chg = new AddRemove_t();
        m_mappedChanged[objId] = chg;
    }

    // Decides between added and updated by prior membership, which is why this check precedes the
    // write below.
    if (!(updObjSet.ContainsKey(infoId))) {
        chg.added.Add(info);
    }
    chg.addedOrUpdated.Add(info);

    updObjSet[infoId] = info;
    m_mappedIds[infoId] = objId;
    }

    foreach (var infoId in removed) {
    oldObjId = null;
    // Unknown ids are ignored, so an id listed twice for removal is reported once.
    if (!(m_mappedIds.TryGetValue(infoId, out oldObjId))) {
        continue;
    }

    if (!(m_mappedChanged.ContainsKey(oldObjId))) {
        m_mappedChanged[oldObjId] = new AddRemove_t();
    }
    m_mappedChanged[oldObjId].removed.Add(infoId);

    m_mappedIds.Remove(infoId);

    oldObjInfo = null;
    if (m_mappedInfos.TryGetValue(oldObjId, out oldObjInfo)) {
        oldObjInfo.Remove(infoId);
        if (oldObjInfo.Count == 0) {
        m_mappedInfos.Remove(oldObjId);
        }
    }
    }
}

public virtual void SendUiNotifications()
{
    // Only added and removed reach handlers, so clusters with nothing but updates stay silent. The
    // buffer is cleared so the next batch starts empty.
    foreach (var acr in m_mappedChanged) {
    if (acr.Value.added.Count > 0 || acr.Value.removed.Count > 0) {
        m_delegateMap.Raise(acr.Key, acr.Value.added, acr.Value.removed);
    }
    }
    m_mappedChanged.Clear();
}

/// <summary>
/// Returns the live values view of the cluster's set, or an empty sequence when no item maps to
/// that cluster.
/// </summary>
public System.Collections.Generic.IEnumerable<TextSourceInfo> Get(ClusterGid id) {
    Dictionary<TextSourceGid, TextSourceInfo> objInfos = null;
    if (m_mappedInfos.TryGetValue(id, out objInfos)) {
    return objInfos.Values;
    }
    return Enumerable.Empty<TextSourceInfo>();
}

}

public class DataStoreIndex : IIndex
{
private readonly WeakDelegateMap<DataStoreGid, TextSourceInfoListHandler,
    System.Collections.Generic.IEnumerable<TextSourceInfo>,
    System.Collections.Generic.IEnumerable<TextSourceGid>> m_delegateMap;

public WeakDelegateMap<DataStoreGid, TextSourceInfoListHandler,
    System.Collections.Generic.IEnumerable<TextSourceInfo>,
    System.Collections.Generic.IEnumerable<TextSourceGid>> DelegateMap {
get { return m_delegateMap; }
}

/// <summary>
/// The callback maps each item to its DataStoreGid; grouping then follows the same rules as in
/// ClusterIndex.
/// </summary>
public DataStoreIndex(IndexValueCb indexValueCb)
{
    m_indexValueCb = indexValueCb;
    m_delegateMap = new WeakDelegateMap<DataStoreGid, TextSourceInfoListHandler,
        System.Collections.Generic.IEnumerable<TextSourceInfo>,
        System.Collections.Generic.IEnumerable<TextSourceGid>>();
    m_mappedIds = new Dictionary<TextSourceGid, DataStoreGid>();
    m_mappedInfos = new Dictionary<DataStoreGid, Dictionary<TextSourceGid, TextSourceInfo>>();
    m_mappedChanged = new Dictionary<DataStoreGid, AddRemove_t>();
}

private IndexValueCb m_indexValueCb;
/// <summary>
/// Forward map from item to data store and reverse map from data store to its items, both kept in
/// step by Process.
/// </summary>
private Dictionary<TextSourceGid, DataStoreGid> m_mappedIds;
private Dictionary<DataStoreGid, Dictionary<TextSourceGid, TextSourceInfo>> m_mappedInfos;

public delegate void IndexNotificationCb(Dictionary<DataStoreGid, AddRemove_t> mappedChanged);

public class AddRemove_t
{
public List<TextSourceInfo> added;
public List<TextSourceInfo> addedOrUpdated;
public List<TextSourceGid> removed;
public AddRemove_t() {
added = new List<TextSourceInfo>();
addedOrUpdated = new List<TextSourceInfo>();
removed = new List<TextSourceGid>();
}
}

/// <summary>
/// Per-data-store changes waiting for SendUiNotifications.
/// </summary>
private Dictionary<DataStoreGid, AddRemove_t> m_mappedChanged;

public delegate DataStoreGid IndexValueCb(TextSourceInfo info);

/// <summary>
/// Example: items A and B are in data store D, and a batch updates A (still under D) and removes B.
/// A is already in D's set, so D's record gets addedOrUpdated [A] and an empty added list. B is
/// then unmapped, so removed becomes [B]. D's set still holds A and is kept.
/// </summary>
public virtual void Process(System.Collections.Generic.IEnumerable<TextSourceInfo> updated,
    System.Collections.Generic.IEnumerable<TextSourceGid> removed)
{
    DataStoreGid oldId = null;
    Dictionary<TextSourceGid, TextSourceInfo> updObjSet = null;
    AddRemove_t chg = null;
    DataStoreGid oldObjId = null;
    Dictionary<TextSourceGid, TextSourceInfo> oldObjInfo = null;

    foreach(var info in updated) {
    DataStoreGid objId = m_indexValueCb(info);

    var infoId = info.Id;

    if (m_mappedIds.TryGetValue(infoId, out oldId) && oldId != objId) {
        if (!(m_mappedChanged.ContainsKey(oldId))) {
        m_mappedChanged[oldId] = new AddRemove_t();
        }
        m_mappedChanged[oldId].removed.Add(infoId);
        Dictionary<TextSourceGid, TextSourceInfo> objSet;
        if (m_mappedInfos.TryGetValue(oldId, out objSet)) {
        objSet.Remove(infoId);
        if (objSet.Count == 0) {
            m_mappedInfos.Remove(oldId);
        }
        }
    }

    updObjSet = null;

    if (!(m_mappedInfos.TryGetValue(objId, out updObjSet))) {
        updObjSet = new Dictionary<TextSourceGid,TextSourceInfo>();
        m_mappedInfos[objId] = updObjSet;
    }

    chg = null;
    if (!(m_mappedChanged.TryGetValue(objId, out chg))) {
        chg = new AddRemove_t();
        m_mappedChanged[objId] = chg;
    }

    if (!(updObjSet.ContainsKey(infoId))) {
        chg.added.Add(info);
    }
    chg.addedOrUpdated.Add(info);

    updObjSet[infoId] = info;
    m_mappedIds[infoId] = objId;
    }

    foreach (var infoId in removed) {
    oldObjId = null;
    // An id with no recorded data store produces no removal entry.
    if (!(m_mappedIds.TryGetValue(infoId, out oldObjId))) {
        continue;
    }

    if (!(m_mappedChanged.ContainsKey(oldObjId))) {
        m_mappedChanged[oldObjId] = new AddRemove_t();
    }
    m_mappedChanged[oldObjId].removed.Add(infoId);

    m_mappedIds.Remove(infoId);

    oldObjInfo = null;
    if (m_mappedInfos.TryGetValue(oldObjId, out oldObjInfo)) {
        oldObjInfo.Remove(infoId);
        if (oldObjInfo.Count == 0) {
        m_mappedInfos.Remove(oldObjId);
        }
    }
    }
}

public virtual void SendUiNotifications()
{
    foreach (var acr in m_mappedChanged) {
    if (acr.Value.added.Count > 0 || acr.Value.removed.Count > 0) {
        // Handlers get added and removed only; a store with nothing but updates is skipped, as
        // with the update of A in the example above.
        m_delegateMap.Raise(acr.Key, acr.Value.added, acr.Value.removed);
    }
    }
    m_mappedChanged.Clear();
}

/// <summary>
/// Returns an empty sequence when no item currently maps to the data store.
/// </summary>
public System.Collections.Generic.IEnumerable<TextSourceInfo> Get(DataStoreGid id) {
    Dictionary<TextSourceGid, TextSourceInfo> objInfos = null;
    if (m_mappedInfos.TryGetValue(id, out objInfos)) {
    return objInfos.Values;
    }
    return Enumerable.Empty<TextSourceInfo>();
}

}




}

}
