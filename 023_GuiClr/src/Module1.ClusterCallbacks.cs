/*
 * Links native callback storage to managed delegates. A delegate is pinned in a GCHandle, and the
 * handle's integer is written into the first eight bytes of a native block; the Load methods read
 * those bytes back and recover the delegate. The Invoke methods put a recovered delegate, a
 * Control and raw native result pointers into a proxy object and start it by one of two
 * BeginInvoke paths, chosen by a flag. The other methods manage native lifetimes: teardowns that
 * free the block only when bit 0 of flags is set, reference-count releases, copy-assignments that
 * copy a base part and then a handle, pass-through accessors, and setters for static fields. A
 * handle must be written into a block before any Load reads it, and FreeGcHandle zeroes the block
 * once the handle is freed.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

internal unsafe partial class Module1
{
  /// <summary>
  /// Native memory can hold only the integer, so the handle keeps the delegate reachable. The
  /// handle stays allocated until something frees it, so each call must be matched by exactly one
  /// free, or the delegate is never collected.
  /// </summary>
  internal static fwp* StoreClusterGidsHandle(fwp* target, GuiClr.App.ClusterMgmtGidsCbHandler handler)
  {
    // ToIntPtr turns the handle into an integer, and LoadClusterGidsHandler reverses it with
    // FromIntPtr. The next line is always a 64-bit store, whatever the process pointer size, to
    // match the 64-bit read in the Load methods. Any value already in those eight bytes is
    // overwritten without being freed.
    IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(handler));
    *(long*)target = (long)handle;
    // Returning target unchanged lets callers chain this call into a larger expression.
    return target;
  }

  /// <summary>
  /// Works like StoreClusterGidsHandle, but for the other cluster delegate type; LoadClusterHandler
  /// later reads the value written here from the same kind of block.
  /// </summary>
  internal static fwq* StoreClusterHandle(fwq* target, GuiClr.App.ClusterMgmtCbHandler handler)
  {
    IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(handler));
    *(long*)target = (long)handle;
    return target;
  }

  /// <summary>
  /// Tears down a 64-byte block, then frees it only when bit 0 of flags is set. With flags 1, the
  /// teardown runs and 64 bytes are released. With flags 0, only the teardown runs and the memory
  /// stays with the caller. With flags 3, bit 0 is still set, so the block is freed and the other
  /// bits are ignored.
  /// </summary>
  internal static void* DestroyFaqOptionalFree(NativeLayouts.NativeBlock64_09* target, uint flags)
  {
    // Teardown comes before the optional delete, so the contents are released while the block is
    // still valid memory.
    bmfu((NativeLayouts.fwy*)target);
    // Only the lowest bit is tested; the cast to int does not change which bit is checked.
    if (((int) flags & 1) != 0)
      delete(target, 64UL);
    // The same address is returned whether or not it was freed, so a caller that passed flags 1
    // must not dereference the result.
    return (void*) target;
  }

  /// <summary>
  /// Same flag rule as DestroyFaqOptionalFree, with bmft as the teardown on a different 64-byte
  /// layout.
  /// </summary>
  internal static void* DestroyFwwOptionalFree(NativeLayouts.NativeBlock64_59* target, uint flags)
  {
    bmft((NativeLayouts.fwx*)target);
    if (((int) flags & 1) != 0)
      delete(target, 64UL);
    return (void*) target;
  }

  /// <summary>
  /// Runs the same teardown as DestroyFaqOptionalFree but never frees, for callers that keep or
  /// release the memory themselves.
  /// </summary>
  internal static void DestroyFaq(NativeLayouts.NativeBlock64_09* target)
  {
    bmfu((NativeLayouts.fwy*)target);
  }

  /// <summary>
  /// Teardown-only counterpart of DestroyFwwOptionalFree.
  /// </summary>
  internal static void DestroyFww(NativeLayouts.NativeBlock64_59* target)
  {
    bmft((NativeLayouts.fwx*)target);
  }

  /// <summary>
  /// The cast changes only the static type, so bjxg receives the address of target unchanged. Each
  /// ReleaseRefCount method in this class reaches bjxg this way and differs only in the pointer
  /// type it accepts.
  /// </summary>
  internal static void ReleaseRefCountFwv(NativeLayouts.fwv* target)
  {
    bjxg((NativeLayouts._Ref_count_base*)target);
  }

  internal static void ReleaseRefCountFwu(NativeLayouts.fwu* target)
  {
    bjxg((NativeLayouts._Ref_count_base*)target);
  }

  /// <summary>
  /// Same flag rule with bmak as the teardown; when bit 0 is set, 456 bytes are released, the
  /// largest size freed in this class.
  /// </summary>
  internal static void* DestroyAppEndpointOptionalFree(Net.AppEndpoint* target, uint flags)
  {
    bmak(target);
    if (((int) flags & 1) != 0)
      delete(target, 456UL);
    return (void*) target;
  }

  /// <summary>
  /// Same flag rule on a 16-byte block, torn down through bmdd.
  /// </summary>
  internal static void* DestroyBxiOptionalFree(NativeLayouts.OpaqueBlock16_100* target, uint flags)
  {
    bmdd(target);
    if (((int) flags & 1) != 0)
      delete(target, 16UL);
    return (void*) target;
  }

  /// <summary>
  /// Each DestroyFx…OptionalFree method from here pairs one teardown routine with one 64-byte
  /// layout; apart from that pairing, each behaves like DestroyFaqOptionalFree.
  /// </summary>
  internal static void* DestroyFxgOptionalFree(NativeLayouts.NativeBlock64_41* target, uint flags)
  {
    bmfv((NativeLayouts.fxy*)target);
    if (((int) flags & 1) != 0)
      delete(target, 64UL);
    return (void*) target;
  }

  internal static void* DestroyFxiOptionalFree(NativeLayouts.NativeBlock64_40* target, uint flags)
  {
    bmfw((NativeLayouts.fxz*)target);
    if (((int) flags & 1) != 0)
      delete(target, 64UL);
    return (void*) target;
  }

  internal static void* DestroyFxkOptionalFree(NativeLayouts.NativeBlock64_39* target, uint flags)
  {
    bmfx((NativeLayouts.fya*)target);
    if (((int) flags & 1) != 0)
      delete(target, 64UL);
    return (void*) target;
  }

  internal static void* DestroyFxmOptionalFree(NativeLayouts.NativeBlock64_38* target, uint flags)
  {
    bmfy((NativeLayouts.fyb*)target);
    if (((int) flags & 1) != 0)
      delete(target, 64UL);
    return (void*) target;
  }

  internal static void* DestroyFxoOptionalFree(NativeLayouts.NativeBlock64_37* target, uint flags)
  {
    bmfz((NativeLayouts.fyc*)target);
    if (((int) flags & 1) != 0)
      delete(target, 64UL);
    return (void*) target;
  }

  internal static void* DestroyFxqOptionalFree(NativeLayouts.NativeBlock64_24* target, uint flags)
  {
    bmga((NativeLayouts.fyd*)target);
    if (((int) flags & 1) != 0)
      delete(target, 64UL);
    return (void*) target;
  }

  internal static void* DestroyFxsOptionalFree(NativeLayouts.NativeBlock64_25* target, uint flags)
  {
    bmgb((NativeLayouts.fye*)target);
    if (((int) flags & 1) != 0)
      delete(target, 64UL);
    return (void*) target;
  }

  internal static void* DestroyFxuOptionalFree(NativeLayouts.NativeBlock64_23* target, uint flags)
  {
    bmgc((NativeLayouts.fyf*)target);
    if (((int) flags & 1) != 0)
      delete(target, 64UL);
    return (void*) target;
  }

  /// <summary>
  /// Each plain DestroyFx… method runs the teardown of its OptionalFree counterpart and never frees
  /// memory.
  /// </summary>
  internal static void DestroyFxg(NativeLayouts.NativeBlock64_41* target)
  {
    bmfv((NativeLayouts.fxy*)target);
  }

  internal static void DestroyFxi(NativeLayouts.NativeBlock64_40* target)
  {
    bmfw((NativeLayouts.fxz*)target);
  }

  internal static void DestroyFxk(NativeLayouts.NativeBlock64_39* target)
  {
    bmfx((NativeLayouts.fya*)target);
  }

  internal static void DestroyFxm(NativeLayouts.NativeBlock64_38* target)
  {
    bmfy((NativeLayouts.fyb*)target);
  }

  internal static void DestroyFxo(NativeLayouts.NativeBlock64_37* target)
  {
    bmfz((NativeLayouts.fyc*)target);
  }

  internal static void DestroyFxq(NativeLayouts.NativeBlock64_24* target)
  {
    bmga((NativeLayouts.fyd*)target);
  }

  internal static void DestroyFxs(NativeLayouts.NativeBlock64_25* target)
  {
    bmgb((NativeLayouts.fye*)target);
  }

  internal static void DestroyFxu(NativeLayouts.NativeBlock64_23* target)
  {
    bmgc((NativeLayouts.fyf*)target);
  }

  /// <summary>
  /// As with ReleaseRefCountFwv, only the pointer type differs; the address reaches bjxg as given.
  /// </summary>
  internal static void ReleaseRefCountFxt(NativeLayouts.fxt* target)
  {
    bjxg((NativeLayouts._Ref_count_base*)target);
  }

  internal static void ReleaseRefCountFxr(NativeLayouts.fxr* target)
  {
    bjxg((NativeLayouts._Ref_count_base*)target);
  }

  internal static void ReleaseRefCountFxp(NativeLayouts.fxp* target)
  {
    bjxg((NativeLayouts._Ref_count_base*)target);
  }

  internal static void ReleaseRefCountFxn(NativeLayouts.fxn* target)
  {
    bjxg((NativeLayouts._Ref_count_base*)target);
  }

  internal static void ReleaseRefCountFxl(NativeLayouts.fxl* target)
  {
    bjxg((NativeLayouts._Ref_count_base*)target);
  }

  internal static void ReleaseRefCountFxj(NativeLayouts.fxj* target)
  {
    bjxg((NativeLayouts._Ref_count_base*)target);
  }

  internal static void ReleaseRefCountFxh(NativeLayouts.fxh* target)
  {
    bjxg((NativeLayouts._Ref_count_base*)target);
  }

  internal static void ReleaseRefCountFxf(NativeLayouts.fxf* target)
  {
    bjxg((NativeLayouts._Ref_count_base*)target);
  }

  /// <summary>
  /// Does no work and returns target unchanged, so ReturnFto(p) equals p for any p, null included.
  /// </summary>
  internal static NativeLayouts.OpaqueBlock019* ReturnFto(NativeLayouts.OpaqueBlock019* target)
  {
    return target;
  }

  internal static NativeLayouts.OpaqueBlock069* ReturnFtp(NativeLayouts.OpaqueBlock069* target)
  {
    return target;
  }

  internal static NativeLayouts.OpaqueBlock066* ReturnFtq(NativeLayouts.OpaqueBlock066* target)
  {
    return target;
  }

  internal static NativeLayouts.OpaqueBlock020* ReturnFxa(NativeLayouts.OpaqueBlock020* target)
  {
    return target;
  }

  /// <summary>
  /// Copies source into target through cecz, with both seen as the same layout, then returns target
  /// so the result can feed a further assignment. Nothing here checks for target and source being
  /// the same address.
  /// </summary>
  internal static NativeLayouts.fqv* AssignFqv(NativeLayouts.fqv* target, NativeLayouts.fqv* source)
  {
    cecz((NativeLayouts.Wide80Block03*)target, (NativeLayouts.Wide80Block03*)source);
    return target;
  }

  /// <summary>
  /// Another pass-through that returns target as given.
  /// </summary>
  internal static NativeLayouts.OpaqueBlock068* ReturnFwz(NativeLayouts.OpaqueBlock068* target)
  {
    return target;
  }

  /// <summary>
  /// Same copy shape as AssignFqv, through cect on a different layout.
  /// </summary>
  internal static NativeLayouts.fqo* AssignFqo(NativeLayouts.fqo* target, NativeLayouts.fqo* source)
  {
    cect((NativeLayouts.Wide88Block10*)target, (NativeLayouts.Wide88Block10*)source);
    return target;
  }

  /// <summary>
  /// Same copy shape, through cecn.
  /// </summary>
  internal static NativeLayouts.fqh* AssignFqh(NativeLayouts.fqh* target, NativeLayouts.fqh* source)
  {
    cecn((NativeLayouts.Wide88Block09*)target, (NativeLayouts.Wide88Block09*)source);
    return target;
  }

  /// <summary>
  /// Copies in two steps: the base-value part through bkkh first, then the device-management handle
  /// through AssignDeviceMgmtRequestHandle. Both casts start at the same address, so the two steps
  /// act on one block seen through two types.
  /// </summary>
  internal static NativeLayouts.Layout8Bytes65* AssignFqy(NativeLayouts.Layout8Bytes65* target, NativeLayouts.Layout8Bytes65* source)
  {
    bkkh((NativeLayouts.BaseValue*)target, (NativeLayouts.BaseValue*)source);
    AssignDeviceMgmtRequestHandle((DeviceMgmtNativeHandler*)target, (DeviceMgmtNativeHandler*)source);
    return target;
  }

  /// <summary>
  /// Unlike AssignFqy, only the handle is copied, with no base-value step.
  /// </summary>
  internal static NativeLayouts.NativeBlock119Size8* AssignFra(NativeLayouts.NativeBlock119Size8* target, NativeLayouts.NativeBlock119Size8* source)
  {
    AssignDeviceMgmtRequestHandle((DeviceMgmtNativeHandler*)target, (DeviceMgmtNativeHandler*)source);
    return target;
  }

  /// <summary>
  /// Same two-step copy as AssignFqy, with the cluster device GIDs handle as the second step.
  /// </summary>
  internal static NativeLayouts.Layout8Bytes63* AssignFqs(NativeLayouts.Layout8Bytes63* target, NativeLayouts.Layout8Bytes63* source)
  {
    bkkh((NativeLayouts.BaseValue*)target, (NativeLayouts.BaseValue*)source);
    AssignClusterMgmtDeviceGidsHandle((ClusterMgmtGidsNativeHandler*)target, (ClusterMgmtGidsNativeHandler*)source);
    return target;
  }

  /// <summary>
  /// Same two-step copy, with the cluster request handle as the second step.
  /// </summary>
  internal static NativeLayouts.Layout8Bytes64* AssignFql(NativeLayouts.Layout8Bytes64* target, NativeLayouts.Layout8Bytes64* source)
  {
    bkkh((NativeLayouts.BaseValue*)target, (NativeLayouts.BaseValue*)source);
    AssignClusterMgmtRequestHandle((ClusterMgmtNativeHandler*)target, (ClusterMgmtNativeHandler*)source);
    return target;
  }

  /// <summary>
  /// Handle-only copy that matches AssignFqs without its base step.
  /// </summary>
  internal static NativeLayouts.NativeBlock117Size8* AssignFqt(NativeLayouts.NativeBlock117Size8* target, NativeLayouts.NativeBlock117Size8* source)
  {
    AssignClusterMgmtDeviceGidsHandle((ClusterMgmtGidsNativeHandler*)target, (ClusterMgmtGidsNativeHandler*)source);
    return target;
  }

  /// <summary>
  /// Handle-only copy that matches AssignFql without its base step.
  /// </summary>
  internal static NativeLayouts.NativeBlock118Size8* AssignFqm(NativeLayouts.NativeBlock118Size8* target, NativeLayouts.NativeBlock118Size8* source)
  {
    AssignClusterMgmtRequestHandle((ClusterMgmtNativeHandler*)target, (ClusterMgmtNativeHandler*)source);
    return target;
  }

  /// <summary>
  /// Pass-through like ReturnFto; the ReturnFy… methods that follow behave the same way.
  /// </summary>
  internal static NativeLayouts.OpaqueBlock051* ReturnFyg(NativeLayouts.OpaqueBlock051* target)
  {
    return target;
  }

  internal static NativeLayouts.OpaqueBlock050* ReturnFyh(NativeLayouts.OpaqueBlock050* target)
  {
    return target;
  }

  internal static NativeLayouts.OpaqueBlock049* ReturnFyi(NativeLayouts.OpaqueBlock049* target)
  {
    return target;
  }

  internal static NativeLayouts.OpaqueBlock048* ReturnFyj(NativeLayouts.OpaqueBlock048* target)
  {
    return target;
  }

  internal static NativeLayouts.OpaqueBlock047* ReturnFyk(NativeLayouts.OpaqueBlock047* target)
  {
    return target;
  }

  internal static NativeLayouts.OpaqueBlock034* ReturnFyl(NativeLayouts.OpaqueBlock034* target)
  {
    return target;
  }

  internal static NativeLayouts.OpaqueBlock035* ReturnFym(NativeLayouts.OpaqueBlock035* target)
  {
    return target;
  }

  internal static NativeLayouts.OpaqueBlock033* ReturnFyn(NativeLayouts.OpaqueBlock033* target)
  {
    return target;
  }

  /// <summary>
  /// Rebuilds the GCHandle from the 64-bit value at source and casts its target to the delegate
  /// type. A zero value, such as one left by FreeGcHandle, makes FromIntPtr throw
  /// InvalidOperationException. A handle that holds another delegate type makes the cast throw
  /// InvalidCastException. The handle stays allocated, so the same value can be loaded again.
  /// </summary>
  [SecuritySafeCritical]
  internal static GuiClr.App.DeviceMgmtCbHandler LoadDeviceMgmtHandler(fwn* source)
  {
    GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
    return (GuiClr.App.DeviceMgmtCbHandler) handle.Target;
  }

  /// <summary>
  /// Counterpart of StoreClusterGidsHandle: it reads the same eight bytes that method wrote.
  /// </summary>
  [SecuritySafeCritical]
  internal static GuiClr.App.ClusterMgmtGidsCbHandler LoadClusterGidsHandler(fwp* source)
  {
    GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
    return (GuiClr.App.ClusterMgmtGidsCbHandler) handle.Target;
  }

  /// <summary>
  /// Counterpart of StoreClusterHandle, with the same layout and the same 64-bit read.
  /// </summary>
  [SecuritySafeCritical]
  internal static GuiClr.App.ClusterMgmtCbHandler LoadClusterHandler(fwq* source)
  {
    GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
    return (GuiClr.App.ClusterMgmtCbHandler) handle.Target;
  }

  /// <summary>
  /// Puts the delegate, the Control and both native pointers into one proxy and starts it, doing
  /// nothing after that call. The pointers go to the proxy as they are; this method neither copies
  /// nor frees what they point to. useSmartQueueing is marshalled as one byte, so a native caller
  /// passes 0 for false and 1 for true.
  /// </summary>
  internal static void InvokeDeviceMgmtCallback(
    GuiClr.App.DeviceMgmtCbHandler pDelegate,
    Control pSynchronizationObject,
    CmnClient.DeviceMgmt.Service.DmResult_t* param1,
    DeviceMgmtNativeHandler* param2,
    [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
  {
    EagleClr.DeviceMgmtCallProxy formsInvokeProxy = new EagleClr.DeviceMgmtCallProxy(pDelegate, pSynchronizationObject, param1, param2);
    // The casts to InvokeProxyBase select the base-class entry points, and the flag alone decides
    // which one runs.
    if (useSmartQueueing)
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvokeUseSmartQueueing();
    else
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvoke();
  }

  /// <summary>
  /// Same dispatch as InvokeDeviceMgmtCallback with three native arguments: an int pointer, the
  /// 24-byte block that DestroyChoOptionalFree tears down, and a GIDs handle.
  /// </summary>
  internal static void InvokeClusterGidsCallback(
    GuiClr.App.ClusterMgmtGidsCbHandler pDelegate,
    Control pSynchronizationObject,
    int* param1,
    NativeLayouts.OpaqueBlock24_10* param2,
    ClusterMgmtGidsNativeHandler* param3,
    [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
  {
    EagleClr.ClusterMgmtGidsCallProxy formsInvokeProxy = new EagleClr.ClusterMgmtGidsCallProxy(pDelegate, pSynchronizationObject, param1, param2, param3);
    if (useSmartQueueing)
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvokeUseSmartQueueing();
    else
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvoke();
  }

  /// <summary>
  /// Same dispatch with two int pointers and a cluster request handle.
  /// </summary>
  internal static void InvokeClusterCallback(
    GuiClr.App.ClusterMgmtCbHandler pDelegate,
    Control pSynchronizationObject,
    int* param1,
    int* param2,
    ClusterMgmtNativeHandler* param3,
    [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
  {
    EagleClr.ClusterMgmtCallProxy formsInvokeProxy = new EagleClr.ClusterMgmtCallProxy(pDelegate, pSynchronizationObject, param1, param2, param3);
    if (useSmartQueueing)
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvokeUseSmartQueueing();
    else
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvoke();
  }

  /// <summary>
  /// Sets only the caller's variable to null through ref. The delegate object is left as it is, and
  /// a GCHandle that still refers to it keeps it alive.
  /// </summary>
  internal static void ClearClusterHandler(ref GuiClr.App.ClusterMgmtCbHandler pointee)
  {
    pointee = null;
  }

  /// <summary>
  /// Same ref clear for the GIDs delegate type.
  /// </summary>
  internal static void ClearClusterGidsHandler(ref GuiClr.App.ClusterMgmtGidsCbHandler pointee)
  {
    pointee = null;
  }


  /// <summary>
  /// Releases the handle through FreeClusterMgmtRequestHandle, then frees the 8-byte holder itself
  /// only when bit 0 of flags is set. With flags 0, the eight bytes remain allocated but no longer
  /// hold a live handle.
  /// </summary>
  internal static void* DestroyFftOptionalFree(ClusterMgmtNativeHandler* target, uint flags)
  {
    FreeClusterMgmtRequestHandle(target);
    if (((int) flags & 1) != 0)
      delete(target, 8UL);
    return (void*) target;
  }

  /// <summary>
  /// Tears down the 24-byte block type that InvokeClusterGidsCallback passes as its second
  /// argument, freeing 24 bytes when bit 0 is set.
  /// </summary>
  internal static void* DestroyChoOptionalFree(NativeLayouts.OpaqueBlock24_10* target, uint flags)
  {
    bmdy(target);
    if (((int) flags & 1) != 0)
      delete(target, 24UL);
    return (void*) target;
  }

  /// <summary>
  /// Same shape as DestroyFftOptionalFree, for the GIDs handle, through
  /// FreeClusterMgmtDeviceGidsHandle.
  /// </summary>
  internal static void* DestroyFfuOptionalFree(ClusterMgmtGidsNativeHandler* target, uint flags)
  {
    FreeClusterMgmtDeviceGidsHandle(target);
    if (((int) flags & 1) != 0)
      delete(target, 8UL);
    return (void*) target;
  }

  /// <summary>
  /// Same shape for the device-management handle, through FreeDeviceMgmtRequestHandle.
  /// </summary>
  internal static void* DestroyFfvOptionalFree(DeviceMgmtNativeHandler* target, uint flags)
  {
    FreeDeviceMgmtRequestHandle(target);
    if (((int) flags & 1) != 0)
      delete(target, 8UL);
    return (void*) target;
  }

  /// <summary>
  /// Each Load method from here reads the 64-bit value and casts the handle target to one delegate
  /// type. Passing a block that was filled for another delegate type throws at the cast, not at
  /// FromIntPtr.
  /// </summary>
  [SecuritySafeCritical]
  internal static GuiClr.App.RemoveSiteViewItemCompletedCb LoadRemoveSiteViewItemCompletedCb(fvy* source)
  {
    GCHandle obj = GCHandle.FromIntPtr(new IntPtr(*(long*) source));
    return (GuiClr.App.RemoveSiteViewItemCompletedCb) obj.Target;
  }

  [SecuritySafeCritical]
  internal static GuiClr.App.AddSiteViewItemResultHandler LoadAddSiteViewItemResultHandler(fvz* source)
  {
    GCHandle obj = GCHandle.FromIntPtr(new IntPtr(*(long*) source));
    return (GuiClr.App.AddSiteViewItemResultHandler) obj.Target;
  }

  [SecuritySafeCritical]
  internal static GuiClr.App.TriggerMacroRpcCompletedCb LoadTriggerMacroRpcCompletedCb(fwa* source)
  {
    GCHandle obj = GCHandle.FromIntPtr(new IntPtr(*(long*) source));
    return (GuiClr.App.TriggerMacroRpcCompletedCb) obj.Target;
  }

  [SecuritySafeCritical]
  internal static GuiClr.App.UpgradeResultHandler LoadUpgradeResultHandler(fwc* source)
  {
    GCHandle obj = GCHandle.FromIntPtr(new IntPtr(*(long*) source));
    return (GuiClr.App.UpgradeResultHandler) obj.Target;
  }

  [SecuritySafeCritical]
  internal static GuiClr.App.RemoveInstallerResultHandler LoadRemoveInstallerResultHandler(fwd* source)
  {
    GCHandle obj = GCHandle.FromIntPtr(new IntPtr(*(long*) source));
    return (GuiClr.App.RemoveInstallerResultHandler) obj.Target;
  }

  [SecuritySafeCritical]
  internal static GuiClr.App.ViewClosedCb LoadViewClosedCb(fwf* source)
  {
    GCHandle obj = GCHandle.FromIntPtr(new IntPtr(*(long*) source));
    return (GuiClr.App.ViewClosedCb) obj.Target;
  }

  [SecuritySafeCritical]
  internal static GuiClr.App.ViewChangedCb LoadViewChangedCb(fwg* source)
  {
    GCHandle obj = GCHandle.FromIntPtr(new IntPtr(*(long*) source));
    return (GuiClr.App.ViewChangedCb) obj.Target;
  }

  [SecuritySafeCritical]
  internal static GuiClr.App.DirectoryViewClosedHandler LoadDirectoryViewClosedHandler(fwi* source)
  {
    GCHandle obj = GCHandle.FromIntPtr(new IntPtr(*(long*) source));
    return (GuiClr.App.DirectoryViewClosedHandler) obj.Target;
  }

  [SecuritySafeCritical]
  internal static GuiClr.App.DirectoryViewChangedHandler LoadDirectoryViewChangedHandler(fwj* source)
  {
    GCHandle obj = GCHandle.FromIntPtr(new IntPtr(*(long*) source));
    return (GuiClr.App.DirectoryViewChangedHandler) obj.Target;
  }

  [SecuritySafeCritical]
  internal static GuiClr.App.ForgetClusterResultHandler LoadForgetClusterResultHandler(fwk* source)
  {
    GCHandle obj = GCHandle.FromIntPtr(new IntPtr(*(long*) source));
    return (GuiClr.App.ForgetClusterResultHandler) obj.Target;
  }

  [SecuritySafeCritical]
  internal static GuiClr.App.SaveSharedPeerInfoResultHandler LoadSaveSharedPeerInfoResultHandler(fwl* source)
  {
    GCHandle obj = GCHandle.FromIntPtr(new IntPtr(*(long*) source));
    return (GuiClr.App.SaveSharedPeerInfoResultHandler) obj.Target;
  }

  [SecuritySafeCritical]
  internal static GuiClr.App.AddServerNodeResultHandler LoadAddServerNodeResultHandler(fwm* source)
  {
    GCHandle obj = GCHandle.FromIntPtr(new IntPtr(*(long*) source));
    return (GuiClr.App.AddServerNodeResultHandler) obj.Target;
  }

  [SecuritySafeCritical]
  internal static GuiClr.App.ViewRequestResultCb LoadViewRequestResultCb(fwo* source)
  {
    GCHandle obj = GCHandle.FromIntPtr(new IntPtr(*(long*) source));
    return (GuiClr.App.ViewRequestResultCb) obj.Target;
  }

  /// <summary>
  /// Single-pointer form of the dispatch pattern: one native result pointer goes to the proxy next
  /// to the delegate and the Control.
  /// </summary>
  internal static void InvokeRemoveSiteViewItemCompleted(
    GuiClr.App.RemoveSiteViewItemCompletedCb pDelegate,
    Control pSynchronizationObject,
    CmnSys.Rpc.SiteViewItemRemoval* param1,
    [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
  {
    EagleClr.RemoveSiteViewItemCallProxy formsInvokeProxy = new EagleClr.RemoveSiteViewItemCallProxy(pDelegate, pSynchronizationObject, param1);
    if (useSmartQueueing)
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvokeUseSmartQueueing();
    else
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvoke();
  }

  /// <summary>
  /// Same single-pointer dispatch for the add-site-view-item result.
  /// </summary>
  internal static void InvokeAddSiteViewItemResult(
    GuiClr.App.AddSiteViewItemResultHandler pDelegate,
    Control pSynchronizationObject,
    CmnSys.Rpc.AddSiteViewItemResultData* param1,
    [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
  {
    EagleClr.AddSiteViewItemResultCallProxy formsInvokeProxy = new EagleClr.AddSiteViewItemResultCallProxy(pDelegate, pSynchronizationObject, param1);
    if (useSmartQueueing)
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvokeUseSmartQueueing();
    else
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvoke();
  }

  /// <summary>
  /// Same single-pointer dispatch for the trigger-macro result type.
  /// </summary>
  internal static void InvokeTriggerMacroRpcCompleted(
    GuiClr.App.TriggerMacroRpcCompletedCb pDelegate,
    Control pSynchronizationObject,
    CmnSys.Rpc.fpy* param1,
    [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
  {
    EagleClr.TriggerMacroRpcCallProxy formsInvokeProxy = new EagleClr.TriggerMacroRpcCallProxy(pDelegate, pSynchronizationObject, param1);
    if (useSmartQueueing)
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvokeUseSmartQueueing();
    else
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvoke();
  }

  /// <summary>
  /// Same single-pointer dispatch for the upgrade result type.
  /// </summary>
  internal static void InvokeUpgradeResult(
    GuiClr.App.UpgradeResultHandler pDelegate,
    Control pSynchronizationObject,
    CmnSys.Rpc.fpw* param1,
    [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
  {
    EagleClr.UpgradeResultCallProxy formsInvokeProxy = new EagleClr.UpgradeResultCallProxy(pDelegate, pSynchronizationObject, param1);
    if (useSmartQueueing)
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvokeUseSmartQueueing();
    else
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvoke();
  }

  /// <summary>
  /// Same single-pointer dispatch for the installer-removal result.
  /// </summary>
  internal static void InvokeRemoveInstallerResult(
    GuiClr.App.RemoveInstallerResultHandler pDelegate,
    Control pSynchronizationObject,
    CmnSys.Rpc.InstallerRemoval* param1,
    [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
  {
    EagleClr.RemoveInstallerResultCallProxy formsInvokeProxy = new EagleClr.RemoveInstallerResultCallProxy(pDelegate, pSynchronizationObject, param1);
    if (useSmartQueueing)
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvokeUseSmartQueueing();
    else
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvoke();
  }

  /// <summary>
  /// InvokeViewClosed and InvokeDirectoryViewClosed take the same block type, OpaqueBlock16_104, so
  /// only the delegate type passed in decides which proxy gets the block.
  /// </summary>
  internal static void InvokeViewClosed(
    GuiClr.App.ViewClosedCb pDelegate,
    Control pSynchronizationObject,
    NativeLayouts.OpaqueBlock16_104* param1,
    [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
  {
    EagleClr.ViewClosedCallProxy formsInvokeProxy = new EagleClr.ViewClosedCallProxy(pDelegate, pSynchronizationObject, param1);
    if (useSmartQueueing)
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvokeUseSmartQueueing();
    else
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvoke();
  }

  /// <summary>
  /// Shares OpaqueBlock16_103 with InvokeDirectoryViewChanged in the same way the two closed-view
  /// methods share their type.
  /// </summary>
  internal static void InvokeViewChanged(
    GuiClr.App.ViewChangedCb pDelegate,
    Control pSynchronizationObject,
    NativeLayouts.OpaqueBlock16_103* param1,
    [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
  {
    EagleClr.ViewChangedCallProxy formsInvokeProxy = new EagleClr.ViewChangedCallProxy(pDelegate, pSynchronizationObject, param1);
    if (useSmartQueueing)
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvokeUseSmartQueueing();
    else
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvoke();
  }

  /// <summary>
  /// Directory-view counterpart of InvokeViewClosed, with the same argument type and the same flag
  /// rule.
  /// </summary>
  internal static void InvokeDirectoryViewClosed(
    GuiClr.App.DirectoryViewClosedHandler pDelegate,
    Control pSynchronizationObject,
    NativeLayouts.OpaqueBlock16_104* param1,
    [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
  {
    EagleClr.DirectoryViewClosedCallProxy formsInvokeProxy = new EagleClr.DirectoryViewClosedCallProxy(pDelegate, pSynchronizationObject, param1);
    if (useSmartQueueing)
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvokeUseSmartQueueing();
    else
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvoke();
  }

  /// <summary>
  /// Directory-view counterpart of InvokeViewChanged.
  /// </summary>
  internal static void InvokeDirectoryViewChanged(
    GuiClr.App.DirectoryViewChangedHandler pDelegate,
    Control pSynchronizationObject,
    NativeLayouts.OpaqueBlock16_103* param1,
    [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
  {
    EagleClr.DirectoryViewChangedCallProxy formsInvokeProxy = new EagleClr.DirectoryViewChangedCallProxy(pDelegate, pSynchronizationObject, param1);
    if (useSmartQueueing)
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvokeUseSmartQueueing();
    else
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvoke();
  }

  /// <summary>
  /// Same single-pointer dispatch for the forget-cluster result.
  /// </summary>
  internal static void InvokeForgetClusterResult(
    GuiClr.App.ForgetClusterResultHandler pDelegate,
    Control pSynchronizationObject,
    CmnSys.Nodes.ForgetClusterResult_t* param1,
    [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
  {
    EagleClr.ForgetClusterResultCallProxy formsInvokeProxy = new EagleClr.ForgetClusterResultCallProxy(pDelegate, pSynchronizationObject, param1);
    if (useSmartQueueing)
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvokeUseSmartQueueing();
    else
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvoke();
  }

  /// <summary>
  /// Same single-pointer dispatch for the save-shared-peer-info result.
  /// </summary>
  internal static void InvokeSaveSharedPeerInfoResult(
    GuiClr.App.SaveSharedPeerInfoResultHandler pDelegate,
    Control pSynchronizationObject,
    CmnSys.Nodes.SaveSharedPeerInfoResult_t* param1,
    [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
  {
    EagleClr.SaveSharedPeerInfoResultCallProxy formsInvokeProxy = new EagleClr.SaveSharedPeerInfoResultCallProxy(pDelegate, pSynchronizationObject, param1);
    if (useSmartQueueing)
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvokeUseSmartQueueing();
    else
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvoke();
  }

  /// <summary>
  /// Same single-pointer dispatch for the add-server-node result.
  /// </summary>
  internal static void InvokeAddServerNodeResult(
    GuiClr.App.AddServerNodeResultHandler pDelegate,
    Control pSynchronizationObject,
    CmnSys.Nodes.AddServerNodeResult_t* param1,
    [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
  {
    EagleClr.AddServerNodeResultCallProxy formsInvokeProxy = new EagleClr.AddServerNodeResultCallProxy(pDelegate, pSynchronizationObject, param1);
    if (useSmartQueueing)
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvokeUseSmartQueueing();
    else
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvoke();
  }

  /// <summary>
  /// Two-argument form: an int pointer and a 16-byte block go to the proxy together.
  /// </summary>
  internal static void InvokeViewRequestResult(
    GuiClr.App.ViewRequestResultCb pDelegate,
    Control pSynchronizationObject,
    int* param1,
    NativeLayouts.OpaqueBlock16_109* param2,
    [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
  {
    EagleClr.ViewRequestResultCallProxy formsInvokeProxy = new EagleClr.ViewRequestResultCallProxy(pDelegate, pSynchronizationObject, param1, param2);
    if (useSmartQueueing)
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvokeUseSmartQueueing();
    else
      ((EagleClr.InvokeProxyBase) formsInvokeProxy).BeginInvoke();
  }

  /// <summary>
  /// Clears only the caller's reference, as ClearClusterHandler does.
  /// </summary>
  internal static void ClearViewRequestResultCb(ref GuiClr.App.ViewRequestResultCb pointee)
  {
    pointee = null;
  }


  /// <summary>
  /// Same ref clear for the save-shared-peer-info delegate.
  /// </summary>
  internal static void ClearSaveSharedPeerInfoResultHandler(ref GuiClr.App.SaveSharedPeerInfoResultHandler pointee)
  {
    pointee = null;
  }

  /// <summary>
  /// Same ref clear for the forget-cluster delegate.
  /// </summary>
  internal static void ClearForgetClusterResultHandler(ref GuiClr.App.ForgetClusterResultHandler pointee)
  {
    pointee = null;
  }










  /// <summary>
  /// Same flag rule, with 24 bytes released after bmgo when bit 0 is set.
  /// </summary>
  internal static void* DestroyAddServerNodeResultOptionalFree(
    CmnSys.Nodes.AddServerNodeResult_t* target,
    uint flags)
  {
    bmgo(target);
    if (((int) flags & 1) != 0)
      delete(target, 24UL);
    return (void*) target;
  }

  /// <summary>
  /// The five Rpc teardown methods from here each pair one result type with its own awx… routine
  /// and release 248 bytes when bit 0 of flags is set. For example, flags 1 runs awxv and then
  /// frees 248 bytes, while flags 0 runs only awxv.
  /// </summary>
  internal static void* DestroyRemoveInstallerRpcOptionalFree(CmnSys.Rpc.InstallerRemoval* target, uint flags)
  {
    awxv(target);
    if (((int) flags & 1) != 0)
      delete(target, 248UL);
    return (void*) target;
  }

  internal static void* DestroyUpgradeRpcOptionalFree(CmnSys.Rpc.fpw* target, uint flags)
  {
    awxw(target);
    if (((int) flags & 1) != 0)
      delete(target, 248UL);
    return (void*) target;
  }

  internal static void* DestroyTriggerMacroRpcOptionalFree(CmnSys.Rpc.fpy* target, uint flags)
  {
    awxx(target);
    if (((int) flags & 1) != 0)
      delete(target, 248UL);
    return (void*) target;
  }

  internal static void* DestroyAddSiteViewItemRpcOptionalFree(CmnSys.Rpc.AddSiteViewItemResultData* target, uint flags)
  {
    awxy(target);
    if (((int) flags & 1) != 0)
      delete(target, 248UL);
    return (void*) target;
  }

  internal static void* DestroyRemoveSiteViewItemRpcOptionalFree(CmnSys.Rpc.SiteViewItemRemoval* target, uint flags)
  {
    awxz(target);
    if (((int) flags & 1) != 0)
      delete(target, 248UL);
    return (void*) target;
  }

  /// <summary>
  /// Stores the value from bjxa in the static field wvr. The fields these methods write are shared
  /// across the class, and calling a method again replaces the earlier value.
  /// </summary>
  internal static void AssignWvrFromBjxa()
  {
    wvr = bjxa();
  }

  internal static void AssignWuxFromBjxa()
  {
    wux = bjxa();
  }

  /// <summary>
  /// Uses bjxb rather than bjxa, so wve gets its value from a different source than wvr and wux.
  /// </summary>
  internal static void AssignWveFromBjxb()
  {
    wve = bjxb();
  }

  internal static void AssignWzjFromBjxa()
  {
    wzj = bjxa();
  }

  internal static void AssignWxzFromBjxa()
  {
    wxz = bjxa();
  }

  /// <summary>
  /// Another static field set from bjxb; the other setters here use either bjxa or bjxb, and the
  /// name of each says which.
  /// </summary>
  internal static void AssignWyrFromBjxb()
  {
    wyr = bjxb();
  }

  internal static void AssignXmjFromBjxa()
  {
    xmj = bjxa();
  }

  internal static void AssignXfoFromBjxa()
  {
    xfo = bjxa();
  }

  internal static void AssignXiyFromBjxb()
  {
    xiy = bjxb();
  }

  /// <summary>
  /// Unlike the pure pass-throughs, this runs bmls on target before handing it back, so calling it
  /// has an effect.
  /// </summary>
  internal static GuiClr.App.DeviceCmdManagerNativeImpl* ReturnDeviceCmdManager(GuiClr.App.DeviceCmdManagerNativeImpl* target) {
    bmls((NativeLayouts.Layout16Bytes19*)target);
    return target;
  }

  /// <summary>
  /// Hands the block to bmlf, seen as a different layout type at the same address.
  /// </summary>
  internal static void ReleaseGcj(NativeLayouts.NativeBlock64_08* target) {
    bmlf((NativeLayouts.gcp*)target);
  }

  /// <summary>
  /// Copies source into target through axia and returns target, the same shape as AssignFqv.
  /// </summary>
  [SpecialName]
  internal static NativeLayouts.gck* AssignGck(NativeLayouts.gck* target, NativeLayouts.gck* source) {
    axia((NativeLayouts.Wide80Block02*)target, (NativeLayouts.Wide80Block02*)source);
    return target;
  }

  /// <summary>
  /// ReleaseGcm, ReleaseGcn and ReleaseGco each pass a different layout to FreeBpmGcHandle as the
  /// same handler type. Each layout is therefore read from its first bytes as that handler.
  /// </summary>
  internal static void ReleaseGcm(NativeLayouts.Layout16Bytes81* target) {
    FreeBpmGcHandle((DeviceCmdNativeHandler*)target);
  }

  internal static void ReleaseGcn(NativeLayouts.Layout8Bytes70* target) {
    FreeBpmGcHandle((DeviceCmdNativeHandler*)target);
  }

  /// <summary>
  /// Two-step copy like AssignFqy: the base part through bkkh, then the handle through
  /// CopyBpmGcHandle.
  /// </summary>
  [SpecialName]
  internal static NativeLayouts.Layout8Bytes70* AssignGcn(
    NativeLayouts.Layout8Bytes70* target,
    NativeLayouts.Layout8Bytes70* source)
  {
    bkkh((NativeLayouts.BaseValue*)target, (NativeLayouts.BaseValue*)source);
    CopyBpmGcHandle((DeviceCmdNativeHandler*)target, (DeviceCmdNativeHandler*)source);
    return target;
  }

  internal static void ReleaseGco(NativeLayouts.NativeBlock123Size8* target) {
    FreeBpmGcHandle((DeviceCmdNativeHandler*)target);
  }

  /// <summary>
  /// Handle-only copy that matches AssignGcn without its base step.
  /// </summary>
  [SpecialName]
  internal static NativeLayouts.NativeBlock123Size8* AssignGco(
    NativeLayouts.NativeBlock123Size8* target,
    NativeLayouts.NativeBlock123Size8* source)
  {
    CopyBpmGcHandle((DeviceCmdNativeHandler*)target, (DeviceCmdNativeHandler*)source);
    return target;
  }

  /// <summary>
  /// Same rule as the other OptionalFree methods, tested on the unsigned value, which gives the
  /// same result; 16 bytes are released when bit 0 is set.
  /// </summary>
  internal static void* DestroyDeviceCmdManagerOptionalFree(GuiClr.App.DeviceCmdManagerNativeImpl* target, uint flags) {
    bmlr((NativeLayouts.Layout16Bytes19*)target);
    if ((flags & 1U) != 0U)
      delete(target, 16UL);
    return target;
  }

  /// <summary>
  /// Teardown-only counterpart that runs bmlr and never frees.
  /// </summary>
  internal static void DestroyDeviceCmdManager(GuiClr.App.DeviceCmdManagerNativeImpl* target)
  {
    bmlr((NativeLayouts.Layout16Bytes19*)target);
  }

  /// <summary>
  /// Frees the GCHandle whose integer is stored in the first eight bytes of target, then writes
  /// zero there. Because of the zero, a later Load on the same block makes FromIntPtr throw
  /// InvalidOperationException, instead of treating the freed handle's old value as a handle.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static void FreeGcHandle(gdk* target)
  {
    GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)target));
    // Once the handle is freed, the delegate can be collected if nothing else refers to it, so no
    // native code may call through this block afterwards.
    handle.Free();
    *(long*)target = 0L;
  }
}
