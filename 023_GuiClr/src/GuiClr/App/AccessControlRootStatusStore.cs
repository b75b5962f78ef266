/*
 * Keeps a UI-side map of access control root statuses keyed by Id and passes each batch of changes
 * on to indexes and listeners. Notify hands out ProcessUi_, which applies a batch to the map, runs
 * Process on every registered index, then SendUiNotifications on every index, and only then raises
 * the per-item handlers and the two list events. ClusterAccessControlIndex groups the same
 * statuses by a cluster key that a callback computes from each status. It holds its pending change
 * records between Process and SendUiNotifications, so the two calls must come as a pair for each
 * batch.
 */
using System.Collections.Generic;
using System.Linq;
using NativeLayouts;


namespace GuiClr.App
{
class AccessControlRootStatusStore
{
/// <summary>
/// Indexes run in the order AddIndex registered them, and each one sees every later batch.
/// </summary>
private readonly System.Collections.Generic.List<IIndex> m_indexes = new System.Collections.Generic.List<IIndex>();

/// <summary>
/// Per-id handlers: ProcessUi_ raises them only for statuses in the batch's updated list, never for
/// newly added ones.
/// </summary>
private readonly WeakDelegateMap<AccessControlGid, AccessControlRootStatusHandler, IAccessControlRootStatus> m_delegateMap = new WeakDelegateMap<AccessControlGid, AccessControlRootStatusHandler, IAccessControlRootStatus>();

public WeakDelegateMap<AccessControlGid, AccessControlRootStatusHandler, IAccessControlRootStatus> DelegateMap {
get { return m_delegateMap; }
}

private readonly WeakEvent<AccessControlRootStatusListHandler, IEnumerable<IAccessControlRootStatus>, IEnumerable<AccessControlGid>> m_addRemoveEvent =
new WeakEvent<AccessControlRootStatusListHandler, IEnumerable<IAccessControlRootStatus>, IEnumerable<AccessControlGid>>();

private readonly WeakEvent<AccessControlRootStatusListHandler, IEnumerable<IAccessControlRootStatus>, IEnumerable<AccessControlGid>> m_updateRemoveEvent =
new WeakEvent<AccessControlRootStatusListHandler, IEnumerable<IAccessControlRootStatus>, IEnumerable<AccessControlGid>>();

private Dictionary<AccessControlGid, IAccessControlRootStatus> m_objectMap;
private Dictionary<AccessControlGid, IAccessControlRootStatus> m_uiObjectMap;

/// <summary>
/// Returns null when the id is absent, because TryGetValue leaves info at the default of the
/// interface type.
/// </summary>
public IAccessControlRootStatus Get(AccessControlGid id)
{
    IAccessControlRootStatus info = default(IAccessControlRootStatus);
    m_uiObjectMap.TryGetValue(id, out info);
    return info;
}

public IEnumerable<IAccessControlRootStatus> Items {
// Dictionary.Values is a live view, so it reflects later batches, and enumerating it while a batch
// is being applied throws.
get { return m_uiObjectMap.Values; }
}

public WeakEvent<AccessControlRootStatusListHandler, IEnumerable<IAccessControlRootStatus>, IEnumerable<AccessControlGid>>
AddRemove { get {return m_addRemoveEvent;} }

public WeakEvent<AccessControlRootStatusListHandler, IEnumerable<IAccessControlRootStatus>, IEnumerable<AccessControlGid>>
UpdateRemove { get {return m_updateRemoveEvent;} }

public delegate void InfoStoreNotificationCb(List<IAccessControlRootStatus> addedOrUpdated,
List<IAccessControlRootStatus> added, List<IAccessControlRootStatus> updated, List<AccessControlGid> removed);

/// <summary>
/// The batch callback the engine reports root status changes through.
/// </summary>
internal InfoStoreNotificationCb Notify => ProcessUi_;

public AccessControlRootStatusStore()
{
m_objectMap = new Dictionary<AccessControlGid, IAccessControlRootStatus>();
m_uiObjectMap = new Dictionary<AccessControlGid, IAccessControlRootStatus>();
}

public void AddIndex(IIndex index)
{
m_indexes.Add(index);
}

/// <summary>
/// Additions are written before removals, so an id that appears in both addedOrUpdated and removed
/// ends up absent from the map. Every index finishes Process before any index sends notifications,
/// so a handler reacting to one index already sees every index, and the store's map, in their
/// post-batch state.
/// </summary>
private void ProcessUi_(List<IAccessControlRootStatus> addedOrUpdated,
    List<IAccessControlRootStatus> added, List<IAccessControlRootStatus> updated, List<AccessControlGid> removed)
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

    foreach (var info in updated)
    {
    AccessControlGid id = info.Id;

    m_delegateMap.Raise(id, info);
    }

    // Add/remove listeners receive only the added list, and update/remove listeners below receive
    // addedOrUpdated; each event is skipped when both of its lists are empty.
    if (added.Count > 0 || removed.Count > 0) {
    m_addRemoveEvent.Raise(added, removed);
    }

    if (addedOrUpdated.Count > 0 || removed.Count > 0) {
    m_updateRemoveEvent.Raise(addedOrUpdated, removed);
    }
}

private unsafe IAccessControlRootStatus CreateManaged_(OpaqueBlock16_081* nativeInfo)
{
    return AccessControlRootStatus.Create(nativeInfo);
}


public interface IIndex
{
void Process(System.Collections.Generic.IEnumerable<IAccessControlRootStatus> infos,
    System.Collections.Generic.IEnumerable<AccessControlGid> ids);

void SendUiNotifications();
}

public class ClusterAccessControlIndex : IIndex
{
private readonly WeakDelegateMap<ClusterGid, AccessControlRootStatusListHandler,
    System.Collections.Generic.IEnumerable<IAccessControlRootStatus>,
    System.Collections.Generic.IEnumerable<AccessControlGid>> m_delegateMap;

public WeakDelegateMap<ClusterGid, AccessControlRootStatusListHandler,
    System.Collections.Generic.IEnumerable<IAccessControlRootStatus>,
    System.Collections.Generic.IEnumerable<AccessControlGid>> DelegateMap {
get { return m_delegateMap; }
}

/// <summary>
/// indexValueCb computes the cluster a status belongs to. It is called for each status in every
/// Process call, so a status can change clusters between batches.
/// </summary>
public ClusterAccessControlIndex(IndexValueCb indexValueCb)
{
    m_indexValueCb = indexValueCb;
    m_delegateMap = new WeakDelegateMap<ClusterGid, AccessControlRootStatusListHandler,
        System.Collections.Generic.IEnumerable<IAccessControlRootStatus>,
        System.Collections.Generic.IEnumerable<AccessControlGid>>();
    m_mappedIds = new Dictionary<AccessControlGid, ClusterGid>();
    m_mappedInfos = new Dictionary<ClusterGid, Dictionary<AccessControlGid, IAccessControlRootStatus>>();
    m_mappedChanged = new Dictionary<ClusterGid, AddRemove_t>();
}

private IndexValueCb m_indexValueCb;
/// <summary>
/// m_mappedIds (status id to its current cluster) and m_mappedInfos (cluster to its statuses) are
/// kept in step; a cluster's inner dictionary is dropped once it empties, so Get then returns an
/// empty sequence.
/// </summary>
private Dictionary<AccessControlGid, ClusterGid> m_mappedIds;
private Dictionary<ClusterGid, Dictionary<AccessControlGid, IAccessControlRootStatus>> m_mappedInfos;

public delegate void IndexNotificationCb(Dictionary<ClusterGid, AddRemove_t> mappedChanged);

public class AddRemove_t
{
public List<IAccessControlRootStatus> added;
public List<IAccessControlRootStatus> addedOrUpdated;
public List<AccessControlGid> removed;
public AddRemove_t() {
added = new List<IAccessControlRootStatus>();
addedOrUpdated = new List<IAccessControlRootStatus>();
removed = new List<AccessControlGid>();
}
}

/// <summary>
/// Pending per-cluster changes, gathered by Process and emptied by SendUiNotifications.
/// </summary>
private Dictionary<ClusterGid, AddRemove_t> m_mappedChanged;

public delegate ClusterGid IndexValueCb(IAccessControlRootStatus info);

/// <summary>
/// Example: status X is mapped to cluster A and is updated, and the callback now returns B. X goes
/// into A's removed list and out of A's set, then into B's added and addedOrUpdated lists. An
/// update that keeps X in A lands only in addedOrUpdated. Updates run before removals, so an id
/// present in both lists ends unmapped.
/// </summary>
public virtual void Process(System.Collections.Generic.IEnumerable<IAccessControlRootStatus> updated,
    System.Collections.Generic.IEnumerable<AccessControlGid> removed)
{
    ClusterGid oldId = null;
    Dictionary<AccessControlGid, IAccessControlRootStatus> updObjSet = null;
    AddRemove_t chg = null;
    ClusterGid oldObjId = null;
    Dictionary<AccessControlGid, IAccessControlRootStatus> oldObjInfo = null;

    foreach(var info in updated) {
    ClusterGid objId = m_indexValueCb(info);

    var infoId = info.Id;

    // Only a change of cluster, found by comparing with !=, records a removal from the old
    // cluster; the same cluster falls through to a plain update.
    if (m_mappedIds.TryGetValue(infoId, out oldId) && oldId != objId) {
        if (!(m_mappedChanged.ContainsKey(oldId))) {
        m_mappedChanged[oldId] = new AddRemove_t();
        }
        m_mappedChanged[oldId].removed.Add(infoId);
        Dictionary<AccessControlGid, IAccessControlRootStatus> objSet;
        if (m_mappedInfos.TryGetValue(oldId, out objSet)) {
        objSet.Remove(infoId);
        if (objSet.Count == 0) {
            m_mappedInfos.Remove(oldId);
        }
        }
    }

    updObjSet = null;

    if (!(m_mappedInfos.TryGetValue(objId, out updObjSet))) {
        updObjSet = new Dictionary<AccessControlGid,IAccessControlRootStatus>();
        m_mappedInfos[objId] = updObjSet;
    }

    chg = null;
    if (!(m_mappedChanged.TryGetValue(objId, out chg))) {
        chg = new AddRemove_t();
        m_mappedChanged[objId] = chg;
    }

    // Checked before the set is written below, so an id repeated within one batch counts as added
    // at most once but appears in addedOrUpdated each time.
    if (!(updObjSet.ContainsKey(infoId))) {
        chg.added.Add(info);
    }
    chg.addedOrUpdated.Add(info);

    updObjSet[infoId] = info;
    m_mappedIds[infoId] = objId;
    }

    foreach (var infoId in removed) {
    oldObjId = null;
    // Ids this index never mapped are skipped without creating a change record.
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
    // Only added and removed are passed to handlers, so clusters whose only changes were in-place
    // updates raise nothing. Clearing afterwards means each change is reported once.
    if (acr.Value.added.Count > 0 || acr.Value.removed.Count > 0) {
        m_delegateMap.Raise(acr.Key, acr.Value.added, acr.Value.removed);
    }
    }
    m_mappedChanged.Clear();
}

public System.Collections.Generic.IEnumerable<IAccessControlRootStatus> Get(ClusterGid id) {
    Dictionary<AccessControlGid, IAccessControlRootStatus> objInfos = null;
    if (m_mappedInfos.TryGetValue(id, out objInfos)) {
    return objInfos.Values;
    }
    return Enumerable.Empty<IAccessControlRootStatus>();
}

}




}

}
