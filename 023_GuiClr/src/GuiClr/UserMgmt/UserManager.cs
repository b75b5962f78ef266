/*
 * Keeps one cluster's users, groups and per-group access overrides in memory and exposes change
 * events and per-object delegate maps for them; it also decides rank editability from numeric
 * ranks and diffs two override sets into update and remove lists. Teardown detaches from the
 * directory, cancels pending async operations, unhooks the primary site view and rank manager
 * handlers, disposes both, and finally disposes the native guard. ClusterPermissionData combines a
 * group-sourced and a license-sourced masked privilege count, so a privilege is set only when
 * every mask listing it has it counted; its data is marked ready when the cluster's primary site
 * view arrives. NativePermissionsHandle and NativeRemovalGuard wrap native pointers, and the guard
 * runs its remover at most once.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EagleClr;
using GuiClr.App;
using GuiClr.Containers;
using GuiClr.ControlTemplates;

namespace GuiClr.UserMgmt{
  // GuiClr.ErrorHandler (an int error) would be found first in the enclosing namespace.
  using ErrorHandler = EagleClr.ErrorHandler;
  public partial class UserManager : IUserManager, IDisposable{
    /// <summary>
    /// Backing fields for the events below; add and remove are Synchronized so concurrent
    /// subscribers do not lose each other's combine. The raise_ helpers copy the field to a local
    /// before the null check, so a concurrent removal cannot null it between check and call.
    /// </summary>
    private ErrorHandler UsersGroupsLoaded_;
    private ErrorHandler HierarchyLoaded_;
    private AllLoadedHandler AllLoaded_;
    private UsersChangedHandler UsersChanged_;
    private GroupsChangedHandler GroupsChanged_;
    private RankHierarchyChangedHandler HierarchyChanged_;
    /// <summary>
    /// The primary site view id is rebuilt from this in teardown, so it must match the id used when
    /// the handler was added.
    /// </summary>
    private ClusterGid m_clusterId;
    private bool m_bReadOnly;
    private bool m_bUsersGroupsLoaded;
    private bool m_bAccessInfosLoaded;
    private bool m_bHierarchyLoaded;
    /// <summary>
    /// Users and Groups return the live Values views of these dictionaries, so enumerating them
    /// while an entry is added or removed throws InvalidOperationException.
    /// </summary>
    private readonly Dictionary<UserGid, User> m_users;
    private readonly UserDelegateMap m_userChangedHandlers;
    private readonly Dictionary<GroupGid, Group> m_groups;
    private readonly GroupDelegateMap m_groupChangedHandlers;
    private readonly GroupPrivilegesDelegateMap m_groupPrivsChangedHandlers;
    private readonly AccessInfos m_accessInfos;
    private readonly UserManagerGuard m_nativeImpl;
    private SiteViewM m_siteViewM;
    private RankHierarchyManager m_rankMgr;
    private CreationOptions m_options;
    private IAsyncOperation m_viewChangedOp;
    private IAsyncOperation m_accessUpdateOp;
    private static VmsGroupPrivileges k_groupPrivilegesAll;
    /// <summary>
    /// Detaching first stops the directory from routing work here during teardown; each operation
    /// is read into a local before Cancel and both fields are then cleared, so a second call
    /// cancels nothing.
    /// </summary>
    private void DisposeManaged_(){
      Directory_?.DetachUserManager_(this);
      IAsyncOperation viewChangedOp=m_viewChangedOp;
      if(viewChangedOp!=null)
        viewChangedOp.Cancel();
      IAsyncOperation accessUpdateOp=m_accessUpdateOp;
      if(accessUpdateOp!=null)
        accessUpdateOp.Cancel();
      m_viewChangedOp=null;
      m_accessUpdateOp=null;
      if(m_siteViewM!=null){
        SiteViewGid primaryViewId=SiteViewGid.CreatePrimary(m_clusterId);
        // A freshly built delegate removes the earlier one because delegate equality compares
        // target and method; the handler must be taken off before the site view is disposed.
        m_siteViewM.SiteViewChanged[primaryViewId]=m_siteViewM.SiteViewChanged[primaryViewId]-new SiteViewHandler(OnSiteViewChanged_);
        Module1.DisposeSiteView(ref m_siteViewM);
      }
      // Both rank manager events are unsubscribed before Dispose so no callback reaches this
      // object while the manager shuts down.
      if(m_rankMgr!=null){
        m_rankMgr.HierarchyLoaded-=new HierarchyLoadedHandler(OnRankHierarchyLoaded_);
        m_rankMgr.HierarchyChanged-=new HierarchyChangedHandler(OnRankHierarchyChanged_);
        IDisposable rankManager=m_rankMgr;
        if(rankManager!=null)
          rankManager.Dispose();
      }
    }
    private void DisposeUnmanaged_(){
    }
    public static VmsGroupPrivileges GetAllPrivileges(){
      return k_groupPrivilegesAll;
    }
    public event ErrorHandler UsersGroupsLoaded{
      [MethodImpl(MethodImplOptions.Synchronized)]
      add{
        UsersGroupsLoaded_=(ErrorHandler) Delegate.Combine(UsersGroupsLoaded_, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove{
        UsersGroupsLoaded_=(ErrorHandler) Delegate.Remove(UsersGroupsLoaded_, value);
      }
    }
    public event ErrorHandler HierarchyLoaded{
      [MethodImpl(MethodImplOptions.Synchronized)]
      add{
        HierarchyLoaded_=(ErrorHandler) Delegate.Combine(HierarchyLoaded_, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove{
        HierarchyLoaded_=(ErrorHandler) Delegate.Remove(HierarchyLoaded_, value);
      }
    }
    public virtual event AllLoadedHandler AllLoaded{
      [MethodImpl(MethodImplOptions.Synchronized)]
      add{
        AllLoaded_=(AllLoadedHandler) Delegate.Combine(AllLoaded_, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove{
        AllLoaded_=(AllLoadedHandler) Delegate.Remove(AllLoaded_, value);
      }
    }
    /// <summary>
    /// A missing id yields null rather than an exception; callers must test the result.
    /// </summary>
    public Group Get(GroupGid id){
      Group group=null;
      if(m_groups.TryGetValue(id, out group))
        return group;
      else
        return null;
    }
    public User Get(UserGid id){
      User user=null;
      if(m_users.TryGetValue(id, out user))
        return user;
      else
        return null;
    }
    public virtual IEnumerable<User> Users{
      get{
        return m_users.Values;
      }
    }
    public event UsersChangedHandler UsersChanged{
      [MethodImpl(MethodImplOptions.Synchronized)]
      add{
        UsersChanged_=(UsersChangedHandler) Delegate.Combine(UsersChanged_, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove{
        UsersChanged_=(UsersChangedHandler) Delegate.Remove(UsersChanged_, value);
      }
    }
    [SpecialName]
    protected void raise_UsersChanged(IEnumerable<User> value0, IEnumerable<UserGid> value1){
      UsersChangedHandler handler=UsersChanged_;
      if(handler!=null)handler(value0, value1);
    }
    public UserDelegateMap UserChanged{
      get{
        return m_userChangedHandlers;
      }
    }
    public IEnumerable<Group> Groups{
      get{
        return m_groups.Values;
      }
    }
    public ClusterGid ClusterGid{
      get{
        return m_clusterId;
      }
    }
    public event GroupsChangedHandler GroupsChanged{
      [MethodImpl(MethodImplOptions.Synchronized)]
      add{
        GroupsChanged_=(GroupsChangedHandler) Delegate.Combine(GroupsChanged_, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove{
        GroupsChanged_=(GroupsChangedHandler) Delegate.Remove(GroupsChanged_, value);
      }
    }
    [SpecialName]
    protected void raise_GroupsChanged(IEnumerable<Group> value0, IEnumerable<GroupGid> value1){
      GroupsChangedHandler handler=GroupsChanged_;
      if(handler!=null)handler(value0, value1);
    }
    /// <summary>
    /// Collects the object ids whose effective privileges for this group are non-empty and ORs
    /// those privileges together. Example: entries (A, p1), (B, none), (C, p2) give ObjectGids [A,
    /// C] and VmsPrivileges p1|p2; with no entries an empty GroupPrivileges is returned.
    /// </summary>
    public GroupPrivileges GetGroupPrivileges(GroupGid id){
      GroupPrivileges groupPrivileges=new GroupPrivileges();
      {
        IEnumerator<Tuple<Gid, VmsGroupPrivileges>> effective=m_accessInfos.GetEffective(id).GetEnumerator();
        try{
          while(effective.MoveNext()){
            Tuple<Gid, VmsGroupPrivileges> entry=effective.Current;
            if(entry.Item2.Any){
              groupPrivileges.ObjectGids.Add(entry.Item1);
              groupPrivileges.VmsPrivileges.OrWith(entry.Item2);
            }
          }
        }finally{
          if(effective != null) effective.Dispose();
        }
      }
      return groupPrivileges;
    }
    public GroupDelegateMap GroupChanged{
      get{
        return m_groupChangedHandlers;
      }
    }
    public GroupPrivilegesDelegateMap GroupPrivilegesChanged{
      get{
        return m_groupPrivsChangedHandlers;
      }
    }
    public event RankHierarchyChangedHandler HierarchyChanged{
      [MethodImpl(MethodImplOptions.Synchronized)]
      add{
        HierarchyChanged_=(RankHierarchyChangedHandler) Delegate.Combine(HierarchyChanged_, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove{
        HierarchyChanged_=(RankHierarchyChangedHandler) Delegate.Remove(HierarchyChanged_, value);
      }
    }
    [SpecialName]
    protected void raise_HierarchyChanged(RankProxy value0){
      RankHierarchyChangedHandler handler=HierarchyChanged_;
      if(handler!=null)handler(value0);
    }
    public RankProxy RankHierarchy{
      get{
        // Computed anew on each read from the rank manager's current tree; throws
        // NullReferenceException if the rank manager is null.
        return GetEffectiveHierarchy_(m_rankMgr.RankHierarchy);
      }
    }
    public IList<RankProxy> GetRankList([MarshalAs(UnmanagedType.U1)] bool includeUnranked){
      // The list comes from the effective hierarchy, so it already reflects what RankHierarchy
      // returns.
      IList<RankProxy> ranks=m_rankMgr.GetRankList(RankHierarchy);
      SiteObjectGroup unranked=new SiteObjectGroup(RankHierarchyManager.GetUnrankedRank(), Localization.GetString("DefaultUnrankedText"));
      // The unranked pseudo-rank is appended last, and only when the caller asks for it, the
      // current user may administer users and groups, and the unranked id is editable. The
      // permission and editability checks run before includeUnranked is tested.
      if(GuiManagerBase.Instance.PermissionsManager.IsAllowed(Privilege.AdministerUsersGroups) && IsObjectEditable(unranked.Id) && includeUnranked)
        ranks.Add(new RankProxy(unranked));
      return ranks;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsRankEditable(uint editorRank, uint objectRank){
      // An editor may edit objects whose rank number is at or above the lowest rank GetLowestRank
      // allows. Example: editor 3 gives lowest 4, so rank 3 is refused and 4 accepted; editor 1
      // gives 1, so rank 1 is accepted.
      return objectRank >= GetLowestRank(editorRank);
    }
    public static uint GetLowestRank(uint editorRank){
      // Ranks 0 and 1 map to themselves and any higher rank to the next one; with unchecked
      // arithmetic uint.MaxValue wraps to 0.
      return editorRank <= 1 ? editorRank : editorRank + 1;
    }
    private unsafe void OnModifyAccessInfosCb_(int error, NativeLayouts.OpaqueBlock16_109* response, ErrorHandler resultHandler){
      // The native response block is ignored; only the int error is cast to Error and passed on.
      if(resultHandler!=null)resultHandler.Invoke((Error) error);
    }
    private void SetEditable_(RankProxy node, HashSet<Gid> rankGids){
      // Nothing changes when either argument is null or the set holds the unranked rank id.
      if(rankGids!=null&&node!=null&&!rankGids.Contains(RankHierarchyManager.GetUnrankedRank())){
        // Every visited node loses direct editability; a node listed in the set may edit its
        // children and ends the descent, while an unlisted node may not and is recursed into.
        // Example: R→A→B with set {A} leaves R with CanEditChildren false, A with true, and B
        // untouched.
        node.IsEditable=false;
        if(rankGids.Contains(node.WrappedSiteObject.Id))
          node.CanEditChildren=true;
        else{
          node.CanEditChildren=false;
          {
            IEnumerator<IHierarchicalObject> children=node.Children.GetEnumerator();
            try{
              while(children.MoveNext()){
                // Throws InvalidCastException if a child is not a RankProxy.
                RankProxy child=(RankProxy) children.Current;
                SetEditable_(child, rankGids);
              }
            }finally{
              if(children != null) children.Dispose();
            }
          }
        }
      }
    }
    /// <summary>
    /// Depth-first walk collecting, on each path, the first node whose id is not in validIds,
    /// without descending below it. Example: root valid with children X (invalid) and Z (valid)
    /// whose child W is invalid gives [X, W]; an invalid root gives only the root id.
    /// </summary>
    private void GetTerminatingIds_(SiteObject obj, ISet<Gid> validIds, IList<Gid> terminatingIds){
      if(obj!=null){
        if(!validIds.Contains(obj.Id))
          terminatingIds.Add(obj.Id);
        else{
          IEnumerator<IHierarchicalObject> children=obj.Children.GetEnumerator();
          try{
            while(children.MoveNext()){
              SiteObject child=(SiteObject) children.Current;
              GetTerminatingIds_(child, validIds, terminatingIds);
            }
          }finally{
            if(children != null) children.Dispose();
          }
        }
      }
    }
    /// <summary>
    /// Appends to the caller's lists without clearing them. Example: old {A:p1, B:p2} and new
    /// {A:p1, C:p3} add C to toUpdate and B to toRemove.
    /// </summary>
    private void GenerateChangesets_(GroupGid groupId, AccessInfos oldAccess, AccessInfos newAccess, IList<AccessInfo> toUpdate, IList<AccessInfo> toRemove){
      {
        IEnumerator<AccessInfo> newOverrides=newAccess.GetOverridesForSubject(groupId).GetEnumerator();
        try{
          while(newOverrides.MoveNext()){
            AccessInfo newOverride=newOverrides.Current;
            AccessInfo oldOverride=oldAccess.GetOverride(newOverride.ObjectId, groupId);
            // A new override is skipped only when an old one exists for the same object and the ==
            // comparison reports equal privileges; otherwise it is an add or a change.
            if(oldOverride!=null && newOverride.VmsPrivileges==oldOverride.VmsPrivileges)
              continue;
            else
              toUpdate.Add(newOverride);
          }
        }finally{
          if(newOverrides != null) newOverrides.Dispose();
        }
      }
      {
        IEnumerator<AccessInfo> oldOverrides=oldAccess.GetOverridesForSubject(groupId).GetEnumerator();
        try{
          while(oldOverrides.MoveNext()){
            AccessInfo oldOverride=oldOverrides.Current;
            // An old override is removed only when the new set has none for that object and its
            // privileges are non-null.
            if(newAccess.GetOverride(oldOverride.ObjectId, groupId)==null&&(object) oldOverride.VmsPrivileges!=null)
              toRemove.Add(oldOverride);
          }
        }finally{
          if(oldOverrides != null) oldOverrides.Dispose();
        }
      }
    }
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing){
      // The native guard is disposed in finally so it is released even if managed teardown throws;
      // the finalizer path reaches only DisposeUnmanaged_.
      if(disposing)
      try{
        DisposeManaged_();
      }finally{
        // No native user manager is made by the managed constructors.
        if(m_nativeImpl!=null)
          m_nativeImpl.Dispose();
      }
      else
        DisposeUnmanaged_();
    }
    public void Dispose(){
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
namespace GuiClr.App{
  /// <summary>
  /// Counts privileges within a fixed mask; privileges outside the mask are never counted and
  /// always report set, so a mask restricts only the privileges it lists.
  /// </summary>
  internal class MaskedPrivilegeCount{
    private readonly EagleCs.ReferenceCountSet<Privilege> m_set;
    private HashSet<Privilege> m_mask;
    public MaskedPrivilegeCount(HashSet<Privilege> mask){
      m_set=new EagleCs.ReferenceCountSet<Privilege>();
      m_mask=mask;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Add(Privilege privilege){
      // A privilege outside the mask is refused with false and not counted.
      if(!m_mask.Contains(privilege))
      return false;
      return m_set.Add(privilege);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Remove(Privilege privilege){
      // Unlike Add, the mask is not consulted here.
      return m_set.Remove(privilege);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsSet(Privilege privilege){
      return !(m_mask.Contains(privilege)&&!m_set.Contains(privilege));
    }
  }
  internal class ClusterPermissionData : IDisposable{
    public delegate void SiteViewUpdatedHandler(ClusterGid id);
    private SiteViewUpdatedHandler SiteViewUpdated_;
    private HashSet<Gid> m_subjects;
    private Dictionary<Gid, HashSet<Privilege>> m_accessControlEntityPrivileges;
    private AccessInfos m_accessInfos;
    private HashSet<Privilege> m_reauthPrivileges;
    private GroupGid m_reauthGroupGid;
    private bool m_bSiteViewLoaded;
    private SiteViewM m_siteViewM;
    private ClusterGid m_clusterId;
    /// <summary>
    /// Indexed by (int)PrivilegeSource: slot 0 uses the group mask and slot 1 the license mask, so
    /// the enum values must match this order; any other value throws IndexOutOfRangeException.
    /// </summary>
    private MaskedPrivilegeCount[] m_privileges;
    private Dictionary<CountPrivilege, uint> m_countPrivileges;
    private LicenseServerClass? m_serverClass;
    private static readonly HashSet<Privilege> ms_groupMask;
    private static readonly HashSet<Privilege> ms_licenseMask;
    /// <summary>
    /// No subject and no privilege yet; the access overrides are those the cluster's user manager
    /// holds. The cluster's primary site view is opened, and its arrival marks the data ready.
    /// </summary>
    public ClusterPermissionData(ClusterGid clusterId, AccessInfos accessInfos){
      m_clusterId=clusterId;
      m_subjects=new HashSet<Gid>();
      m_accessControlEntityPrivileges=new Dictionary<Gid, HashSet<Privilege>>();
      m_accessInfos=accessInfos;
      m_reauthPrivileges=new HashSet<Privilege>();
      m_countPrivileges=new Dictionary<CountPrivilege, uint>();
      m_privileges=new MaskedPrivilegeCount[]{ new MaskedPrivilegeCount(ms_groupMask), new MaskedPrivilegeCount(ms_licenseMask) };
      m_siteViewM=new SiteViewM(clusterId);
      SiteViewGid primaryViewId=SiteViewGid.CreatePrimary(m_clusterId);
      m_siteViewM.SiteViewChanged[primaryViewId]=m_siteViewM.SiteViewChanged[primaryViewId]+new SiteViewHandler(OnSiteViewChanged_);
    }
    private void DisposeManaged_(){
      SiteViewGid primaryViewId=SiteViewGid.CreatePrimary(m_clusterId);
      m_siteViewM.SiteViewChanged[primaryViewId]=m_siteViewM.SiteViewChanged[primaryViewId]-new SiteViewHandler(OnSiteViewChanged_);
      Module1.DisposeSiteView(ref m_siteViewM);
    }
    public ISet<Gid> Subjects{
      get{
        return m_subjects;
      }
    }
    public Dictionary<Gid, HashSet<Privilege>> AccessControlEntityPrivileges{
      get{
        return m_accessControlEntityPrivileges;
      }
    }
    public AccessInfos AccessInfos{
      get{
        return m_accessInfos;
      }
    }
    public HashSet<Privilege> ReauthPrivileges{
      get{
        return m_reauthPrivileges;
      }
    }
    public GroupGid ReauthGroupGid{
      get{
        return m_reauthGroupGid;
      }
      set{
        m_reauthGroupGid=value;
      }
    }
    public HashSet<Privilege> Privileges{
      get{
        HashSet<Privilege> b0=new HashSet<Privilege>();
        // Scans every privilege from Common to LastPrivilege inclusive, so privileges outside both
        // masks always appear; a new set is built on each read.
        for(Privilege b1=Privilege.Common; b1<=Privilege.LastPrivilege; b1++)
          if(IsSet(b1))
          b0.Add(b1);
        return b0;
      }
    }
    public Dictionary<CountPrivilege, uint> CountPrivileges{
      get{
        return m_countPrivileges;
      }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsSet(Privilege privilege){
      // A privilege listed in both masks needs a count in both slots.
      for(int b0=0; b0<m_privileges.Length; b0++)
        if(!m_privileges[b0].IsSet(privilege))
        return false;
      return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Add(Privilege privilege, PrivilegeSource source){
      // Parsed as (Add && Subjects.Count > 0) ? IsSet : false, so the count is updated even with
      // no subjects. Example: a privilege in both masks added only from the group source returns
      // false while the license count lacks it.
      return m_privileges[(int)source].Add(privilege)&&Subjects.Count>0 ? IsSet(privilege) : false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Remove(Privilege privilege, PrivilegeSource source){
      // The state before removal is captured so the result tells whether a set privilege was
      // withdrawn, again only when there is at least one subject.
      bool b0=IsSet(privilege);
      return m_privileges[(int)source].Remove(privilege)&&Subjects.Count>0 ? b0 : false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsSiteViewReady(){
      return m_bSiteViewLoaded;
    }
    public void SetCountPrivilegeValue(CountPrivilege countPrivilege, uint val){
      // Inserts or overwrites, so repeated calls keep the last value.
      if(m_countPrivileges.ContainsKey(countPrivilege))
        m_countPrivileges[countPrivilege]=val;
      else
        m_countPrivileges.Add(countPrivilege, val);
    }
    public LicenseServerClass? ServerClass{
      get{
        return m_serverClass;
      }
      set{
        m_serverClass=value;
      }
    }
    public event SiteViewUpdatedHandler SiteViewUpdated{
      [MethodImpl(MethodImplOptions.Synchronized)]
      add{
        SiteViewUpdated_=(SiteViewUpdatedHandler) Delegate.Combine(SiteViewUpdated_, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove{
        SiteViewUpdated_=(SiteViewUpdatedHandler) Delegate.Remove(SiteViewUpdated_, value);
      }
    }
    [SpecialName]
    protected void raise_SiteViewUpdated(ClusterGid value0){
      SiteViewUpdatedHandler handler=SiteViewUpdated_;
      if(handler!=null)handler(value0);
    }
    private void OnSiteViewChanged_(SiteView siteView){
      // Runs on every primary view delivery, not just the first; the flag is set before raising so
      // handlers already see IsSiteViewReady as true.
      m_bSiteViewLoaded=true;
      m_accessInfos.SetSite(siteView);
      raise_SiteViewUpdated(m_clusterId);
    }
    /// <summary>
    /// The group mask holds each VmsGroupPrivilege value below __vmsPrivilegeSize cast to
    /// Privilege, which relies on the two enums sharing those numbers, plus the size value itself
    /// and two further privileges; the license mask is a fixed list.
    /// </summary>
    static ClusterPermissionData(){
      ms_groupMask=new HashSet<Privilege>();
      ms_licenseMask=new HashSet<Privilege>();
      for(VmsGroupPrivilege a0=VmsGroupPrivilege.Common; a0<(VmsGroupPrivilege) Privilege.__vmsPrivilegeSize; a0++)
        ms_groupMask.Add((Privilege) a0);
      ms_groupMask.Add(Privilege.__vmsPrivilegeSize);
      ms_groupMask.Add(Privilege.CrossSiteManagement);
      ms_groupMask.Add(Privilege.DualAuthorization);
      ms_licenseMask.Add(Privilege.SetupConnectFailover);
      ms_licenseMask.Add(Privilege.SetupServerAlarms);
      ms_licenseMask.Add(Privilege.SetupServerRules);
      ms_licenseMask.Add(Privilege.ArmedPanels);
      ms_licenseMask.Add(Privilege.Backup);
      ms_licenseMask.Add(Privilege.SetupServerScheduledBackup);
      ms_licenseMask.Add(Privilege.SetupServerLPR);
      ms_licenseMask.Add(Privilege.SetupLPRWatchlist);
      ms_licenseMask.Add(Privilege.ManageSavedViews);
      ms_licenseMask.Add(Privilege.ManageSiteViews);
      ms_licenseMask.Add(Privilege.ManageWebLinks);
      ms_licenseMask.Add(Privilege.ManageMaps);
      ms_licenseMask.Add(Privilege.SetupCameraMicrophone);
      ms_licenseMask.Add(Privilege.UseMicrophones);
      ms_licenseMask.Add(Privilege.SetupCameraSpeaker);
      ms_licenseMask.Add(Privilege.UseSpeakers);
      ms_licenseMask.Add(Privilege.SetupCameraDigitalIO);
      ms_licenseMask.Add(Privilege.UseDigitalOutputs);
      ms_licenseMask.Add(Privilege.SetupServerPOSTransactions);
      ms_licenseMask.Add(Privilege.InitiateCollaborationSession);
      ms_licenseMask.Add(Privilege.SetupLdap);
      ms_licenseMask.Add(Privilege.ClusterManagement);
      ms_licenseMask.Add(Privilege.Lpr);
      ms_licenseMask.Add(Privilege.AllowChildSite);
      ms_licenseMask.Add(Privilege.ServerAnalytics);
      ms_licenseMask.Add(Privilege.SetupServerAnalytics);
      ms_licenseMask.Add(Privilege.AlarmSearch);
      ms_licenseMask.Add(Privilege.AccessControl);
      ms_licenseMask.Add(Privilege.FocusAttention);
      ms_licenseMask.Add(Privilege.FaceMatching);
      ms_licenseMask.Add(Privilege.AddFaceWatchlist);
      ms_licenseMask.Add(Privilege.ModifyFaceWatchlist);
      ms_licenseMask.Add(Privilege.WeaponDetection); 
    }
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing){
      // On the finalizer path nothing is released.
      if(disposing)
      DisposeManaged_();
    }
    public void Dispose(){
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
namespace EagleClr{
  internal partial class NativePermissionsHandle : IDisposable{
    private unsafe PermissionsManagerNativeImpl* pNative;
    private unsafe IAutoNativePtrDeleter* m_pDeleter;
    private void DisposeUnmanaged_(){
      // Both paths only null the two pointers, so Get returns null afterwards and repeated Dispose
      // calls are harmless.
      Clear();
    }
    private void DisposeManaged_(){
      Clear();
    }
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing){
      if(disposing)
      DisposeManaged_();
      else
      DisposeUnmanaged_();
    }
    public void Dispose(){
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    public unsafe PermissionsManagerNativeImpl* Get(){
      return pNative;
    }
    /// <summary>
    /// Lets go of the native permissions manager; the managed constructors make none.
    /// </summary>
    private unsafe void Clear(){
      pNative=null;
      m_pDeleter=null;
    }
  }
  internal class NativeRemovalGuard : IDisposable{
    private readonly NativePermissionsHandle m_pNative;
    private readonly NativeResourceRemover m_remover;
    private bool m_bValid;
    private void DisposeManaged_(){
      Destruct_();
    }
    private void DisposeUnmanaged_(){
      Destruct_();
    }
    public unsafe void Destruct_(){
      // The flag makes this run at most once; it is cleared even when the remover is not valid and
      // nothing was called.
      if(m_bValid){
        if(m_remover.IsValid())
          Module1.bkkq(m_remover.op_MemberSelection());
        m_bValid=false;
      }
    }
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing){
      // Destruct_ runs first, then the remover and the handle are disposed, each in finally so
      // later steps run if an earlier one throws; the finalizer path runs only Destruct_.
      if(disposing)
      try{
        DisposeManaged_();
      }finally{
        try{
          m_remover.Dispose();
        }finally{
          try{
            m_pNative.Dispose();
          }finally{
          }
        }
      }
      else
        DisposeUnmanaged_();
    }
    public void Dispose(){
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    [SpecialName]
    public unsafe PermissionsManagerNativeImpl* op_MemberSelection(){
      // Returns the handle's current pointer, which becomes null once the handle is disposed.
      return m_pNative.Get();
    }
  }
}
