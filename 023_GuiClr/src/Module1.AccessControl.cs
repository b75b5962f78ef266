/*
 * Connects native memory blocks to managed user-management and door-access callbacks, all as
 * static members of the partial Module1. Managed delegates live in native 8-byte slots as GCHandle
 * values. An Alloc method stores a new handle for a delegate, and a Get method turns the slot back
 * into that delegate. A Copy method gives a second slot its own handle to the same target, and a
 * Free method releases the handle and zeroes the slot. Begin...Invoke methods hand a delegate, a
 * Control and native arguments to a proxy object that starts the call. The remaining methods
 * forward native blocks to release, assign or destroy routines, and the destroy routines also free
 * the block's bytes when bit 0 of a deallocator flag is set.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Forwards to bkwj, reinterpreting the alarm info pointer as a CmnSys.Gid pointer with no
    /// conversion or copy.
    /// </summary>
    internal unsafe static void ResetAlarmClientInfo(CmnSys.Alarms.AlarmClientInfo_t* this_)
    {
        bkwj((CmnSys.Gid*)this_);
    }

    /// <summary>
    /// Runs the teardown step blfn first and then, depending on the flag, frees the 64-byte block;
    /// the same pointer value is returned in both cases.
    /// </summary>
    internal unsafe static void* DisposeKeyedBlock(NativeLayouts.NativeBlock64_42* this_, uint deallocator_)
    {
        blfn((NativeLayouts.dlb*)this_);
        // Only bit 0 is tested. For example, deallocator_ = 1 or 3 runs blfn and then deletes 64
        // bytes, while 0 or 2 runs blfn only and leaves the memory to its owner.
        if (((int)deallocator_ & 1) != 0)
            delete(this_, 64UL);
        // When bit 0 was set, the returned pointer refers to memory already passed to delete, so
        // callers may compare it but must not dereference it.
        return this_;
    }

    /// <summary>
    /// Same teardown-then-maybe-free shape as DisposeKeyedBlock, using blfo and a 64-byte delete.
    /// </summary>
    internal unsafe static void* DisposeLinkedBlock(NativeLayouts.NativeBlock64_58* this_, uint deallocator_)
    {
        blfo((NativeLayouts.dlc*)this_);
        if (((int)deallocator_ & 1) != 0)
            delete(this_, 64UL);
        return this_;
    }

    /// <summary>
    /// Same shape again, using blfp and a 64-byte delete.
    /// </summary>
    internal unsafe static void* DisposeTaggedBlock(NativeLayouts.NativeBlock64_78* this_, uint deallocator_)
    {
        blfp((NativeLayouts.dld*)this_);
        if (((int)deallocator_ & 1) != 0)
            delete(this_, 64UL);
        return this_;
    }

    /// <summary>
    /// Runs only the blfn step of DisposeKeyedBlock and never frees the block, so the memory stays
    /// with whoever owns it.
    /// </summary>
    internal unsafe static void ReleaseKeyedBlock(NativeLayouts.NativeBlock64_42* this_)
    {
        blfn((NativeLayouts.dlb*)this_);
    }

    /// <summary>
    /// blfo step of DisposeLinkedBlock without the free.
    /// </summary>
    internal unsafe static void ReleaseLinkedBlock(NativeLayouts.NativeBlock64_58* this_)
    {
        blfo((NativeLayouts.dlc*)this_);
    }

    /// <summary>
    /// blfp step of DisposeTaggedBlock without the free.
    /// </summary>
    internal unsafe static void ReleaseTaggedBlock(NativeLayouts.NativeBlock64_78* this_)
    {
        blfp((NativeLayouts.dld*)this_);
    }

    /// <summary>
    /// Forwards to bjxg through the _Ref_count_base view. The three ReleaseRefCounted methods
    /// differ only in the pointer type they accept.
    /// </summary>
    internal unsafe static void ReleaseRefCountedA(NativeLayouts.dkz* this_)
    {
        bjxg((NativeLayouts._Ref_count_base*)this_);
    }

    internal unsafe static void ReleaseRefCountedB(NativeLayouts.dkx* this_)
    {
        bjxg((NativeLayouts._Ref_count_base*)this_);
    }

    internal unsafe static void ReleaseRefCountedC(NativeLayouts.dkv* this_)
    {
        bjxg((NativeLayouts._Ref_count_base*)this_);
    }

    /// <summary>
    /// Runs two steps on the same pair of addresses in a fixed order: bkkh on the BaseValue view,
    /// then cegi on the Gid view. It returns left_, so calls can be chained like an assignment.
    /// </summary>
    internal unsafe static NativeLayouts.Layout16Bytes42* CopyGidPair(NativeLayouts.Layout16Bytes42* left_, NativeLayouts.Layout16Bytes42* right_)
    {
        bkkh((NativeLayouts.BaseValue*)left_, (NativeLayouts.BaseValue*)right_);
        cegi((CmnSys.Gid*)left_, (CmnSys.Gid*)right_);
        return left_;
    }

    /// <summary>
    /// Single-step form of CopyGidPair: only cegi runs, and left_ is returned for chaining.
    /// </summary>
    internal unsafe static NativeLayouts.NativeBlock98Size16* AssignGid(NativeLayouts.NativeBlock98Size16* left_, NativeLayouts.NativeBlock98Size16* right_)
    {
        cegi((CmnSys.Gid*)left_, (CmnSys.Gid*)right_);
        return left_;
    }

    /// <summary>
    /// Returns the pointer unchanged, with no copy or conversion. PassThroughPointerB and C do the
    /// same for their types.
    /// </summary>
    internal unsafe static NativeLayouts.OpaqueBlock052* PassThroughPointerA(NativeLayouts.OpaqueBlock052* left_)
    {
        return left_;
    }

    internal unsafe static NativeLayouts.OpaqueBlock067* PassThroughPointerB(NativeLayouts.OpaqueBlock067* left_)
    {
        return left_;
    }

    internal unsafe static NativeLayouts.OpaqueBlock088* PassThroughPointerC(NativeLayouts.OpaqueBlock088* left_)
    {
        return left_;
    }

    [System.Security.SecuritySafeCritical]
    internal unsafe static GuiClr.UserMgmt.SyncParentRspHandler GetSyncParentRspHandlerFromHandle(dhn* this_)
    {
        // The first 8 bytes of the native object hold a GCHandle value stored as a long. Wrapping
        // that long in an IntPtr restores the handle.
        IntPtr ptr_ = new IntPtr(*((long*)this_));
        // The explicit IntPtr-to-GCHandle conversion throws InvalidOperationException for a zero
        // value, so reading a slot that a Free method has already cleared fails here.
        GCHandle h = (GCHandle)ptr_;
        // The cast throws InvalidCastException if the handle targets an object of another type,
        // and yields null if the target is null.
        return (GuiClr.UserMgmt.SyncParentRspHandler)h.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal unsafe static GuiClr.UserMgmt.ViewRequestResultCb GetViewRequestResultCbFromHandle(dhr* this_)
    {
        IntPtr ptr_ = new IntPtr(*((long*)this_));
        GCHandle h = (GCHandle)ptr_;
        return (GuiClr.UserMgmt.ViewRequestResultCb)h.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal unsafe static GuiClr.UserMgmt.AccessUpdateHandler GetAccessUpdateHandlerFromHandle(dhu* this_)
    {
        IntPtr ptr_ = new IntPtr(*((long*)this_));
        GCHandle h = (GCHandle)ptr_;
        return (GuiClr.UserMgmt.AccessUpdateHandler)h.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal unsafe static GuiClr.UserMgmt.ViewClosedHandler GetViewClosedHandlerFromHandle(dhv* this_)
    {
        IntPtr ptr_ = new IntPtr(*((long*)this_));
        GCHandle h = (GCHandle)ptr_;
        return (GuiClr.UserMgmt.ViewClosedHandler)h.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal unsafe static GuiClr.UserMgmt.ViewChangedHandler GetViewChangedHandlerFromHandle(dhw* this_)
    {
        IntPtr ptr_ = new IntPtr(*((long*)this_));
        GCHandle h = (GCHandle)ptr_;
        return (GuiClr.UserMgmt.ViewChangedHandler)h.Target;
    }

    internal unsafe static void BeginSyncParentRspInvoke(GuiClr.UserMgmt.SyncParentRspHandler pDelegate, Control pSynchronizationObject, CmnSys.Rpc.ccl* param1, bool useSmartQueueing)
    {
        // The proxy captures the delegate, the Control it is tied to, and the native argument.
        // useSmartQueueing only chooses which of the proxy's two begin methods starts the call.
        // Nothing is returned or awaited here.
        var wrappedDelegate = new EagleClr.cce(pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
            wrappedDelegate.BeginInvokeUseSmartQueueing();
        else
            wrappedDelegate.BeginInvoke();
    }

    internal unsafe static void BeginViewRequestResultInvoke(GuiClr.UserMgmt.ViewRequestResultCb pDelegate, Control pSynchronizationObject, int* param1, NativeLayouts.OpaqueBlock16_109* param2, bool useSmartQueueing)
    {
        // Same dispatch as BeginSyncParentRspInvoke, except that two native arguments, an int
        // pointer and a 16-byte block, are passed through to the proxy unchanged.
        var wrappedDelegate = new EagleClr.ccf(pDelegate, pSynchronizationObject, param1, param2);
        if (useSmartQueueing)
            wrappedDelegate.BeginInvokeUseSmartQueueing();
        else
            wrappedDelegate.BeginInvoke();
    }

    internal unsafe static void BeginAccessUpdateInvoke(GuiClr.UserMgmt.AccessUpdateHandler pDelegate, Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_043* param1, bool useSmartQueueing)
    {
        // Same dispatch, with one 16-byte native block as the argument.
        var wrappedDelegate = new EagleClr.ccg(pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
            wrappedDelegate.BeginInvokeUseSmartQueueing();
        else
            wrappedDelegate.BeginInvoke();
    }

    internal unsafe static void BeginViewClosedInvoke(GuiClr.UserMgmt.ViewClosedHandler pDelegate, Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_104* param1, bool useSmartQueueing)
    {
        // Same dispatch for the view-closed handler.
        var wrappedDelegate = new EagleClr.cch(pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
            wrappedDelegate.BeginInvokeUseSmartQueueing();
        else
            wrappedDelegate.BeginInvoke();
    }

    internal unsafe static void BeginViewChangedInvoke(GuiClr.UserMgmt.ViewChangedHandler pDelegate, Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_103* param1, bool useSmartQueueing)
    {
        // Same dispatch for the view-changed handler.
        var wrappedDelegate = new EagleClr.cci(pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
            wrappedDelegate.BeginInvokeUseSmartQueueing();
        else
            wrappedDelegate.BeginInvoke();
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static Eagle.dlo* AssignBits(Eagle.dlo* left_, Eagle.dlo* right_)
    {
        // Forwards both pointers to bkau through the Bits view and returns left_, so assignments
        // can be chained.
        bkau((Eagle.Bits*)left_, (Eagle.Bits*)right_);
        return left_;
    }

    internal unsafe static void ClearBits(Eagle.dlo* this_)
    {
        // Forwards to bkat through the Bits view of the same address.
        bkat((Eagle.Bits*)this_);
    }

    /// <summary>
    /// Sets the caller's own variable to null through the ref. The delegate object, and any
    /// GCHandle slot that refers to it, are left untouched, so handles still need a Free method.
    /// </summary>
    internal static void ClearViewChangedHandlerRef(ref GuiClr.UserMgmt.ViewChangedHandler pointee)
    {
        pointee = null;
    }
    internal static void ClearViewClosedHandlerRef(ref GuiClr.UserMgmt.ViewClosedHandler pointee)
    {
        pointee = null;
    }
    internal static void ClearAccessUpdateHandlerRef(ref GuiClr.UserMgmt.AccessUpdateHandler pointee)
    {
        pointee = null;
    }
    internal static void ClearViewRequestResultCbRef(ref GuiClr.UserMgmt.ViewRequestResultCb pointee)
    {
        pointee = null;
    }
    internal static void ClearSyncParentRspHandlerRef(ref GuiClr.UserMgmt.SyncParentRspHandler pointee)
    {
        pointee = null;
    }

    /// <summary>
    /// A 16-byte block: blbl always runs, and delete of 16 bytes follows only when bit 0 of
    /// deallocator_ is set.
    /// </summary>
    internal unsafe static void* DestroyCcmBlock(NativeLayouts.OpaqueBlock16_043* this_, uint deallocator_)
    {
        blbl(this_);
        if (((int)deallocator_ & 1) != 0)
            delete(this_, 16UL);
        return this_;
    }

    /// <summary>
    /// Same pattern with bldg and a 16-byte free.
    /// </summary>
    internal unsafe static void* DestroyResultBlock16(NativeLayouts.OpaqueBlock16_109* this_, uint deallocator_)
    {
        bldg(this_);
        if (((int)deallocator_ & 1) != 0)
            delete(this_, 16UL);
        return this_;
    }

    /// <summary>
    /// Example: deallocator_ = 1 runs aszj and frees 248 bytes, while deallocator_ = 0 runs aszj
    /// and leaves the memory allocated.
    /// </summary>
    internal unsafe static void* DestroyRpcCclBlock(CmnSys.Rpc.ccl* this_, uint deallocator_)
    {
        aszj(this_);
        if (((int)deallocator_ & 1) != 0)
            delete(this_, 248UL);
        return this_;
    }

    /// <summary>
    /// Runs blbd, not the blbc used by DestroyRoiGeometry and ReleaseRoiGeometryBase, and returns
    /// the same pointer.
    /// </summary>
    internal unsafe static GuiClr.App.BaseRoiGeometryPrivateImpl* ReleaseRoiGeometry(GuiClr.App.BaseRoiGeometryPrivateImpl* this_)
    {
        blbd((NativeLayouts.RecordDawn*)this_);
        return this_;
    }

    /// <summary>
    /// Runs blbc through the RecordDawn view and frees 16 bytes when bit 0 is set.
    /// </summary>
    internal unsafe static void* DestroyRoiGeometry(GuiClr.App.BaseRoiGeometryPrivateImpl* this_, uint deallocator_)
    {
        blbc((NativeLayouts.RecordDawn*)this_);
        if (((int)deallocator_ & 1) != 0)
            delete(this_, 16UL);
        return this_;
    }

    /// <summary>
    /// blbc step of DestroyRoiGeometry without the free.
    /// </summary>
    internal unsafe static void ReleaseRoiGeometryBase(GuiClr.App.BaseRoiGeometryPrivateImpl* this_)
    {
        blbc((NativeLayouts.RecordDawn*)this_);
    }

    /// <summary>
    /// Forwards to bjxg through the _Ref_count_base view, like the other ReleaseRefCount methods.
    /// </summary>
    internal unsafe static void ReleaseDoeRefCount(NativeLayouts.doe* this_)
    {
        bjxg((NativeLayouts._Ref_count_base*)this_);
    }

    /// <summary>
    /// Stores the result of bjxa in the static field rwx. InitializeRsi makes its own separate bjxa
    /// call for rsi.
    /// </summary>
    internal unsafe static void InitializeRwx()
    {
        rwx = bjxa();
    }

    internal unsafe static void InitializeRsi()
    {
        rsi = bjxa();
    }

    /// <summary>
    /// Fills ruk from bjxb rather than bjxa.
    /// </summary>
    internal unsafe static void InitializeRuk()
    {
        ruk = bjxb();
    }

    /// <summary>
    /// Builds a wrapper that pairs the response handler with the extra ErrorHandler argument, and
    /// returns only the wrapper's WrappedDelegate.
    /// </summary>
    internal static GuiClr.App.GrantDoorAccessHandler WrapGrantDoorAccessHandler(GuiClr.App.GrantDoorAccessRspHandler dlg, EagleClr.ErrorHandler addedArg)
    {
        return new EagleClr.GrantDoorAccessWrapper(dlg, addedArg).WrappedDelegate;
    }

    /// <summary>
    /// Same wrapping, with a ConnectionInfoUpdateRspFn as the extra argument.
    /// </summary>
    internal static GuiClr.App.UpdateConnectionResultHandler WrapUpdateConnectionResultHandler(GuiClr.App.UpdateConnectionRspHandler dlg, GuiClr.App.ConnectionInfoUpdateRspFn addedArg)
    {
        return new EagleClr.UpdateConnectionWrapper(dlg, addedArg).WrappedDelegate;
    }

    /// <summary>
    /// Same wrapping, with a GetIdentityPhotoRspFn as the extra argument.
    /// </summary>
    internal static GuiClr.App.GetIdentityPhotoResultHandler WrapGetIdentityPhotoResultHandler(GuiClr.App.GetIdentityPhotoRspHandler dlg, GuiClr.App.GetIdentityPhotoRspFn addedArg)
    {
        return new EagleClr.GetIdentityPhotoWrapper(dlg, addedArg).WrappedDelegate;
    }

    /// <summary>
    /// Same wrapping, with an IdentitiesHandlerRspFn as the extra argument.
    /// </summary>
    internal static GuiClr.App.GetUsersByQueryResultHandler WrapGetUsersByQueryResultHandler(GuiClr.App.GetUsersByQueryRspHandler dlg, GuiClr.App.IdentitiesHandlerRspFn addedArg)
    {
        return new EagleClr.GetUsersByQueryWrapper(dlg, addedArg).WrappedDelegate;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal unsafe static void FreeGcHandleA(eck* this_)
    {
        // Restores the handle from the slot so it can be released. A slot that is already zero
        // makes the cast throw before Free runs.
        IntPtr ptr_ = new IntPtr(*((long*)this_));
        GCHandle h = (GCHandle)ptr_;
        // Zeroing the slot straight after Free marks it empty, so a later Get or Free on it throws
        // in the conversion instead of using a released handle.
        h.Free();
        *((long*)this_) = 0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static eck* CopyGcHandleA(eck* left_, eck* right_)
    {
        // Does not share right_'s handle. It allocates a second handle to the same target and
        // writes it into left_, so each slot must be freed on its own. Any value left_ held is
        // overwritten, so a handle there must be freed first.
        IntPtr ptr_ = new IntPtr(*((long*)right_));
        GCHandle h = (GCHandle)ptr_;
        *((long*)left_) = ((IntPtr)GCHandle.Alloc(h.Target)).ToInt64();
        return left_;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreeGcHandleB(ecl* this_)
    {
        // Same release-and-zero as FreeGcHandleA, for an ecl slot.
        IntPtr ptr_ = new IntPtr(*((long*)this_));
        GCHandle h = (GCHandle)ptr_;
        h.Free();
        *((long*)this_) = 0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static ecl* CopyGcHandleB(ecl* left_, ecl* right_)
    {
        // Same copy-by-new-handle as CopyGcHandleA, for ecl slots.
        IntPtr ptr_ = new IntPtr(*((long*)right_));
        GCHandle h = (GCHandle)ptr_;
        *((long*)left_) = ((IntPtr)GCHandle.Alloc(h.Target)).ToInt64();
        return left_;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreeGcHandleC(ecm* this_)
    {
        // Same release-and-zero, for an ecm slot.
        IntPtr ptr_ = new IntPtr(*((long*)this_));
        GCHandle h = (GCHandle)ptr_;
        h.Free();
        *((long*)this_) = 0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static ecm* CopyGcHandleC(ecm* left_, ecm* right_)
    {
        // Same copy-by-new-handle, for ecm slots.
        IntPtr ptr_ = new IntPtr(*((long*)right_));
        GCHandle h = (GCHandle)ptr_;
        *((long*)left_) = ((IntPtr)GCHandle.Alloc(h.Target)).ToInt64();
        return left_;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreeGcHandleD(ecn* this_)
    {
        // Same release-and-zero, for an ecn slot.
        IntPtr ptr_ = new IntPtr(*((long*)this_));
        GCHandle h = (GCHandle)ptr_;
        h.Free();
        *((long*)this_) = 0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static ecn* CopyGcHandleD(ecn* left_, ecn* right_)
    {
        // Same copy-by-new-handle, for ecn slots.
        IntPtr ptr_ = new IntPtr(*((long*)right_));
        GCHandle h = (GCHandle)ptr_;
        *((long*)left_) = ((IntPtr)GCHandle.Alloc(h.Target)).ToInt64();
        return left_;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreeGcHandleE(eco* this_)
    {
        // Same release-and-zero, for an eco slot.
        IntPtr ptr_ = new IntPtr(*((long*)this_));
        GCHandle h = (GCHandle)ptr_;
        h.Free();
        *((long*)this_) = 0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static eco* CopyGcHandleE(eco* left_, eco* right_)
    {
        // Same copy-by-new-handle, for eco slots.
        IntPtr ptr_ = new IntPtr(*((long*)right_));
        GCHandle h = (GCHandle)ptr_;
        *((long*)left_) = ((IntPtr)GCHandle.Alloc(h.Target)).ToInt64();
        return left_;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreeGcHandleF(ecq* this_)
    {
        // Same release-and-zero, for an ecq slot.
        IntPtr ptr_ = new IntPtr(*((long*)this_));
        GCHandle h = (GCHandle)ptr_;
        h.Free();
        *((long*)this_) = 0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static ecq* CopyGcHandleF(ecq* left_, ecq* right_)
    {
        // Same copy-by-new-handle, for ecq slots.
        IntPtr ptr_ = new IntPtr(*((long*)right_));
        GCHandle h = (GCHandle)ptr_;
        *((long*)left_) = ((IntPtr)GCHandle.Alloc(h.Target)).ToInt64();
        return left_;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreeGcHandleG(ecr* this_)
    {
        // Same release-and-zero, for an ecr slot.
        IntPtr ptr_ = new IntPtr(*((long*)this_));
        GCHandle h = (GCHandle)ptr_;
        h.Free();
        *((long*)this_) = 0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static ecr* CopyGcHandleG(ecr* left_, ecr* right_)
    {
        // Same copy-by-new-handle, for ecr slots.
        IntPtr ptr_ = new IntPtr(*((long*)right_));
        GCHandle h = (GCHandle)ptr_;
        *((long*)left_) = ((IntPtr)GCHandle.Alloc(h.Target)).ToInt64();
        return left_;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static Net.HttpWwwAuthenticate_t* AssignHttpWwwAuthenticate(Net.HttpWwwAuthenticate_t* left_, Net.HttpWwwAuthenticate_t* right_)
    {
        // Passes both pointers to bllz as 24-byte opaque blocks and returns left_ for chaining.
        bllz((NativeLayouts.OpaqueBlock24_62*)left_, (NativeLayouts.OpaqueBlock24_62*)right_);
        return left_;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static Net.HttpMultipartImpliedBoundary_t* AssignHttpMultipartBoundary(Net.HttpMultipartImpliedBoundary_t* left_, Net.HttpMultipartImpliedBoundary_t* right_)
    {
        // This method and AssignHttpCookie2 both go through bhfw on the LockInfo view, so the two
        // header types share one assignment routine.
        bhfw((NativeLayouts.LockInfo*)left_, (NativeLayouts.LockInfo*)right_);
        return left_;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static Net.HttpCookie2_t* AssignHttpCookie2(Net.HttpCookie2_t* left_, Net.HttpCookie2_t* right_)
    {
        bhfw((NativeLayouts.LockInfo*)left_, (NativeLayouts.LockInfo*)right_);
        return left_;
    }

    internal unsafe static void ReleaseEcpRefCount(NativeLayouts.ecp* this_)
    {
        // Forwards to bjxg through the _Ref_count_base view.
        bjxg((NativeLayouts._Ref_count_base*)this_);
    }

    internal unsafe static eck* AllocUsersByQueryHandle(eck* a, GuiClr.App.GetUsersByQueryResultHandler t)
    {
        // GCHandle.Alloc(object) creates a Normal handle, which keeps t alive until a Free method
        // releases it. The handle's value is written into the first 8 bytes of a, and a is
        // returned. Example: after this call, GetUsersByQueryHandlerFromHandle(a) returns t; after
        // FreeGcHandleA(a), the slot holds 0.
        IntPtr native_ptr_ = (IntPtr)GCHandle.Alloc(t);
        *((long*)a) = native_ptr_.ToInt64();
        return a;
    }

    internal unsafe static ecl* AllocIdentityPhotoHandle(ecl* a, GuiClr.App.GetIdentityPhotoResultHandler t)
    {
        // Same allocation into an ecl slot, which is later read by
        // GetIdentityPhotoHandlerFromHandle.
        IntPtr native_ptr_ = (IntPtr)GCHandle.Alloc(t);
        *((long*)a) = native_ptr_.ToInt64();
        return a;
    }

    internal unsafe static ecm* AllocUnsubscribeHandle(ecm* a, GuiClr.App.UnsubscribeDoorEventsHandler t)
    {
        // Same allocation into an ecm slot, which is later read by
        // GetUnsubscribeHandlerFromHandle.
        IntPtr native_ptr_ = (IntPtr)GCHandle.Alloc(t);
        *((long*)a) = native_ptr_.ToInt64();
        return a;
    }

    internal unsafe static ecn* AllocSubscribeHandle(ecn* a, GuiClr.App.SubscribeDoorEventsHandler t)
    {
        // Same allocation into an ecn slot, which is later read by GetSubscribeHandlerFromHandle.
        IntPtr native_ptr_ = (IntPtr)GCHandle.Alloc(t);
        *((long*)a) = native_ptr_.ToInt64();
        return a;
    }

    internal unsafe static eco* AllocUpdateConnectionHandle(eco* a, GuiClr.App.UpdateConnectionResultHandler t)
    {
        // Same allocation into an eco slot, which is later read by
        // GetUpdateConnectionHandlerFromHandle.
        IntPtr native_ptr_ = (IntPtr)GCHandle.Alloc(t);
        *((long*)a) = native_ptr_.ToInt64();
        return a;
    }

    internal unsafe static ecq* AllocGetGroupsHandle(ecq* a, GuiClr.App.GetGroupsHandler t)
    {
        // Same allocation into an ecq slot, which is later read by GetGroupsHandlerFromHandle.
        IntPtr native_ptr_ = (IntPtr)GCHandle.Alloc(t);
        *((long*)a) = native_ptr_.ToInt64();
        return a;
    }

    internal unsafe static ecr* AllocGrantDoorHandle(ecr* a, GuiClr.App.GrantDoorAccessHandler t)
    {
        // Same allocation into an ecr slot, which is later read by GetGrantDoorHandlerFromHandle.
        IntPtr native_ptr_ = (IntPtr)GCHandle.Alloc(t);
        *((long*)a) = native_ptr_.ToInt64();
        return a;
    }

    internal unsafe static void* DestroySetCookieValue(Net.HttpSetCookieValue_t* this_, uint deallocator_)
    {
        // aucc always runs, and the 280-byte block is deleted only when bit 0 of deallocator_ is
        // set.
        aucc(this_);
        if (((int)deallocator_ & 1) != 0)
            delete(this_, 280UL);
        return this_;
    }

    internal unsafe static void* DestroyAuthenticationChallenge(Net.HttpAuthenticationChallenge_t* this_, uint deallocator_)
    {
        // Same pattern with bljy and a 168-byte free.
        bljy(this_);
        if (((int)deallocator_ & 1) != 0)
            delete(this_, 168UL);
        return this_;
    }

    internal unsafe static void* DestroyEndpoint(CmnSys.Nodes.Endpoint* this_, uint deallocator_)
    {
        // Same pattern with blmh and a 136-byte free.
        blmh(this_);
        if (((int)deallocator_ & 1) != 0)
            delete(this_, 136UL);
        return this_;
    }

    internal unsafe static void* DestroyHttpAvt(Net.avt* this_, uint deallocator_)
    {
        // Same pattern with bljh and an 88-byte free.
        bljh(this_);
        if (((int)deallocator_ & 1) != 0)
            delete(this_, 88UL);
        return this_;
    }

    internal unsafe static void* DestroyDusBlock(NativeLayouts.OpaqueBlock16_071* this_, uint deallocator_)
    {
        // Same pattern with bllc and a 16-byte free.
        bllc(this_);
        if (((int)deallocator_ & 1) != 0)
            delete(this_, 16UL);
        return this_;
    }

    internal unsafe static void* DestroyDuuBlock(NativeLayouts.OpaqueBlock16_070* this_, uint deallocator_)
    {
        // Same pattern with blli and a 16-byte free.
        blli(this_);
        if (((int)deallocator_ & 1) != 0)
            delete(this_, 16UL);
        return this_;
    }

    internal unsafe static void* DestroyEglBlock(NativeLayouts.NativeBlock64_28* this_, uint deallocator_)
    {
        // The seven DestroyEg*Block methods share one shape: a type-specific teardown on a cast
        // view of the 64-byte block, then a 64-byte delete only when bit 0 is set.
        blmi((NativeLayouts.ehb*)this_);
        if (((int)deallocator_ & 1) != 0)
            delete(this_, 64UL);
        return this_;
    }

    internal unsafe static void* DestroyEgnBlock(NativeLayouts.NativeBlock64_27* this_, uint deallocator_)
    {
        blmj((NativeLayouts.ehc*)this_);
        if (((int)deallocator_ & 1) != 0)
            delete(this_, 64UL);
        return this_;
    }

    internal unsafe static void* DestroyEgpBlock(NativeLayouts.NativeBlock64_31* this_, uint deallocator_)
    {
        blmk((NativeLayouts.ehd*)this_);
        if (((int)deallocator_ & 1) != 0)
            delete(this_, 64UL);
        return this_;
    }

    internal unsafe static void* DestroyEgrBlock(NativeLayouts.NativeBlock64_30* this_, uint deallocator_)
    {
        blml((NativeLayouts.ehe*)this_);
        if (((int)deallocator_ & 1) != 0)
            delete(this_, 64UL);
        return this_;
    }

    internal unsafe static void* DestroyEgtBlock(NativeLayouts.NativeBlock64_32* this_, uint deallocator_)
    {
        blmm((NativeLayouts.ehf*)this_);
        if (((int)deallocator_ & 1) != 0)
            delete(this_, 64UL);
        return this_;
    }

    internal unsafe static void* DestroyEgvBlock(NativeLayouts.NativeBlock64_26* this_, uint deallocator_)
    {
        blmn((NativeLayouts.ehg*)this_);
        if (((int)deallocator_ & 1) != 0)
            delete(this_, 64UL);
        return this_;
    }

    internal unsafe static void* DestroyEgxBlock(NativeLayouts.NativeBlock64_29* this_, uint deallocator_)
    {
        blmo((NativeLayouts.ehh*)this_);
        if (((int)deallocator_ & 1) != 0)
            delete(this_, 64UL);
        return this_;
    }

    internal unsafe static void ReleaseEglBase(NativeLayouts.NativeBlock64_28* this_)
    {
        // The seven ReleaseEg*Base methods run the same teardown as their Destroy counterparts but
        // never free memory.
        blmi((NativeLayouts.ehb*)this_);
    }

    internal unsafe static void ReleaseEgnBase(NativeLayouts.NativeBlock64_27* this_)
    {
        blmj((NativeLayouts.ehc*)this_);
    }

    internal unsafe static void ReleaseEgpBase(NativeLayouts.NativeBlock64_31* this_)
    {
        blmk((NativeLayouts.ehd*)this_);
    }

    internal unsafe static void ReleaseEgrBase(NativeLayouts.NativeBlock64_30* this_)
    {
        blml((NativeLayouts.ehe*)this_);
    }

    internal unsafe static void ReleaseEgtBase(NativeLayouts.NativeBlock64_32* this_)
    {
        blmm((NativeLayouts.ehf*)this_);
    }

    internal unsafe static void ReleaseEgvBase(NativeLayouts.NativeBlock64_26* this_)
    {
        blmn((NativeLayouts.ehg*)this_);
    }

    internal unsafe static void ReleaseEgxBase(NativeLayouts.NativeBlock64_29* this_)
    {
        blmo((NativeLayouts.ehh*)this_);
    }

    internal unsafe static void ReleaseEgwRefCount(NativeLayouts.egw* this_)
    {
        // The seven ReleaseEg*RefCount methods all forward to bjxg through the _Ref_count_base
        // view and differ only in the pointer type they accept.
        bjxg((NativeLayouts._Ref_count_base*)this_);
    }

    internal unsafe static void ReleaseEguRefCount(NativeLayouts.egu* this_)
    {
        bjxg((NativeLayouts._Ref_count_base*)this_);
    }

    internal unsafe static void ReleaseEgsRefCount(NativeLayouts.egs* this_)
    {
        bjxg((NativeLayouts._Ref_count_base*)this_);
    }

    internal unsafe static void ReleaseEgqRefCount(NativeLayouts.egq* this_)
    {
        bjxg((NativeLayouts._Ref_count_base*)this_);
    }

    internal unsafe static void ReleaseEgoRefCount(NativeLayouts.ego* this_)
    {
        bjxg((NativeLayouts._Ref_count_base*)this_);
    }

    internal unsafe static void ReleaseEgmRefCount(NativeLayouts.egm* this_)
    {
        bjxg((NativeLayouts._Ref_count_base*)this_);
    }

    internal unsafe static void ReleaseEgkRefCount(NativeLayouts.egk* this_)
    {
        bjxg((NativeLayouts._Ref_count_base*)this_);
    }

    internal unsafe static void* DestroyCookieValue(Net.HttpCookieValue_t* this_, uint deallocator_)
    {
        // audq always runs, and 136 bytes are freed only when bit 0 is set.
        audq(this_);
        if (((int)deallocator_ & 1) != 0)
            delete(this_, 136UL);
        return this_;
    }

    internal unsafe static void* DestroyMediaType(NativeLayouts.een* this_, uint deallocator_)
    {
        // The een pointer is handed to bljx as an HttpMediaType_t, and the 40-byte delete follows
        // only with bit 0 set.
        bljx((Net.HttpMediaType_t*)this_);
        if (((int)deallocator_ & 1) != 0)
            delete(this_, 40UL);
        return this_;
    }

    internal unsafe static void ReleaseMediaType(NativeLayouts.een* this_)
    {
        // bljx step of DestroyMediaType without the free.
        bljx((Net.HttpMediaType_t*)this_);
    }

    internal unsafe static NativeLayouts.OpaqueBlock038* PassThroughPointerD(NativeLayouts.OpaqueBlock038* left_)
    {
        // PassThroughPointerD through J each return their argument unchanged.
        return left_;
    }

    internal unsafe static NativeLayouts.OpaqueBlock037* PassThroughPointerE(NativeLayouts.OpaqueBlock037* left_)
    {
        return left_;
    }

    internal unsafe static NativeLayouts.OpaqueBlock041* PassThroughPointerF(NativeLayouts.OpaqueBlock041* left_)
    {
        return left_;
    }

    internal unsafe static NativeLayouts.OpaqueBlock040* PassThroughPointerG(NativeLayouts.OpaqueBlock040* left_)
    {
        return left_;
    }

    internal unsafe static NativeLayouts.OpaqueBlock042* PassThroughPointerH(NativeLayouts.OpaqueBlock042* left_)
    {
        return left_;
    }

    internal unsafe static NativeLayouts.OpaqueBlock036* PassThroughPointerI(NativeLayouts.OpaqueBlock036* left_)
    {
        return left_;
    }

    internal unsafe static NativeLayouts.OpaqueBlock039* PassThroughPointerJ(NativeLayouts.OpaqueBlock039* left_)
    {
        return left_;
    }

    [System.Security.SecuritySafeCritical]
    internal unsafe static GuiClr.App.GetUsersByQueryResultHandler GetUsersByQueryHandlerFromHandle(eck* this_)
    {
        // Reads a slot filled by AllocUsersByQueryHandle or CopyGcHandleA. A slot cleared by
        // FreeGcHandleA throws in the conversion.
        IntPtr ptr_ = new IntPtr(*((long*)this_));
        GCHandle h = (GCHandle)ptr_;
        return (GuiClr.App.GetUsersByQueryResultHandler)h.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal unsafe static GuiClr.App.GetIdentityPhotoResultHandler GetIdentityPhotoHandlerFromHandle(ecl* this_)
    {
        // Reads an ecl slot filled by AllocIdentityPhotoHandle or CopyGcHandleB.
        IntPtr ptr_ = new IntPtr(*((long*)this_));
        GCHandle h = (GCHandle)ptr_;
        return (GuiClr.App.GetIdentityPhotoResultHandler)h.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal unsafe static GuiClr.App.UnsubscribeDoorEventsHandler GetUnsubscribeHandlerFromHandle(ecm* this_)
    {
        // Reads an ecm slot filled by AllocUnsubscribeHandle or CopyGcHandleC.
        IntPtr ptr_ = new IntPtr(*((long*)this_));
        GCHandle h = (GCHandle)ptr_;
        return (GuiClr.App.UnsubscribeDoorEventsHandler)h.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal unsafe static GuiClr.App.SubscribeDoorEventsHandler GetSubscribeHandlerFromHandle(ecn* this_)
    {
        // Reads an ecn slot filled by AllocSubscribeHandle or CopyGcHandleD.
        IntPtr ptr_ = new IntPtr(*((long*)this_));
        GCHandle h = (GCHandle)ptr_;
        return (GuiClr.App.SubscribeDoorEventsHandler)h.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal unsafe static GuiClr.App.UpdateConnectionResultHandler GetUpdateConnectionHandlerFromHandle(eco* this_)
    {
        // Reads an eco slot filled by AllocUpdateConnectionHandle or CopyGcHandleE.
        IntPtr ptr_ = new IntPtr(*((long*)this_));
        GCHandle h = (GCHandle)ptr_;
        return (GuiClr.App.UpdateConnectionResultHandler)h.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal unsafe static GuiClr.App.GetGroupsHandler GetGroupsHandlerFromHandle(ecq* this_)
    {
        // Reads an ecq slot filled by AllocGetGroupsHandle or CopyGcHandleF.
        IntPtr ptr_ = new IntPtr(*((long*)this_));
        GCHandle h = (GCHandle)ptr_;
        return (GuiClr.App.GetGroupsHandler)h.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal unsafe static GuiClr.App.GrantDoorAccessHandler GetGrantDoorHandlerFromHandle(ecr* this_)
    {
        // Reads an ecr slot filled by AllocGrantDoorHandle or CopyGcHandleG.
        IntPtr ptr_ = new IntPtr(*((long*)this_));
        GCHandle h = (GCHandle)ptr_;
        return (GuiClr.App.GrantDoorAccessHandler)h.Target;
    }

    internal unsafe static void BeginUsersByQueryInvoke(GuiClr.App.GetUsersByQueryResultHandler pDelegate, Control pSynchronizationObject, CmnSys.Rpc.GetUsersByQueryNative* param1, bool useSmartQueueing)
    {
        // Same dispatch as the UserMgmt Begin methods: the proxy keeps the delegate, Control and
        // native result pointer, and useSmartQueueing picks the begin method.
        var wrappedDelegate = new EagleClr.GetUsersByQueryProxy(pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
            wrappedDelegate.BeginInvokeUseSmartQueueing();
        else
            wrappedDelegate.BeginInvoke();
    }

    internal unsafe static void BeginIdentityPhotoInvoke(GuiClr.App.GetIdentityPhotoResultHandler pDelegate, Control pSynchronizationObject, CmnSys.Rpc.GetIdentityPhotoNative* param1, bool useSmartQueueing)
    {
        // Same dispatch for the identity photo result.
        var wrappedDelegate = new EagleClr.GetIdentityPhotoProxy(pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
            wrappedDelegate.BeginInvokeUseSmartQueueing();
        else
            wrappedDelegate.BeginInvoke();
    }

    internal unsafe static void BeginUnsubscribeInvoke(GuiClr.App.UnsubscribeDoorEventsHandler pDelegate, Control pSynchronizationObject, CmnSys.Rpc.UnsubscribeDoorEventsNative* param1, bool useSmartQueueing)
    {
        // Same dispatch for the door-event unsubscribe result.
        var wrappedDelegate = new EagleClr.UnsubscribeDoorEventsProxy(pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
            wrappedDelegate.BeginInvokeUseSmartQueueing();
        else
            wrappedDelegate.BeginInvoke();
    }

    internal unsafe static void BeginSubscribeInvoke(GuiClr.App.SubscribeDoorEventsHandler pDelegate, Control pSynchronizationObject, CmnSys.Rpc.SubscribeDoorEventsNative* param1, bool useSmartQueueing)
    {
        // Same dispatch for the door-event subscribe result.
        var wrappedDelegate = new EagleClr.SubscribeDoorEventsProxy(pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
            wrappedDelegate.BeginInvokeUseSmartQueueing();
        else
            wrappedDelegate.BeginInvoke();
    }

    internal unsafe static void BeginUpdateConnectionInvoke(GuiClr.App.UpdateConnectionResultHandler pDelegate, Control pSynchronizationObject, CmnSys.Rpc.UpdateConnectionNative* param1, bool useSmartQueueing)
    {
        // Same dispatch for the connection update result.
        var wrappedDelegate = new EagleClr.UpdateConnectionProxy(pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
            wrappedDelegate.BeginInvokeUseSmartQueueing();
        else
            wrappedDelegate.BeginInvoke();
    }

    internal unsafe static void BeginGetGroupsInvoke(GuiClr.App.GetGroupsHandler pDelegate, Control pSynchronizationObject, CmnSys.Rpc.GetGroupsNative* param1, bool useSmartQueueing)
    {
        // Same dispatch for the groups result.
        var wrappedDelegate = new EagleClr.GetGroupsProxy(pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
            wrappedDelegate.BeginInvokeUseSmartQueueing();
        else
            wrappedDelegate.BeginInvoke();
    }
}
