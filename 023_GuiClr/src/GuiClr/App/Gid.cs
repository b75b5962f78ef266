/*
 * Wraps native id blocks in managed classes so that ids of many kinds can be compared, hashed,
 * printed and serialized. Most kinds follow one chain. A Handle class owns the native pointer and
 * frees it from its finalizer, a Bridge class adds the optional owning cluster, and the final
 * class fixes the kind through Type. The cluster id skips the Bridge and returns itself as its
 * cluster. The base Gid reaches the common native id through NativeBaseGid_ and runs its
 * comparison, hash and string conversion on it, ordering first by kind and then by the native id.
 * The first construction of any id registers the id classes with the serializer once, under a
 * lock.
 */
using System;
using System.Threading;

namespace GuiClr.App
{
  /// <summary>
	/// Globally unique identifier
	/// </summary>
	public abstract class Gid : IComparable<Gid>, IEquatable<Gid>
  {
    /// <summary>
    /// Lazily filled hash cache: null until GetHashCode first runs, then reused for the object's
    /// lifetime. A later change to the native id under this object would not show up in the hash.
    /// </summary>
    protected int? m_hashCode;

    /// <summary>
    /// Comparison override operator
    /// </summary>
    public virtual int CompareTo(Gid other)
    {
      // The same instance is equal without a native call. A null other sorts before this, so any
      // non-null id compares greater than null.
      if (ReferenceEquals(this, other))
        return 0;
      else if (other == null)
        return 1;
      else
      {
        unsafe
        {
          // Kind decides first, so ids of different kinds never compare equal even over the same
          // bytes. Example: a ClusterGid and the primary SiteViewGid made from it carry the same
          // id bytes, but Cluster and SiteView differ, so the result is -1 or 1 by enum order.
          if (Type != other.Type)
            return Type < other.Type ? -1 : 1;

          // Both sides are reduced to the common native id, so the same native equality and
          // less-than tests serve every kind.
          CmnSys.Gid* thisGid = NativeBaseGid_;
          CmnSys.Gid* otherGid = other.NativeBaseGid_;

          // Equality is tested before less-than, so ties give 0, and the result is always -1, 0 or
          // 1.
          if (NativeMethods.CmnSys_Gid_IsEqual(thisGid, otherGid))
          return 0;
        else if (NativeMethods.CmnSys_Gid_IsLessThan(thisGid, otherGid))
            return -1;
          else
          return 1;
        }
      }
    }

    /// <summary>
    /// IEquatable override operator
    /// </summary>
    public virtual bool Equals(Gid other)
    {
      // Null is never equal. Otherwise equality means CompareTo reports 0, so the kind must match
      // as well as the native id.
      if (ReferenceEquals(other, null))
        return false;
      else
        return (CompareTo(other) == 0);
    }

    /// <summary>
    /// Equals override operator
    /// </summary>
    public override bool Equals(Object obj)
    {
      // An object of another runtime type is unequal before any native id is read. Only a matching
      // runtime type goes on to Equals(Gid) and its kind-then-id comparison.
      if (ReferenceEquals(obj, this))
        return true;
      else if (ReferenceEquals(obj, null))
        return false;
      else if (GetType() != obj.GetType())
        return false;
      else
        return Equals(obj as Gid);
    }

    /// <summary>
    /// Hash Function
    /// </summary>
    public override int GetHashCode()
    {
      // The hash comes from the native id alone; Type is not mixed in here, while Equals still
      // requires the kinds to match.
      if (m_hashCode == null)
      {
        // The native hash is cast to int and stored, so later calls skip the native call.
        unsafe { m_hashCode = (int)NativeMethods.CmnSys_Gid_Hash(NativeBaseGid_); }
      }

      return m_hashCode.Value;
    }

    #region Equality And Comparison Operators
    /// <summary>
    /// == operator
    /// </summary>
    public static bool operator == (Gid lhs, Gid rhs)
    {
      // Two nulls, or the same instance, are equal. A null left side against a non-null right side
      // is not. Any other pair goes to Equals(Gid), which returns false for a null right side.
      if (ReferenceEquals(lhs, rhs))
        return true;
      else if (ReferenceEquals(lhs, null))
        return false;
      else
        return lhs.Equals(rhs);
    }

    /// <summary>
    /// != operator
    /// </summary>
    public static bool operator != (Gid lhs, Gid rhs)
    {
      // Mirrors ==. The same instance or two nulls are not unequal, a null left side with a
      // non-null right side is, and any other pair is the negation of Equals(Gid).
      if (ReferenceEquals(lhs, rhs))
        return false;
      else if (ReferenceEquals(lhs, null) && !ReferenceEquals(rhs, null))
        return true;
      else
        return !lhs.Equals(rhs);
    }

    /// <summary>
    /// &gt; operator
    /// </summary>
    public static bool operator > (Gid lhs, Gid rhs)
    {
      // The same instance is not greater, and a null left side is never greater. Otherwise
      // CompareTo decides, and it gives 1 for a null right side, so `id > null` is true.
      if (ReferenceEquals(lhs, rhs))
        return false;
      else if (ReferenceEquals(lhs, null))
        return false;
      else
        return lhs.CompareTo(rhs) > 0;
    }

    /// <summary>
    /// &lt; operator
    /// </summary>
    public static bool operator < (Gid lhs, Gid rhs)
    {
      // A null left side is never less, even against a non-null right side. With a non-null left
      // side, CompareTo gives 1 for a null right side, so `id < null` is false.
      if (ReferenceEquals(lhs, rhs))
        return false;
      else if (ReferenceEquals(lhs, null))
        return false;
      else
        return lhs.CompareTo(rhs) < 0;
    }

    /// <summary>
    /// &lt;= operator
    /// </summary>
    public static bool operator <= (Gid lhs, Gid rhs)
    {
        // The same instance, or two nulls, counts as equal and so gives true without a native
        // call. A null left side alone gives false.
        if (ReferenceEquals(lhs, rhs))
          return true;
        else if (ReferenceEquals(lhs, null))
          return false;
        else
          return (lhs.CompareTo(rhs) <= 0);
    }

    /// <summary>
    /// &gt;= operator
    /// </summary>
    public static bool operator >= (Gid lhs, Gid rhs)
    {
        // Example: for a ClusterGid c, `c >= c` is true by reference, `null >= c` is false, and `c
        // >= null` is true because CompareTo returns 1.
        if (ReferenceEquals(lhs, rhs))
          return true;
        else if (ReferenceEquals(lhs, null))
          return false;
        else
          return (lhs.CompareTo(rhs) >= 0);
    }
    #endregion Equality And Comparison Operators

    /// <summary>
    /// Base kind None. The final id classes override it, and CompareTo orders ids by this value
    /// before their native ids.
    /// </summary>
    public virtual GidType Type => GidType.None;

    /// <summary>
    /// Null by default. A cluster id returns itself, and the Bridge classes return the cluster they
    /// were built with, if any.
    /// </summary>
    public virtual ClusterGid ToClusterGid => null;

    /// <summary>
    /// Each Handle class unwraps its own native block and converts it to the common native id. The
    /// pointer is computed anew on every access.
    /// </summary>
    protected abstract unsafe CmnSys.Gid* NativeBaseGid_ { get; }

    /// <summary>
    /// Public door to the common native id, for code outside the class hierarchy that hands it to
    /// native calls.
    /// </summary>
    public unsafe CmnSys.Gid* NativeBaseGid => NativeBaseGid_;

    /// <summary>
    /// The id as text, read from the native id on every call; callers use it as a key and as a
    /// part of directory paths.
    /// </summary>
    public unsafe string GidAsString => NativeMethods.CmnSys_Gid_ToString(NativeBaseGid_);

    /// <summary>
    /// The 16-byte id in uuid text form, the form that Uuid.Parse reads back into request bytes.
    /// </summary>
    public string UuidString() => GidAsString;

    /// <summary>
    /// The access control id this id stands for (the access control roles page, 021, matches a
    /// group's third-party id to an access control group by it); null for any other kind of id.
    /// </summary>
    public AccessControlGid BaseAccessControlGid => this as AccessControlGid;

    /// <summary>
    /// No id. The operators treat two null ids as equal, so `gid == Gid.Null` tests for none.
    /// </summary>
    public static readonly Gid Null = null;

    /// <summary>
    /// Runs before any subclass constructor body, so the serializer knows every id class before the
    /// first id is finished. After the first time, the cost is one flag test.
    /// </summary>
    protected Gid() { InitPb_(); }

    #region Internal Members
    /// <summary>
    /// A semaphore with a single slot, used as a lock around the one-time registration.
    /// </summary>
    private static Semaphore ms_initMutex = new Semaphore(1, 1);
    /// <summary>
    /// Set only after every registration succeeds; read without the lock on the fast path.
    /// </summary>
    private static bool ms_bPbInitialized = false;
    /// <summary>
    /// Double-checked: the outer test skips the lock once registration is done. The inner test
    /// stops a thread that waited on the semaphore from registering the types a second time.
    /// </summary>
    private static void InitPb_()
    {
      if (!ms_bPbInitialized)
      {
        ms_initMutex.WaitOne();

        try
        {
          if (!ms_bPbInitialized)
          {
            // Each id class, the abstract base included, is passed to Serializer.AddType with
            // GidProtoConvert, so all of them go through the same converter.
            Serializer.AddType(typeof(Gid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(ClusterGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(ServerGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(SavedViewGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(MapGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(WebLinkGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(SiteViewGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(SiteGroupGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(LoginSessionGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(DataStoreGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(DeviceGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(TextSourceGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(AlarmGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(RuleGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(BookmarkGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(UserGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(LockGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(NotificationGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(QueryGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(LinkGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(GroupGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(ClientApplicationGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(BackupGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(RecordingScheduleTemplateGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(LicenseGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(SharedViewSessionGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(SharedViewGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(WatchGroupGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(WatchItemGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(DataFormatGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(LprWatchListGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(LprChannelGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(TeachMarkerGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(InstallerGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(AccessControlGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(IdentityWatchListGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(IdentityWatchGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(FaceGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(WebhookGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(DataCollectionGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(MapLevelGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(MapBuildingGid), false, typeof(GidProtoConvert));
            Serializer.AddType(typeof(IdentityProviderGid), false, typeof(GidProtoConvert));

            // Set last. If any AddType throws, the flag stays false, the exception leaves the
            // constructor, and the next construction tries the whole list again.
            ms_bPbInitialized = true;
          }
        }
        finally
        {
          // Released in finally so that a failed registration does not leave later constructions
          // blocked on the semaphore.
          ms_initMutex.Release();
        }
      }
    }
    #endregion Internal Members
  }

  public partial class ClusterGidHandle : Gid
  {
    /// <summary>
    /// Native block behind this id; FreeNative_ treats null as nothing to free.
    /// </summary>
    private unsafe CmnSys.ClusterGidInterop* m_gid;

    private unsafe void FreeNative_()
    {
      {
        // The native destroy runs on the live block first, and only then is the 16-byte block
        // released. The reverse order would destroy memory already freed.
        CmnSys.ClusterGidInterop* pInstPtr = m_gid;
        if (pInstPtr != null)
        {
          NativeMethods.ClusterGid_Destroy((CmnSys.ClusterGidNative*)pInstPtr);
          NativeMethods.delete(pInstPtr, 16ul);
        }
      }
    }

    /// <summary>
    /// The finalizer passes false, which is the path that reaches FreeNative_. The native block
    /// therefore lives until this managed object is collected.
    /// </summary>
    ~ClusterGidHandle()
    {
      Dispose(false);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing
      )
    {
      if (!(disposing))
      {
        FreeNative_();
      }
    }
    /// <summary>
    /// Raw pointer into a block this object frees from its finalizer. A caller holding only the
    /// pointer must keep this object reachable while using it.
    /// </summary>
    public unsafe CmnSys.ClusterGidInterop* NativeGid => m_gid;

    /// <summary>
    /// Unwraps the block with ClusterGidInterop_Get, then converts it to the common native id that
    /// the base class compares, hashes and prints.
    /// </summary>
    protected override unsafe CmnSys.Gid* NativeBaseGid_ => NativeMethods.ClusterGid_ToGid(NativeMethods.ClusterGidInterop_Get(m_gid));
  }
  public class ClusterGid : ClusterGidHandle
  {
    public unsafe ClusterGid(
        CmnSys.ClusterGidInterop* id
      )
      : base(id)
    {
    }

    /// <summary>
    /// A cluster's id over its uuid (GidFactory).
    /// </summary>
    public unsafe ClusterGid(EagleClr.Uuid id) : this((CmnSys.ClusterGidInterop*)GidProtoConvert.NewBlock(id))
    {
    }

    /// <summary>
    /// A new id. Ids here are plain 16-byte uuids with no parent part (see Module1.Ids.cs), so a
    /// new one is a fresh random uuid.
    /// </summary>
    public static unsafe ClusterGid Generate()
    {
      // Each call builds a new block from a new random Guid, so two generated cluster ids differ.
      return new ClusterGid((CmnSys.ClusterGidInterop*)GidProtoConvert.NewBlock(Guid.NewGuid()));
    }

    /// <summary>
    /// A cluster is its own cluster, so asking any id that has a cluster for ToClusterGid yields a
    /// ClusterGid, including on a ClusterGid itself.
    /// </summary>
    public override unsafe ClusterGid ToClusterGid => this;

    public override unsafe GidType Type => GidType.Cluster;

    /// <summary>
    /// True when the id part inside the native block is empty. Each read walks from the block to
    /// the id part and then to the native empty test.
    /// </summary>
    public unsafe bool IsEmpty => NativeMethods.CmnSys_Id_IsEmpty(NativeMethods.ClusterGid_GetId(NativeMethods.ClusterGidInterop_Get(NativeGid)));

  }
  public partial class ServerGidHandle : Gid
  {
    /// <summary>
    /// Same ownership as the cluster handle: the pointer is released only through the finalizer
    /// path.
    /// </summary>
    private unsafe CmnSys.ServerGidInterop* m_gid;

    private unsafe void FreeNative_()
    {
      {
        CmnSys.ServerGidInterop* pInstPtr = m_gid;
        if (pInstPtr != null)
        {
          // The destroy call receives the block as a NativeServerName pointer, and the 16-byte
          // free follows it.
          NativeMethods.ServerGid_Destroy((CmnSys.NativeServerName*)pInstPtr);
          NativeMethods.delete(pInstPtr, 16ul);
        }
      }
    }

    ~ServerGidHandle()
    {
      Dispose(false);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing
      )
    {
      if (!(disposing))
      {
        FreeNative_();
      }
    }
    public unsafe CmnSys.ServerGidInterop* NativeGid => m_gid;

    /// <summary>
    /// The server's own block, converted to the common native id; equality and ordering against
    /// other ids go through it.
    /// </summary>
    protected override unsafe CmnSys.Gid* NativeBaseGid_ => NativeMethods.ServerGid_ToGid(NativeMethods.ServerGidInterop_Get(m_gid));
  }
  public class ServerGidBridge : ServerGidHandle
  {
    /// <summary>
    /// Assigned only by the protected two-argument constructor. The public constructor leaves it
    /// null, so a server id made from a bare native block has no cluster.
    /// </summary>
    public override unsafe ClusterGid ToClusterGid { get; }
    public unsafe ServerGidBridge(CmnSys.ServerGidInterop* id)
    : base(id)
    {
    }

    /// <summary>
    /// A server id that knows the cluster it belongs to.
    /// </summary>
    protected unsafe ServerGidBridge(CmnSys.ServerGidInterop* id, ClusterGid clusterGid)
    : base(id)
    {
      // Stored as given, null included; nothing checks that the server id belongs to this cluster.
      ToClusterGid = clusterGid;
    }
  }
  public class ServerGid : ServerGidBridge
  {
    public unsafe ServerGid(CmnSys.ServerGidInterop* id)
    : base(id)
    {
    }

    /// <summary>
    /// A server's id over its uuid, in its cluster (the catalog groups servers by it).
    /// </summary>
    public unsafe ServerGid(EagleClr.Uuid id, ClusterGid clusterGid)
    : base((CmnSys.ServerGidInterop*)GidProtoConvert.NewBlock(id), clusterGid)
    {
    }

    /// <summary>
    /// Only ServerGid reports Server. A plain ServerGidBridge keeps the base None, so the two never
    /// compare equal.
    /// </summary>
    public override GidType Type => GidType.Server;
  }
  public partial class SharedViewSessionGidHandle : Gid
  {
    /// <summary>
    /// Owned native block of a shared view session id, freed with the same destroy-then-free steps
    /// as the other handles.
    /// </summary>
    private unsafe CmnSys.SharedViewSessionGidInterop* m_gid;

    private unsafe void FreeNative_()
    {
      {
        CmnSys.SharedViewSessionGidInterop* pInstPtr = m_gid;
        if (pInstPtr != null)
        {
          NativeMethods.SharedViewSessionGid_Destroy((CmnSys.SharedViewSessionGidNative*)pInstPtr);
          NativeMethods.delete(pInstPtr, 16ul);
        }
      }
    }

    ~SharedViewSessionGidHandle()
    {
      Dispose(false);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing
      )
    {
      if (!(disposing))
      {
        FreeNative_();
      }
    }
    public unsafe CmnSys.SharedViewSessionGidInterop* NativeGid => m_gid;

    protected override unsafe CmnSys.Gid* NativeBaseGid_ => NativeMethods.SharedViewSessionGid_ToGid(NativeMethods.SharedViewSessionGidInterop_Get(m_gid));
  }
  public class SharedViewSessionGidBridge : SharedViewSessionGidHandle
  {
    /// <summary>
    /// Get-only, and no constructor of this class assigns it, so it reads null for every shared
    /// view session id.
    /// </summary>
    public override unsafe ClusterGid ToClusterGid { get; }
    public unsafe SharedViewSessionGidBridge(CmnSys.SharedViewSessionGidInterop* id)
    : base(id)
    {
    }
  }
  public partial class SharedViewSessionGid : SharedViewSessionGidBridge
  {
    public unsafe SharedViewSessionGid(CmnSys.SharedViewSessionGidInterop* id)
    : base(id)
    {
    }

    public override GidType Type => GidType.SharedViewSession;

    /// <summary>
    /// Empty only when both id parts are empty; &amp;&amp; stops at the first part that holds a
    /// value. The block is unwrapped again for each part.
    /// </summary>
    public unsafe bool IsEmpty => NativeMethods.CmnSys_Id_IsEmpty(NativeMethods.SharedViewSessionGid_GetId1(NativeMethods.SharedViewSessionGidInterop_Get(NativeGid))) && NativeMethods.CmnSys_Id_IsEmpty(NativeMethods.SharedViewSessionGid_GetId2(NativeMethods.SharedViewSessionGidInterop_Get(NativeGid)));

  }
  public partial class SharedViewGidHandle : Gid
  {
    /// <summary>
    /// Native block for a shared view id; nothing but the finalizer path releases it.
    /// </summary>
    private unsafe CmnSys.SharedViewGidInterop* m_gid;

    private unsafe void FreeNative_()
    {
      {
        CmnSys.SharedViewGidInterop* pInstPtr = m_gid;
        if (pInstPtr != null)
        {
          NativeMethods.SharedViewGid_Destroy((CmnSys.SharedViewGidNative*)pInstPtr);
          NativeMethods.delete(pInstPtr, 16ul);
        }
      }
    }

    ~SharedViewGidHandle()
    {
      Dispose(false);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing
      )
    {
      if (!(disposing))
      {
        FreeNative_();
      }
    }
    public unsafe CmnSys.SharedViewGidInterop* NativeGid => m_gid;

    protected override unsafe CmnSys.Gid* NativeBaseGid_ => NativeMethods.SharedViewGid_ToGid(NativeMethods.SharedViewGidInterop_Get(m_gid));
  }
  public class SharedViewGidBridge : SharedViewGidHandle
  {
    /// <summary>
    /// Get-only with no assignment in this class, so a shared view id reports no cluster.
    /// </summary>
    public override unsafe ClusterGid ToClusterGid { get; }
    public unsafe SharedViewGidBridge(CmnSys.SharedViewGidInterop* id)
    : base(id)
    {
    }
  }
  public class SharedViewGid : SharedViewGidBridge
  {
    public unsafe SharedViewGid(CmnSys.SharedViewGidInterop* id)
    : base(id)
    {
    }

    public override GidType Type => GidType.SharedView;

    /// <summary>
    /// Needs all three id parts to be empty. The first non-empty part ends the test with false, and
    /// the parts after it are not read.
    /// </summary>
    public unsafe bool IsEmpty => NativeMethods.CmnSys_Id_IsEmpty(NativeMethods.SharedViewGid_GetId1(NativeMethods.SharedViewGidInterop_Get(NativeGid))) && NativeMethods.CmnSys_Id_IsEmpty(NativeMethods.SharedViewGid_GetId2(NativeMethods.SharedViewGidInterop_Get(NativeGid))) && NativeMethods.CmnSys_Id_IsEmpty(NativeMethods.SharedViewGid_GetId3(NativeMethods.SharedViewGidInterop_Get(NativeGid)));

  }
  public partial class WatchGroupGidHandle : Gid
  {
    private unsafe CmnSys.WatchGroupGidInterop* m_gid;

    /// <summary>
    /// Destroy, then free the 16 bytes, the same two-step release as every handle here. A null
    /// pointer skips both steps.
    /// </summary>
    private unsafe void FreeNative_()
    {
      {
        CmnSys.WatchGroupGidInterop* pInstPtr = m_gid;
        if (pInstPtr != null)
        {
          NativeMethods.WatchGroupGid_Destroy((CmnSys.WatchGroupGidNative*)pInstPtr);
          NativeMethods.delete(pInstPtr, 16ul);
        }
      }
    }

    ~WatchGroupGidHandle()
    {
      Dispose(false);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing
      )
    {
      if (!(disposing))
      {
        FreeNative_();
      }
    }
    public unsafe CmnSys.WatchGroupGidInterop* NativeGid => m_gid;

    /// <summary>
    /// Converts the watch group block to the common native id used by CompareTo, GetHashCode and
    /// GidAsString.
    /// </summary>
    protected override unsafe CmnSys.Gid* NativeBaseGid_ => NativeMethods.WatchGroupGid_ToGid(NativeMethods.WatchGroupGidInterop_Get(m_gid));
  }
  public class WatchGroupGidBridge : WatchGroupGidHandle
  {
    public override unsafe ClusterGid ToClusterGid { get; }
    public unsafe WatchGroupGidBridge(CmnSys.WatchGroupGidInterop* id)
    : base(id)
    {
    }
  }
  public class WatchGroupGid : WatchGroupGidBridge
  {
    public unsafe WatchGroupGid(CmnSys.WatchGroupGidInterop* id)
    : base(id)
    {
    }

    /// <summary>
    /// Gives watch group ids their own place in the kind-first ordering of CompareTo.
    /// </summary>
    public override GidType Type => GidType.WatchGroup;
  }
  public partial class WatchItemGidHandle : Gid
  {
    private unsafe CmnSys.WatchItemGidInterop* m_gid;

    private unsafe void FreeNative_()
    {
      {
        CmnSys.WatchItemGidInterop* pInstPtr = m_gid;
        if (pInstPtr != null)
        {
          // The native destroy takes the block as a WatchItemGidNative pointer before the memory
          // itself is freed.
          NativeMethods.WatchItemGid_Destroy((CmnSys.WatchItemGidNative*)pInstPtr);
          NativeMethods.delete(pInstPtr, 16ul);
        }
      }
    }

    ~WatchItemGidHandle()
    {
      Dispose(false);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing
      )
    {
      if (!(disposing))
      {
        FreeNative_();
      }
    }
    public unsafe CmnSys.WatchItemGidInterop* NativeGid => m_gid;

    protected override unsafe CmnSys.Gid* NativeBaseGid_ => NativeMethods.WatchItemGid_ToGid(NativeMethods.WatchItemGidInterop_Get(m_gid));
  }
  public class WatchItemGidBridge : WatchItemGidHandle
  {
    /// <summary>
    /// No constructor here sets it, so watch item ids report no cluster.
    /// </summary>
    public override unsafe ClusterGid ToClusterGid { get; }
    public unsafe WatchItemGidBridge(CmnSys.WatchItemGidInterop* id)
    : base(id)
    {
    }
  }
  public class WatchItemGid : WatchItemGidBridge
  {
    public unsafe WatchItemGid(CmnSys.WatchItemGidInterop* id)
    : base(id)
    {
    }

    public override GidType Type => GidType.WatchItem;
  }
  public partial class DataFormatGidHandle : Gid
  {
    private unsafe CmnSys.DataFormatGidInterop* m_gid;

    private unsafe void FreeNative_()
    {
      {
        CmnSys.DataFormatGidInterop* pInstPtr = m_gid;
        if (pInstPtr != null)
        {
          // Runs the data format destroy on the block before returning its 16 bytes.
          NativeMethods.DataFormatGid_Destroy((CmnSys.DataFormatGidNative*)pInstPtr);
          NativeMethods.delete(pInstPtr, 16ul);
        }
      }
    }

    ~DataFormatGidHandle()
    {
      Dispose(false);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing
      )
    {
      if (!(disposing))
      {
        FreeNative_();
      }
    }
    public unsafe CmnSys.DataFormatGidInterop* NativeGid => m_gid;

    protected override unsafe CmnSys.Gid* NativeBaseGid_ => NativeMethods.DataFormatGid_ToGid(NativeMethods.DataFormatGidInterop_Get(m_gid));
  }
  public class DataFormatGidBridge : DataFormatGidHandle
  {
    public override unsafe ClusterGid ToClusterGid { get; }
    public unsafe DataFormatGidBridge(CmnSys.DataFormatGidInterop* id)
    : base(id)
    {
    }
  }
  public class DataFormatGid : DataFormatGidBridge
  {
    public unsafe DataFormatGid(CmnSys.DataFormatGidInterop* id)
    : base(id)
    {
    }

    public override GidType Type => GidType.DataFormat;
  }
  public partial class LprWatchListGidHandle : Gid
  {
    /// <summary>
    /// Native block for an LPR watch list id; freed only from the finalizer path.
    /// </summary>
    private unsafe CmnSys.LprWatchListGidInterop* m_gid;

    private unsafe void FreeNative_()
    {
      {
        CmnSys.LprWatchListGidInterop* pInstPtr = m_gid;
        if (pInstPtr != null)
        {
          NativeMethods.LprWatchListGid_Destroy((CmnSys.LprWatchListGidNative*)pInstPtr);
          NativeMethods.delete(pInstPtr, 16ul);
        }
      }
    }

    ~LprWatchListGidHandle()
    {
      Dispose(false);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing
      )
    {
      if (!(disposing))
      {
        FreeNative_();
      }
    }
    public unsafe CmnSys.LprWatchListGidInterop* NativeGid => m_gid;

    protected override unsafe CmnSys.Gid* NativeBaseGid_ => NativeMethods.LprWatchListGid_ToGid(NativeMethods.LprWatchListGidInterop_Get(m_gid));
  }
  public class LprWatchListGidBridge : LprWatchListGidHandle
  {
    public override unsafe ClusterGid ToClusterGid { get; }
    public unsafe LprWatchListGidBridge(CmnSys.LprWatchListGidInterop* id)
    : base(id)
    {
    }
  }
  public class LprWatchListGid : LprWatchListGidBridge
  {
    public unsafe LprWatchListGid(CmnSys.LprWatchListGidInterop* id)
    : base(id)
    {
    }

    /// <summary>
    /// A new id. Ids here are plain 16-byte uuids with no parent part (see Module1.Ids.cs), so a
    /// new one is a fresh random uuid; the cluster adds nothing to it.
    /// </summary>
    public static unsafe LprWatchListGid Generate(ClusterGid clusterGid)
    {
      return new LprWatchListGid((CmnSys.LprWatchListGidInterop*)GidProtoConvert.NewBlock(Guid.NewGuid()));
    }

    /// <summary>
    /// Generated ids and ids wrapped from native blocks both report LprWatchList, so they compare
    /// by native id alone.
    /// </summary>
    public override GidType Type => GidType.LprWatchList;
  }
  public partial class LprChannelGidHandle : Gid
  {
    private unsafe CmnSys.LprChannelGidInterop* m_gid;

    private unsafe void FreeNative_()
    {
      {
        CmnSys.LprChannelGidInterop* pInstPtr = m_gid;
        if (pInstPtr != null)
        {
          // Destroy first, then free, so the native destroy never runs on released memory.
          NativeMethods.LprChannelGid_Destroy((CmnSys.LprChannelGidNative*)pInstPtr);
          NativeMethods.delete(pInstPtr, 16ul);
        }
      }
    }

    ~LprChannelGidHandle()
    {
      Dispose(false);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing
      )
    {
      if (!(disposing))
      {
        FreeNative_();
      }
    }
    public unsafe CmnSys.LprChannelGidInterop* NativeGid => m_gid;

    protected override unsafe CmnSys.Gid* NativeBaseGid_ => NativeMethods.LprChannelGid_ToGid(NativeMethods.LprChannelGidInterop_Get(m_gid));
  }
  public class LprChannelGidBridge : LprChannelGidHandle
  {
    /// <summary>
    /// Get-only and not assigned in this class, so it reads null. The server and cluster properties
    /// below behave the same.
    /// </summary>
    public DataStoreGid ToDataStoreGid { get; }

    public ServerGid ToServerGid { get; }

    public override unsafe ClusterGid ToClusterGid { get; }
    public unsafe LprChannelGidBridge(CmnSys.LprChannelGidInterop* id)
    : base(id)
    {
    }
  }
  public class LprChannelGid : LprChannelGidBridge
  {
    public unsafe LprChannelGid(CmnSys.LprChannelGidInterop* id)
    : base(id)
    {
    }

    public override GidType Type => GidType.LprChannel;
  }
  public partial class SavedViewGidHandle : Gid
  {
    /// <summary>
    /// Native block of a saved view id; FreeNative_ skips it when null.
    /// </summary>
    private unsafe CmnSys.SavedViewGidInterop* m_gid;

    private unsafe void FreeNative_()
    {
      {
        CmnSys.SavedViewGidInterop* pInstPtr = m_gid;
        if (pInstPtr != null)
        {
          NativeMethods.SavedViewGid_Destroy((CmnSys.SavedViewGidNative*)pInstPtr);
          NativeMethods.delete(pInstPtr, 16ul);
        }
      }
    }

    ~SavedViewGidHandle()
    {
      Dispose(false);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing
      )
    {
      if (!(disposing))
      {
        FreeNative_();
      }
    }
    public unsafe CmnSys.SavedViewGidInterop* NativeGid => m_gid;

    protected override unsafe CmnSys.Gid* NativeBaseGid_ => NativeMethods.SavedViewGid_ToGid(NativeMethods.SavedViewGidInterop_Get(m_gid));
  }
  public class SavedViewGidBridge : SavedViewGidHandle
  {
    public override unsafe ClusterGid ToClusterGid { get; }
    public unsafe SavedViewGidBridge(CmnSys.SavedViewGidInterop* id)
    : base(id)
    {
    }

    /// <summary>
    /// A saved view id that knows the cluster it is saved to.
    /// </summary>
    protected unsafe SavedViewGidBridge(CmnSys.SavedViewGidInterop* id, ClusterGid clusterGid)
    : base(id)
    {
      // Records the cluster for ToClusterGid; no subclass constructor shown here passes one.
      ToClusterGid = clusterGid;
    }
  }
  public partial class SavedViewGid : SavedViewGidBridge
  {
    public unsafe SavedViewGid(CmnSys.SavedViewGidInterop* id)
    : base(id)
    {
    }

    public override GidType Type => GidType.SavedView;

    /// <summary>
    /// Empty only when both parts are empty, with the same short-circuit as the other multi-part
    /// ids.
    /// </summary>
    public unsafe bool IsEmpty => NativeMethods.CmnSys_Id_IsEmpty(NativeMethods.SavedViewGid_GetId1(NativeMethods.SavedViewGidInterop_Get(NativeGid))) && NativeMethods.CmnSys_Id_IsEmpty(NativeMethods.SavedViewGid_GetId2(NativeMethods.SavedViewGidInterop_Get(NativeGid)));

  }
  public partial class MapGidHandle : Gid
  {
    /// <summary>
    /// Native block of a map id, released by destroy and then a 16-byte free.
    /// </summary>
    private unsafe CmnSys.MapGidInterop* m_gid;

    private unsafe void FreeNative_()
    {
      {
        CmnSys.MapGidInterop* pInstPtr = m_gid;
        if (pInstPtr != null)
        {
          NativeMethods.MapGid_Destroy((CmnSys.MapGidNative*)pInstPtr);
          NativeMethods.delete(pInstPtr, 16ul);
        }
      }
    }

    ~MapGidHandle()
    {
      Dispose(false);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing
      )
    {
      if (!(disposing))
      {
        FreeNative_();
      }
    }
    public unsafe CmnSys.MapGidInterop* NativeGid => m_gid;

    protected override unsafe CmnSys.Gid* NativeBaseGid_ => NativeMethods.MapGid_ToGid(NativeMethods.MapGidInterop_Get(m_gid));
  }
  public class MapGidBridge : MapGidHandle
  {
    public override unsafe ClusterGid ToClusterGid { get; }
    public unsafe MapGidBridge(CmnSys.MapGidInterop* id)
    : base(id)
    {
    }

    /// <summary>
    /// A map id that knows the cluster it belongs to.
    /// </summary>
    protected unsafe MapGidBridge(CmnSys.MapGidInterop* id, ClusterGid clusterGid)
    : base(id)
    {
      // Stored as given; Generate is the only caller shown, and it passes the cluster straight
      // through.
      ToClusterGid = clusterGid;
    }
  }
  public class MapGid : MapGidBridge
  {
    public unsafe MapGid(CmnSys.MapGidInterop* id)
    : base(id)
    {
    }

    /// <summary>
    /// Builds a fresh native block from the Guid and records the owning cluster for ToClusterGid.
    /// </summary>
    internal unsafe MapGid(Guid id, ClusterGid clusterGid)
    : base((CmnSys.MapGidInterop*)GidProtoConvert.NewBlock(id), clusterGid)
    {
    }

    public override GidType Type => GidType.Map;

    /// <summary>
    /// A new map id on the cluster (005 MapEditorTabPanel, 018 CreateMapPanel): a fresh uuid in
    /// that cluster (its map list and servers are looked up by it).
    /// </summary>
    public static unsafe MapGid Generate(ClusterGid clusterGid)
    {
      // A new random Guid per call, so two maps generated on the same cluster get different ids
      // but the same ToClusterGid.
      return new MapGid(Guid.NewGuid(), clusterGid);
    }
  }
  public partial class WebLinkGidHandle : Gid
  {
    private unsafe CmnSys.WebLinkGidInterop* m_gid;

    private unsafe void FreeNative_()
    {
      {
        CmnSys.WebLinkGidInterop* pInstPtr = m_gid;
        if (pInstPtr != null)
        {
          // The web link destroy runs before the block's 16 bytes are freed.
          NativeMethods.WebLinkGid_Destroy((CmnSys.WebLinkGidNative*)pInstPtr);
          NativeMethods.delete(pInstPtr, 16ul);
        }
      }
    }

    ~WebLinkGidHandle()
    {
      Dispose(false);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing
      )
    {
      if (!(disposing))
      {
        FreeNative_();
      }
    }
    public unsafe CmnSys.WebLinkGidInterop* NativeGid => m_gid;

    protected override unsafe CmnSys.Gid* NativeBaseGid_ => NativeMethods.WebLinkGid_ToGid(NativeMethods.WebLinkGidInterop_Get(m_gid));
  }
  public class WebLinkGidBridge : WebLinkGidHandle
  {
    public override unsafe ClusterGid ToClusterGid { get; }
    public unsafe WebLinkGidBridge(CmnSys.WebLinkGidInterop* id)
    : base(id)
    {
    }

    /// <summary>
    /// A web link id that knows the cluster it belongs to.
    /// </summary>
    protected unsafe WebLinkGidBridge(CmnSys.WebLinkGidInterop* id, ClusterGid clusterGid)
    : base(id)
    {
      // Keeps the owning cluster; the public one-argument constructor leaves this null.
      ToClusterGid = clusterGid;
    }
  }
  public class WebLinkGid : WebLinkGidBridge
  {
    public unsafe WebLinkGid(CmnSys.WebLinkGidInterop* id)
    : base(id)
    {
    }

    public override GidType Type => GidType.WebLink;

    /// <summary>
    /// Builds the native block from the Guid, and the protected Bridge constructor stores the
    /// cluster.
    /// </summary>
    internal unsafe WebLinkGid(Guid id, ClusterGid clusterGid)
    : base((CmnSys.WebLinkGidInterop*)GidProtoConvert.NewBlock(id), clusterGid)
    {
    }

    /// <summary>
    /// A new web link id on the cluster (018 EditWebLink): a fresh uuid in that cluster (its
    /// cluster's link list is found by it).
    /// </summary>
    public static unsafe WebLinkGid Generate(ClusterGid clusterGid)
    {
      // A fresh Guid on every call, tied to the given cluster through the internal constructor.
      return new WebLinkGid(Guid.NewGuid(), clusterGid);
    }
  }
  public partial class SiteViewGidHandle : Gid
  {
    /// <summary>
    /// Native block of a site view id, released only when the finalizer runs.
    /// </summary>
    private unsafe CmnSys.SiteViewGidInterop* m_gid;

    private unsafe void FreeNative_()
    {
      {
        CmnSys.SiteViewGidInterop* pInstPtr = m_gid;
        if (pInstPtr != null)
        {
          NativeMethods.SiteViewGid_Destroy((CmnSys.SiteViewGidNative*)pInstPtr);
          NativeMethods.delete(pInstPtr, 16ul);
        }
      }
    }

    ~SiteViewGidHandle()
    {
      Dispose(false);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing
      )
    {
      if (!(disposing))
      {
        FreeNative_();
      }
    }
    public unsafe CmnSys.SiteViewGidInterop* NativeGid => m_gid;

    protected override unsafe CmnSys.Gid* NativeBaseGid_ => NativeMethods.SiteViewGid_ToGid(NativeMethods.SiteViewGidInterop_Get(m_gid));
  }
  public class SiteViewGidBridge : SiteViewGidHandle
  {
    public override unsafe ClusterGid ToClusterGid { get; }
    public unsafe SiteViewGidBridge(CmnSys.SiteViewGidInterop* id)
    : base(id)
    {
    }

    /// <summary>
    /// A site view id that knows the cluster it belongs to.
    /// </summary>
    protected unsafe SiteViewGidBridge(CmnSys.SiteViewGidInterop* id, ClusterGid clusterGid)
    : base(id)
    {
      // The only place the site view's cluster is set; CreatePrimary reaches it through the
      // private constructor.
      ToClusterGid = clusterGid;
    }
  }
  public class SiteViewGid : SiteViewGidBridge
  {
    public unsafe SiteViewGid(CmnSys.SiteViewGidInterop* id)
    : base(id)
    {
    }

    /// <summary>
    /// Private, so outside code can attach a cluster to a site view id only through CreatePrimary.
    /// </summary>
    private unsafe SiteViewGid(CmnSys.SiteViewGidInterop* id, ClusterGid clusterGid)
    : base(id, clusterGid)
    {
    }

    public override GidType Type => GidType.SiteView;

    /// <summary>
    /// The cluster's primary site view: the one every cluster has, standing for the cluster
    /// itself, so it carries the cluster's id bytes and belongs to that cluster. Two calls for
    /// the same cluster give equal ids; it never equals the ClusterGid (the kinds differ).
    /// </summary>
    public static unsafe SiteViewGid CreatePrimary(ClusterGid clusterGid)
    {
      // Checked first, since reading GidAsString from a null cluster would fail before any block
      // is made.
      if (ReferenceEquals(clusterGid, null))
        throw new ArgumentNullException(nameof(clusterGid));
      // The cluster's text is parsed back into a Guid, so this depends on GidAsString giving text
      // that Guid.Parse accepts. Any other text throws FormatException before a block is
      // allocated.
      void* block = GidProtoConvert.NewBlock(Guid.Parse(clusterGid.GidAsString));
      // The new block belongs to the returned id and is freed by its finalizer; the cluster
      // reference is kept for ToClusterGid.
      return new SiteViewGid((CmnSys.SiteViewGidInterop*)block, clusterGid);
    }
  }
}
