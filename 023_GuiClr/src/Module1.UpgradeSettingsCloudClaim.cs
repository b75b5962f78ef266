/*
 * Connects native structures to managed callbacks in a Windows Forms client. The Begin and Invoke
 * methods wrap a delegate, a Control and a native pointer in an invoker object and start it. The
 * Alloc, Copy, Get and Free groups keep delegates reachable from native memory by storing a
 * GCHandle as a 64-bit value in an 8-byte slot. A slot's life runs Alloc, then any number of Get
 * calls, then Free, which writes zero back. Copy allocates a second handle to the same delegate,
 * so every slot has to be freed on its own. The Dispose methods share one pattern: run a cleanup
 * call, delete the block with its byte size only when bit 0 of flags is set, and return the
 * pointer.
 */
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// Puts the delegate, the Control and the native request pointer into one proxy object. Nothing
    /// here copies the GrantDoorAccessNative block, so the proxy receives the same pointer the
    /// caller passed.
    /// </summary>
    internal static void InvokeGrantDoorAccess(global::GuiClr.App.GrantDoorAccessHandler pDelegate, global::System.Windows.Forms.Control pSynchronizationObject, global::CmnSys.Rpc.GrantDoorAccessNative* param1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool useSmartQueueing)
    {
        // useSmartQueueing only chooses which of the proxy's two start methods runs: true calls
        // BeginInvokeUseSmartQueueing and false calls BeginInvoke. The proxy is held only in this
        // local and is not stored in any field.
        var __eagle_functionPointer = new global::EagleClr.GrantDoorAccessProxy(pDelegate, pSynchronizationObject, param1); if (useSmartQueueing) { __eagle_functionPointer.BeginInvokeUseSmartQueueing(); } else { __eagle_functionPointer.BeginInvoke(); }
    }
    /// <summary>
    /// Writes null through the ref parameter, so the caller's own field or variable holding the
    /// delegate is emptied rather than a local copy. Every Clear...Handler method in this class
    /// follows the same one-line pattern for its own delegate type.
    /// </summary>
    internal static void ClearGrantDoorAccessHandler(ref global::GuiClr.App.GrantDoorAccessHandler pointee)
    {
        pointee = null;
    }
    internal static void ClearGetGroupsHandler(ref global::GuiClr.App.GetGroupsHandler pointee)
    {
        pointee = null;
    }
    internal static void ClearUpdateConnectionResultHandler(ref global::GuiClr.App.UpdateConnectionResultHandler pointee)
    {
        pointee = null;
    }
    internal static void ClearSubscribeDoorEventsHandler(ref global::GuiClr.App.SubscribeDoorEventsHandler pointee)
    {
        pointee = null;
    }
    internal static void ClearUnsubscribeDoorEventsHandler(ref global::GuiClr.App.UnsubscribeDoorEventsHandler pointee)
    {
        pointee = null;
    }
    internal static void ClearGetIdentityPhotoResultHandler(ref global::GuiClr.App.GetIdentityPhotoResultHandler pointee)
    {
        pointee = null;
    }
    internal static void ClearGetUsersByQueryResultHandler(ref global::GuiClr.App.GetUsersByQueryResultHandler pointee)
    {
        pointee = null;
    }
    /// <summary>
    /// Runs augx on the block first. Only if bit 0 of flags is set does it then pass the block to
    /// delete with a size of 248. The same pointer is returned either way. For example, flags 1 or
    /// 3 make delete run, while flags 0 or 2 leave the memory to its owner.
    /// </summary>
    internal static void* ReleaseGrantDoorAccessNative(global::CmnSys.Rpc.GrantDoorAccessNative* a, uint flags)
    {
        augx(a); if ((flags & 1) != 0) { delete(a, 248UL); }; return a;
    }
    /// <summary>
    /// Same shape as the GrantDoorAccess release, with augy as the cleanup call. All seven
    /// Release...Native methods here pass 248 as the byte size to delete, and each uses its own
    /// cleanup call, from augx through auhd.
    /// </summary>
    internal static void* ReleaseGetGroupsNative(global::CmnSys.Rpc.GetGroupsNative* a, uint flags)
    {
        augy(a); if ((flags & 1) != 0) { delete(a, 248UL); }; return a;
    }
    internal static void* ReleaseUpdateConnectionNative(global::CmnSys.Rpc.UpdateConnectionNative* a, uint flags)
    {
        augz(a); if ((flags & 1) != 0) { delete(a, 248UL); }; return a;
    }
    internal static void* ReleaseSubscribeDoorEventsNative(global::CmnSys.Rpc.SubscribeDoorEventsNative* a, uint flags)
    {
        auha(a); if ((flags & 1) != 0) { delete(a, 248UL); }; return a;
    }
    internal static void* ReleaseUnsubscribeDoorEventsNative(global::CmnSys.Rpc.UnsubscribeDoorEventsNative* a, uint flags)
    {
        auhb(a); if ((flags & 1) != 0) { delete(a, 248UL); }; return a;
    }
    internal static void* ReleaseGetIdentityPhotoNative(global::CmnSys.Rpc.GetIdentityPhotoNative* a, uint flags)
    {
        auhc(a); if ((flags & 1) != 0) { delete(a, 248UL); }; return a;
    }
    internal static void* ReleaseGetUsersByQueryNative(global::CmnSys.Rpc.GetUsersByQueryNative* a, uint flags)
    {
        auhd(a); if ((flags & 1) != 0) { delete(a, 248UL); }; return a;
    }
    /// <summary>
    /// Stores the result of bjxa in the static field spn. The Initialize methods differ only in the
    /// target field and in whether bjxa or bjxb supplies the value. Nothing guards against a second
    /// call, which simply overwrites the field.
    /// </summary>
    internal static void InitializeSpn()
    {
        spn = bjxa();
    }
    internal static void InitializeSnk()
    {
        snk = bjxa();
    }
    /// <summary>
    /// son is one of the fields filled from bjxb rather than bjxa, as are suc, tas, tqc, ueg and
    /// usi. Every other Initialize method uses bjxa.
    /// </summary>
    internal static void InitializeSon()
    {
        son = bjxb();
    }
    internal static void InitializeSuv()
    {
        suv = bjxa();
    }
    internal static void InitializeStj()
    {
        stj = bjxa();
    }
    internal static void InitializeSuc()
    {
        suc = bjxb();
    }
    /// <summary>
    /// Reinterprets the Layout24Record19 pointer as a _Ref_count_base pointer and passes it to
    /// bjxg. An unsafe pointer cast performs no conversion, so this relies on the record starting
    /// with the _Ref_count_base layout. Every ReleaseRefCount method in this class does the same
    /// for its own type.
    /// </summary>
    internal static void ReleaseRefCountEki(global::NativeLayouts.Layout24Record19* a)
    {
        bjxg((global::NativeLayouts._Ref_count_base*)a);
    }
    internal static void InitializeTbv()
    {
        tbv = bjxa();
    }
    internal static void InitializeSzl()
    {
        szl = bjxa();
    }
    internal static void InitializeTas()
    {
        tas = bjxb();
    }
    /// <summary>
    /// Casts NativeBlock16Item073 to NativeBlock16Item014 and hands it to blqg. The following Reset
    /// methods pair each item with its own routine in step: 074 with blqh, 075 with blqi and 076
    /// with blqj. None of them returns anything or frees memory.
    /// </summary>
    internal static void ResetEmc(global::NativeLayouts.NativeBlock16Item073* a)
    {
        blqg((global::NativeLayouts.NativeBlock16Item014*)a);
    }
    internal static void ResetEmd(global::NativeLayouts.NativeBlock16Item074* a)
    {
        blqh((global::NativeLayouts.NativeBlock16Item015*)a);
    }
    internal static void ResetEme(global::NativeLayouts.NativeBlock16Item075* a)
    {
        blqi((global::NativeLayouts.NativeBlock16Item016*)a);
    }
    internal static void ResetEmf(global::NativeLayouts.NativeBlock16Item076* a)
    {
        blqj((global::NativeLayouts.NativeBlock16Item017*)a);
    }
    /// <summary>
    /// Views the boost.ent value through the boost.optional_detail.eom layout before calling blqk.
    /// As with the other Reset methods, the storage itself stays allocated.
    /// </summary>
    internal static void ResetBoostEnt(global::boost.ent* a)
    {
        blqk((global::boost.optional_detail.eom*)a);
    }
    /// <summary>
    /// 40-byte variant of the Dispose pattern. DisposeElg, DisposeEld and DisposeEla each have
    /// their own cleanup call (bloy, blow, blou) but share this size for delete.
    /// </summary>
    internal static void* DisposeElg(global::NativeLayouts.elg* a, uint flags)
    {
        bloy(a); if ((flags & 1) != 0) { delete(a, 40UL); }; return a;
    }
    internal static void* DisposeEld(global::NativeLayouts.eld* a, uint flags)
    {
        blow(a); if ((flags & 1) != 0) { delete(a, 40UL); }; return a;
    }
    internal static void* DisposeEla(global::NativeLayouts.ela* a, uint flags)
    {
        blou(a); if ((flags & 1) != 0) { delete(a, 40UL); }; return a;
    }
    /// <summary>
    /// The U1 marshalling makes native callers see the bool result as a single byte instead of the
    /// default four-byte form.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNotNullString(ref string pointee)
    {
        // ReferenceEquals tests only the reference, so no overloaded equality runs. Only a null
        // reference gives false.
        return System.Object.ReferenceEquals(pointee, null) == false;
    }
    internal static void InitializeTrz()
    {
        trz = bjxa();
    }
    internal static void InitializeTom()
    {
        tom = bjxa();
    }
    internal static void InitializeTqc()
    {
        tqc = bjxb();
    }
    /// <summary>
    /// Cleanup only, with no delete. DisposeEtq further down calls the same blru on the same cast
    /// and then deletes 64 bytes when bit 0 of flags is set.
    /// </summary>
    internal static void ResetEtq(global::NativeLayouts.etq* a)
    {
        blru((global::NativeLayouts.ety*)a);
    }
    internal static void ResetEtr(global::NativeLayouts.NativeBlock64_06* a)
    {
        blrs((global::NativeLayouts.etx*)a);
    }
    /// <summary>
    /// Copies source into a with avfu, through the shared Wide80Block01 view, and returns a so the
    /// result can feed a chained assignment. AssignEtsVariant further down does the same with cecc
    /// in place of avfu.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static global::NativeLayouts.ets* AssignEts(global::NativeLayouts.ets* a, global::NativeLayouts.ets* source)
    {
        avfu((global::NativeLayouts.Wide80Block01*)a, (global::NativeLayouts.Wide80Block01*)source); return a;
    }
    /// <summary>
    /// Frees the GCHandle held in the first eight bytes of the block by reusing FreeCompleteHandle,
    /// so the slot reads zero afterwards. ReleaseHandleEtv and ReleaseHandleEtw do the same for
    /// their layouts.
    /// </summary>
    internal static void ReleaseHandleEtu(global::NativeLayouts.Layout16Bytes76* a)
    {
        FreeCompleteHandle((global::CompleteHandleRef*)a);
    }
    internal static void ReleaseHandleEtv(global::NativeLayouts.Layout8Bytes62* a)
    {
        FreeCompleteHandle((global::CompleteHandleRef*)a);
    }
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static global::NativeLayouts.Layout8Bytes62* AssignEtv(global::NativeLayouts.Layout8Bytes62* a, global::NativeLayouts.Layout8Bytes62* source)
    {
        // Copies the BaseValue part with bkkh first. It then gives a a new GCHandle to the
        // delegate held by source. Because CopyCompleteHandle allocates a handle rather than
        // sharing one, a and source each own a handle that must be released separately.
        bkkh((global::NativeLayouts.BaseValue*)a, (global::NativeLayouts.BaseValue*)source); CopyCompleteHandle((global::CompleteHandleRef*)a, (global::CompleteHandleRef*)source); return a;
    }
    internal static void ReleaseHandleEtw(global::NativeLayouts.NativeBlock116Size8* a)
    {
        FreeCompleteHandle((global::CompleteHandleRef*)a);
    }
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static global::NativeLayouts.NativeBlock116Size8* AssignEtw(global::NativeLayouts.NativeBlock116Size8* a, global::NativeLayouts.NativeBlock116Size8* source)
    {
        // Only the handle slot is copied. Unlike AssignEtv, there is no bkkh step for a base part.
        CopyCompleteHandle((global::CompleteHandleRef*)a, (global::CompleteHandleRef*)source); return a;
    }
    [global::System.Security.SecuritySafeCritical()]
    internal static global::GuiClr.App.ClientDataUpgradeCompleteHandler GetCompleteHandler(global::CompleteHandleRef* a)
    {
        // Reads the 64-bit value in the slot, turns it back into a GCHandle and casts its Target
        // to ClientDataUpgradeCompleteHandler. The cast is checked, so a handle to another type
        // throws InvalidCastException. The handle stays allocated after the call.
        var c = new global::System.IntPtr(*(long*)a); var b = (global::System.Runtime.InteropServices.GCHandle)c; return (global::GuiClr.App.ClientDataUpgradeCompleteHandler)b.Target;
    }
    [global::System.Security.SecurityCritical()]
    [global::System.Diagnostics.DebuggerStepThrough()]
    internal static void FreeCompleteHandle(global::CompleteHandleRef* a)
    {
        // Frees the handle, which lets the delegate be collected once nothing else refers to it,
        // then writes zero into the slot. A zero slot no longer converts to a valid GCHandle, so
        // Get and Free calls on it fail instead of reaching the released handle.
        var c = new global::System.IntPtr(*(long*)a); var b = (global::System.Runtime.InteropServices.GCHandle)c; b.Free(); *(long*)a = global::System.IntPtr.Zero.ToInt64();
    }
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static global::CompleteHandleRef* CopyCompleteHandle(global::CompleteHandleRef* a, global::CompleteHandleRef* r)
    {
        // Resolves the handle stored in r and allocates a new Normal handle to the same target,
        // writing it into a. r itself is left unchanged. Each copy adds one more live handle; for
        // example, one source copied three times needs four Free calls in total, one per slot.
        var c = new global::System.IntPtr(*(long*)r); var b = (global::System.Runtime.InteropServices.GCHandle)c; *(long*)a = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(b.Target)).ToInt64(); return a;
    }
    internal static global::CompleteHandleRef* AllocCompleteHandle(global::CompleteHandleRef* a, global::GuiClr.App.ClientDataUpgradeCompleteHandler t)
    {
        // GCHandle.Alloc without a type argument creates a Normal handle, which keeps the delegate
        // reachable without pinning it. The handle is stored as a 64-bit integer in the slot,
        // which is why every reader here dereferences the slot as long.
        var b = global::System.Runtime.InteropServices.GCHandle.Alloc(t); *(long*)a = ((global::System.IntPtr)b).ToInt64(); return a;
    }
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasNetworkHandler(ref global::GuiClr.App.NetworkConnectionTypeHandler pointee)
    {
        // Uses ReferenceEquals, so any overloaded operator on the delegate type is bypassed.
        // IsNetworkHandlerNull below returns exactly the opposite result for the same input.
        return System.Object.ReferenceEquals(pointee, null) == false;
    }
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNetworkHandlerNull(ref global::GuiClr.App.NetworkConnectionTypeHandler pointee)
    {
        return System.Object.ReferenceEquals(pointee, null);
    }
    internal static void* DisposeNativeHeader(global::CmnSys.ClusterGidNative* a, uint flags)
    {
        // Runs bjxl and deletes 16 bytes when bit 0 of flags is set. DisposeFgx and DisposeFhq
        // reuse bjxl through the ClusterGidNative view but delete 24 bytes, so the size follows
        // the outer type, not the cleanup routine.
        bjxl(a); if ((flags & 1) != 0) { delete(a, 16UL); }; return a;
    }
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.Security.SecurityCritical()]
    internal static void FreeUpgradeResultHandle(global::UpgradeResultHandleRef* a)
    {
        // Same free-then-zero scheme for UpgradeResultHandleRef. Each handle-ref type has its own
        // Alloc, Copy, Get and Free set, and slots of different types are never mixed.
        var c = new global::System.IntPtr(*(long*)a); var b = (global::System.Runtime.InteropServices.GCHandle)c; b.Free(); *(long*)a = global::System.IntPtr.Zero.ToInt64();
    }
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static global::UpgradeResultHandleRef* CopyUpgradeResultHandle(global::UpgradeResultHandleRef* a, global::UpgradeResultHandleRef* r)
    {
        var c = new global::System.IntPtr(*(long*)r); var b = (global::System.Runtime.InteropServices.GCHandle)c; *(long*)a = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(b.Target)).ToInt64(); return a;
    }
    [global::System.Security.SecurityCritical()]
    [global::System.Diagnostics.DebuggerStepThrough()]
    internal static void FreeClientUpgradeHandle(global::ClientUpgradeHandleRef* a)
    {
        var c = new global::System.IntPtr(*(long*)a); var b = (global::System.Runtime.InteropServices.GCHandle)c; b.Free(); *(long*)a = global::System.IntPtr.Zero.ToInt64();
    }
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static global::ClientUpgradeHandleRef* CopyClientUpgradeHandle(global::ClientUpgradeHandleRef* a, global::ClientUpgradeHandleRef* r)
    {
        var c = new global::System.IntPtr(*(long*)r); var b = (global::System.Runtime.InteropServices.GCHandle)c; *(long*)a = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(b.Target)).ToInt64(); return a;
    }
    /// <summary>
    /// 48-byte Dispose for the protobuf InnerMap, with blsw as the cleanup call.
    /// </summary>
    internal static void* DisposeInnerMap(global::google.protobuf.eut.InnerMap* a, uint flags)
    {
        blsw(a); if ((flags & 1) != 0) { delete(a, 48UL); }; return a;
    }
    internal static void* DisposeFbq(global::NativeLayouts.OpaqueBlock24_016* a, uint flags)
    {
        // DisposeFbq and ReleaseFbq both run blsx on the fbj view. Only the Dispose form can
        // delete, with 24 bytes; ReleaseFbq is for blocks whose memory is owned elsewhere.
        blsx((global::NativeLayouts.fbj*)a); if ((flags & 1) != 0) { delete(a, 24UL); }; return a;
    }
    internal static void ReleaseFbq(global::NativeLayouts.OpaqueBlock24_016* a)
    {
        blsx((global::NativeLayouts.fbj*)a);
    }
    /// <summary>
    /// ReleaseFcg and ReleaseFch both hand the block to blrz as an eub, the same routine DisposeEub
    /// uses before its 16-byte delete.
    /// </summary>
    internal static void ReleaseFcg(global::NativeLayouts.Layout16Bytes89* a)
    {
        blrz((global::NativeLayouts.eub*)a);
    }
    internal static void ReleaseFch(global::NativeLayouts.NativeBlock129Size16* a)
    {
        blrz((global::NativeLayouts.eub*)a);
    }
    /// <summary>
    /// Stores a Normal GCHandle for the UpgradeDataUpgradeResultHandler in the slot.
    /// GetUpgradeResultHandler reads the slot back with the matching delegate type.
    /// </summary>
    internal static global::UpgradeResultHandleRef* AllocUpgradeResultHandle(global::UpgradeResultHandleRef* a, global::GuiClr.App.UpgradeDataUpgradeResultHandler t)
    {
        var b = global::System.Runtime.InteropServices.GCHandle.Alloc(t); *(long*)a = ((global::System.IntPtr)b).ToInt64(); return a;
    }
    internal static global::ClientUpgradeHandleRef* AllocClientUpgradeHandle(global::ClientUpgradeHandleRef* a, global::GuiClr.App.ClientDataUpgradeHandler t)
    {
        var b = global::System.Runtime.InteropServices.GCHandle.Alloc(t); *(long*)a = ((global::System.IntPtr)b).ToInt64(); return a;
    }
    /// <summary>
    /// Copies through the fcf view with avig and returns a, in the same shape as the other Assign
    /// methods.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static global::NativeLayouts.fce* AssignFce(global::NativeLayouts.fce* a, global::NativeLayouts.fce* source)
    {
        avig((global::NativeLayouts.fcf*)a, (global::NativeLayouts.fcf*)source); return a;
    }
    internal static void* DisposeFck(global::NativeLayouts.NativeBlock64_05* a, uint flags)
    {
        bltc((global::NativeLayouts.fdp*)a); if ((flags & 1) != 0) { delete(a, 64UL); }; return a;
    }
    /// <summary>
    /// Same cleanup as ResetEtq, followed by a 64-byte delete when bit 0 of flags is set.
    /// </summary>
    internal static void* DisposeEtq(global::NativeLayouts.etq* a, uint flags)
    {
        blru((global::NativeLayouts.ety*)a); if ((flags & 1) != 0) { delete(a, 64UL); }; return a;
    }
    internal static void ReleaseFck(global::NativeLayouts.NativeBlock64_05* a)
    {
        bltc((global::NativeLayouts.fdp*)a);
    }
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static global::NativeLayouts.Layout16Bytes89* AssignFcg(global::NativeLayouts.Layout16Bytes89* a, global::NativeLayouts.Layout16Bytes89* source)
    {
        // Copies the BaseValue part with bkkh before copying the eub part with blsp. This is the
        // same base-then-member order AssignEtv uses with its handle slot.
        bkkh((global::NativeLayouts.BaseValue*)a, (global::NativeLayouts.BaseValue*)source); blsp((global::NativeLayouts.eub*)a, (global::NativeLayouts.eub*)source); return a;
    }
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static global::NativeLayouts.NativeBlock129Size16* AssignFch(global::NativeLayouts.NativeBlock129Size16* a, global::NativeLayouts.NativeBlock129Size16* source)
    {
        blsp((global::NativeLayouts.eub*)a, (global::NativeLayouts.eub*)source); return a;
    }
    internal static void ReleaseRefCountFcl(global::NativeLayouts.fcl* a)
    {
        bjxg((global::NativeLayouts._Ref_count_base*)a);
    }
    internal static void ReleaseRefCountFcj(global::NativeLayouts.fcj* a)
    {
        bjxg((global::NativeLayouts._Ref_count_base*)a);
    }
    /// <summary>
    /// The cleanup call bltf receives the block without a cast, and the delete size is 16 bytes.
    /// </summary>
    internal static void* DisposeExe(global::NativeLayouts.NativeBlockOneHundredEight* a, uint flags)
    {
        bltf(a); if ((flags & 1) != 0) { delete(a, 16UL); }; return a;
    }
    /// <summary>
    /// 24-byte Dispose for ClusterResult_t, with blte as the cleanup call.
    /// </summary>
    internal static void* DisposeClusterResult(global::CmnClient.ClientUpgrade.ClusterResult_t* a, uint flags)
    {
        blte(a); if ((flags & 1) != 0) { delete(a, 24UL); }; return a;
    }
    internal static void* DisposeEub(global::NativeLayouts.eub* a, uint flags)
    {
        blrz(a); if ((flags & 1) != 0) { delete(a, 16UL); }; return a;
    }
    /// <summary>
    /// Returns its argument unchanged. No memory is read or written, and the pointer type stays
    /// OpaqueBlock015.
    /// </summary>
    internal static global::NativeLayouts.OpaqueBlock015* IdentityExp(global::NativeLayouts.OpaqueBlock015* a)
    {
        return a;
    }
    internal static global::NativeLayouts.OpaqueBlock014* IdentityExq(global::NativeLayouts.OpaqueBlock014* a)
    {
        return a;
    }
    internal static global::NativeLayouts.OpaqueBlock016* IdentityFdt(global::NativeLayouts.OpaqueBlock016* a)
    {
        return a;
    }
    /// <summary>
    /// Same copy as AssignEts but through cecc, and without the SpecialName attribute.
    /// </summary>
    internal static global::NativeLayouts.ets* AssignEtsVariant(global::NativeLayouts.ets* a, global::NativeLayouts.ets* source)
    {
        cecc((global::NativeLayouts.Wide80Block01*)a, (global::NativeLayouts.Wide80Block01*)source); return a;
    }
    /// <summary>
    /// Body matches AssignEtv step for step: base copy with bkkh, then a freshly allocated handle
    /// for a.
    /// </summary>
    internal static global::NativeLayouts.Layout8Bytes62* AssignEtvVariant(global::NativeLayouts.Layout8Bytes62* a, global::NativeLayouts.Layout8Bytes62* source)
    {
        bkkh((global::NativeLayouts.BaseValue*)a, (global::NativeLayouts.BaseValue*)source); CopyCompleteHandle((global::CompleteHandleRef*)a, (global::CompleteHandleRef*)source); return a;
    }
    internal static global::NativeLayouts.NativeBlock116Size8* AssignEtwVariant(global::NativeLayouts.NativeBlock116Size8* a, global::NativeLayouts.NativeBlock116Size8* source)
    {
        CopyCompleteHandle((global::CompleteHandleRef*)a, (global::CompleteHandleRef*)source); return a;
    }
    [global::System.Security.SecuritySafeCritical]
    internal static global::GuiClr.App.UpgradeDataUpgradeResultHandler GetUpgradeResultHandler(global::UpgradeResultHandleRef* a)
    {
        // Resolves the UpgradeResultHandleRef slot to its delegate through a checked cast. The
        // handle is not freed.
        var c = new global::System.IntPtr(*(long*)a); var b = (global::System.Runtime.InteropServices.GCHandle)c; return (global::GuiClr.App.UpgradeDataUpgradeResultHandler)b.Target;
    }
    [global::System.Security.SecuritySafeCritical]
    internal static global::GuiClr.App.ClientDataUpgradeHandler GetClientUpgradeHandler(global::ClientUpgradeHandleRef* a)
    {
        var c = new global::System.IntPtr(*(long*)a); var b = (global::System.Runtime.InteropServices.GCHandle)c; return (global::GuiClr.App.ClientDataUpgradeHandler)b.Target;
    }
    /// <summary>
    /// Hands two pointers to the invoker: the upgrade result and a CompleteHandleRef slot. The
    /// slot's handle is neither read nor freed here, so its lifetime stays with whoever owns the
    /// slot.
    /// </summary>
    internal static void BeginUpgradeDataResult(global::GuiClr.App.UpgradeDataUpgradeResultHandler pDelegate, global::System.Windows.Forms.Control pSynchronizationObject, global::CmnClient.ClientUpgrade.ClientUpgradeResult_t* param1, global::CompleteHandleRef* param2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool useSmartQueueing)
    {
        var __eagle_functionPointer = new global::EagleClr.UpgradeDataInvoker(pDelegate, pSynchronizationObject, param1, param2); if (useSmartQueueing) { __eagle_functionPointer.BeginInvokeUseSmartQueueing(); } else { __eagle_functionPointer.BeginInvoke(); }
    }
    /// <summary>
    /// Same start logic as the other Begin methods, with a ClientUpgradeEvent_t pointer as the only
    /// native argument.
    /// </summary>
    internal static void BeginClientUpgradeEvent(global::GuiClr.App.ClientDataUpgradeHandler pDelegate, global::System.Windows.Forms.Control pSynchronizationObject, global::CmnClient.ClientUpgrade.ClientUpgradeEvent_t* param1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool useSmartQueueing)
    {
        var __eagle_functionPointer = new global::EagleClr.ClientUpgradeEventInvoker(pDelegate, pSynchronizationObject, param1); if (useSmartQueueing) { __eagle_functionPointer.BeginInvokeUseSmartQueueing(); } else { __eagle_functionPointer.BeginInvoke(); }
    }
    /// <summary>
    /// Nulls the caller's ClientDataUpgradeHandler reference through the ref parameter.
    /// </summary>
    internal static void ClearClientDataUpgradeHandler(ref global::GuiClr.App.ClientDataUpgradeHandler pointee)
    {
        pointee = null;
    }
    internal static void ClearUpgradeDataUpgradeResultHandler(ref global::GuiClr.App.UpgradeDataUpgradeResultHandler pointee)
    {
        pointee = null;
    }
    /// <summary>
    /// DisposeClientUpgradeEvent (blti) and DisposeClientUpgradeResult (bltj) both delete 24 bytes
    /// when bit 0 of flags is set.
    /// </summary>
    internal static void* DisposeClientUpgradeEvent(global::CmnClient.ClientUpgrade.ClientUpgradeEvent_t* a, uint flags)
    {
        blti(a); if ((flags & 1) != 0) { delete(a, 24UL); }; return a;
    }
    internal static void* DisposeClientUpgradeResult(global::CmnClient.ClientUpgrade.ClientUpgradeResult_t* a, uint flags)
    {
        bltj(a); if ((flags & 1) != 0) { delete(a, 24UL); }; return a;
    }
    /// <summary>
    /// Frees the GCHandle before deleting the 8-byte slot, since the slot holds exactly one long.
    /// Doing it in the other order would read the handle from memory already handed to delete.
    /// </summary>
    internal static void* DisposeCompleteHandle(global::CompleteHandleRef* a, uint flags)
    {
        FreeCompleteHandle(a); if ((flags & 1) != 0) { delete(a, 8UL); }; return a;
    }
    /// <summary>
    /// Fills uga from bjxa. ucw below uses bjxa as well, and ueg uses bjxb.
    /// </summary>
    internal static void InitializeUga()
    {
        uga = bjxa();
    }
    internal static void InitializeUcw()
    {
        ucw = bjxa();
    }
    internal static void InitializeUeg()
    {
        ueg = bjxb();
    }
    /// <summary>
    /// Runs blwa on the ClientSettings_t view and returns the same pointer for use in an
    /// expression. There is no flags argument and nothing is deleted.
    /// </summary>
    internal static global::GuiClr.App.ClientSettingsNativeImpl* FinalizeClientSettings(global::GuiClr.App.ClientSettingsNativeImpl* a)
    {
        blwa((global::CmnClient.ClientSettings_t*)a); return a;
    }
    /// <summary>
    /// Site settings counterpart of FinalizeClientSettings, calling blvz through the SiteSettings_t
    /// view.
    /// </summary>
    internal static global::GuiClr.App.SiteSettingsNativeImpl* FinalizeSiteSettings(global::GuiClr.App.SiteSettingsNativeImpl* a)
    {
        blvz((global::CmnClient.SiteSettings_t*)a); return a;
    }
    internal static void ReleaseEsg(global::NativeLayouts.esg* a)
    {
        bluj((global::NativeLayouts.fgy*)a);
    }
    internal static void ReleaseFgg(global::NativeLayouts.fgg* a)
    {
        bltv((global::NativeLayouts.fgm*)a);
    }
    /// <summary>
    /// Uses blts rather than blwa, the routine FinalizeClientSettings calls, and deletes 224 bytes
    /// when bit 0 of flags is set. ReleaseClientSettings runs the same blts without the delete.
    /// </summary>
    internal static void* DisposeClientSettings(global::GuiClr.App.ClientSettingsNativeImpl* a, uint flags)
    {
        blts((global::CmnClient.ClientSettings_t*)a); if ((flags & 1) != 0) { delete(a, 224UL); }; return a;
    }
    /// <summary>
    /// Site settings counterpart using bltt with a 16-byte delete. ReleaseSiteSettings runs bltt
    /// alone.
    /// </summary>
    internal static void* DisposeSiteSettings(global::GuiClr.App.SiteSettingsNativeImpl* a, uint flags)
    {
        bltt((global::CmnClient.SiteSettings_t*)a); if ((flags & 1) != 0) { delete(a, 16UL); }; return a;
    }
    internal static void ReleaseClientSettings(global::GuiClr.App.ClientSettingsNativeImpl* a)
    {
        blts((global::CmnClient.ClientSettings_t*)a);
    }
    internal static void ReleaseSiteSettings(global::GuiClr.App.SiteSettingsNativeImpl* a)
    {
        bltt((global::CmnClient.SiteSettings_t*)a);
    }
    /// <summary>
    /// Reuses bjxl through the ClusterGidNative view with a 24-byte size. ReleaseFgx and ReleaseFhq
    /// run bjxl alone.
    /// </summary>
    internal static void* DisposeFgx(global::NativeLayouts.fgx* a, uint flags)
    {
        bjxl((global::CmnSys.ClusterGidNative*)a); if ((flags & 1) != 0) { delete(a, 24UL); }; return a;
    }
    internal static void* DisposeFhq(global::NativeLayouts.fhq* a, uint flags)
    {
        bjxl((global::CmnSys.ClusterGidNative*)a); if ((flags & 1) != 0) { delete(a, 24UL); }; return a;
    }
    internal static void ReleaseFgx(global::NativeLayouts.fgx* a)
    {
        bjxl((global::CmnSys.ClusterGidNative*)a);
    }
    internal static void ReleaseFhq(global::NativeLayouts.fhq* a)
    {
        bjxl((global::CmnSys.ClusterGidNative*)a);
    }
    /// <summary>
    /// 64-byte Dispose: blvc on the fjm view for Fjj, and blvd on the fjn view for Fjl in the next
    /// method.
    /// </summary>
    internal static void* DisposeFjj(global::NativeLayouts.NativeBlock64_01* a, uint flags)
    {
        blvc((global::NativeLayouts.fjm*)a); if ((flags & 1) != 0) { delete(a, 64UL); }; return a;
    }
    internal static void* DisposeFjl(global::NativeLayouts.NativeBlock64_02* a, uint flags)
    {
        blvd((global::NativeLayouts.fjn*)a); if ((flags & 1) != 0) { delete(a, 64UL); }; return a;
    }
    internal static void ReleaseFjj(global::NativeLayouts.NativeBlock64_01* a)
    {
        blvc((global::NativeLayouts.fjm*)a);
    }
    internal static void ReleaseFjl(global::NativeLayouts.NativeBlock64_02* a)
    {
        blvd((global::NativeLayouts.fjn*)a);
    }
    internal static void ReleaseRefCountFjk(global::NativeLayouts.fjk* a)
    {
        bjxg((global::NativeLayouts._Ref_count_base*)a);
    }
    internal static void ReleaseRefCountFji(global::NativeLayouts.fji* a)
    {
        bjxg((global::NativeLayouts._Ref_count_base*)a);
    }
    internal static global::NativeLayouts.OpaqueBlock010* IdentityFjq(global::NativeLayouts.OpaqueBlock010* a)
    {
        return a;
    }
    internal static global::NativeLayouts.OpaqueBlock011* IdentityFjr(global::NativeLayouts.OpaqueBlock011* a)
    {
        return a;
    }
    internal static void InitializeUua()
    {
        uua = bjxa();
    }
    internal static void InitializeUql()
    {
        uql = bjxa();
    }
    internal static void InitializeUsi()
    {
        usi = bjxb();
    }
    /// <summary>
    /// Casts the Cloud.RpcClient pointer to CmnClient.RpcClient and passes it to blza. It does not
    /// delete the storage.
    /// </summary>
    internal static void ReleaseRpcClient(global::CmnClient.Cloud.RpcClient* a)
    {
        blza((global::CmnClient.RpcClient*)a);
    }
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.Security.SecurityCritical()]
    internal static void FreeCloudClaimStatusHandle(global::CloudClaimStatusHandleRef* a)
    {
        // Free step for the claim-status slot. The cloud handle kinds (claim status, anonymous
        // claim, unclaim, claim) each repeat the same free-then-zero and allocate-on-copy steps.
        var c = new global::System.IntPtr(*(long*)a); var b = (global::System.Runtime.InteropServices.GCHandle)c; b.Free(); *(long*)a = global::System.IntPtr.Zero.ToInt64();
    }
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static global::CloudClaimStatusHandleRef* CopyCloudClaimStatusHandle(global::CloudClaimStatusHandleRef* a, global::CloudClaimStatusHandleRef* r)
    {
        var c = new global::System.IntPtr(*(long*)r); var b = (global::System.Runtime.InteropServices.GCHandle)c; *(long*)a = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(b.Target)).ToInt64(); return a;
    }
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.Security.SecurityCritical()]
    internal static void FreeCloudAnonymousClaimHandle(global::CloudAnonymousClaimHandleRef* a)
    {
        var c = new global::System.IntPtr(*(long*)a); var b = (global::System.Runtime.InteropServices.GCHandle)c; b.Free(); *(long*)a = global::System.IntPtr.Zero.ToInt64();
    }
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static global::CloudAnonymousClaimHandleRef* CopyCloudAnonymousClaimHandle(global::CloudAnonymousClaimHandleRef* a, global::CloudAnonymousClaimHandleRef* r)
    {
        var c = new global::System.IntPtr(*(long*)r); var b = (global::System.Runtime.InteropServices.GCHandle)c; *(long*)a = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(b.Target)).ToInt64(); return a;
    }
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.Security.SecurityCritical()]
    internal static void FreeCloudUnclaimHandle(global::CloudUnclaimHandleRef* a)
    {
        var c = new global::System.IntPtr(*(long*)a); var b = (global::System.Runtime.InteropServices.GCHandle)c; b.Free(); *(long*)a = global::System.IntPtr.Zero.ToInt64();
    }
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static global::CloudUnclaimHandleRef* CopyCloudUnclaimHandle(global::CloudUnclaimHandleRef* a, global::CloudUnclaimHandleRef* r)
    {
        var c = new global::System.IntPtr(*(long*)r); var b = (global::System.Runtime.InteropServices.GCHandle)c; *(long*)a = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(b.Target)).ToInt64(); return a;
    }
    [global::System.Security.SecurityCritical()]
    [global::System.Diagnostics.DebuggerStepThrough()]
    internal static void FreeCloudClaimHandle(global::CloudClaimHandleRef* a)
    {
        var c = new global::System.IntPtr(*(long*)a); var b = (global::System.Runtime.InteropServices.GCHandle)c; b.Free(); *(long*)a = global::System.IntPtr.Zero.ToInt64();
    }
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static global::CloudClaimHandleRef* CopyCloudClaimHandle(global::CloudClaimHandleRef* a, global::CloudClaimHandleRef* r)
    {
        var c = new global::System.IntPtr(*(long*)r); var b = (global::System.Runtime.InteropServices.GCHandle)c; *(long*)a = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(b.Target)).ToInt64(); return a;
    }
    /// <summary>
    /// The CloudClaimStatusHandleRef slot holds a CloudAnonymousClaimStatusUpdateHandler.
    /// GetCloudClaimStatusHandler casts back to that same type, so the two agree.
    /// </summary>
    internal static global::CloudClaimStatusHandleRef* AllocCloudClaimStatusHandle(global::CloudClaimStatusHandleRef* a, global::GuiClr.App.CloudAnonymousClaimStatusUpdateHandler t)
    {
        var b = global::System.Runtime.InteropServices.GCHandle.Alloc(t); *(long*)a = ((global::System.IntPtr)b).ToInt64(); return a;
    }
    internal static global::CloudAnonymousClaimHandleRef* AllocCloudAnonymousClaimHandle(global::CloudAnonymousClaimHandleRef* a, global::GuiClr.App.CloudAnonymousClaimHandler t)
    {
        var b = global::System.Runtime.InteropServices.GCHandle.Alloc(t); *(long*)a = ((global::System.IntPtr)b).ToInt64(); return a;
    }
    internal static global::CloudUnclaimHandleRef* AllocCloudUnclaimHandle(global::CloudUnclaimHandleRef* a, global::GuiClr.App.CloudUnclaimHandler t)
    {
        var b = global::System.Runtime.InteropServices.GCHandle.Alloc(t); *(long*)a = ((global::System.IntPtr)b).ToInt64(); return a;
    }
    internal static global::CloudClaimHandleRef* AllocCloudClaimHandle(global::CloudClaimHandleRef* a, global::GuiClr.App.CloudClaimHandler t)
    {
        var b = global::System.Runtime.InteropServices.GCHandle.Alloc(t); *(long*)a = ((global::System.IntPtr)b).ToInt64(); return a;
    }
    /// <summary>
    /// 16-byte Dispose with blyh, which takes the block without a cast.
    /// </summary>
    internal static void* DisposeFlu(global::NativeLayouts.OpaqueBlock16_094* a, uint flags)
    {
        blyh(a); if ((flags & 1) != 0) { delete(a, 16UL); }; return a;
    }
    /// <summary>
    /// Fmp, Fmr, Fmt and Fmv each use their own routine (blyi, blyj, blyk, blyl) with a 64-byte
    /// delete. Their Release forms below call the routine without deleting.
    /// </summary>
    internal static void* DisposeFmp(global::NativeLayouts.NativeBlock64_33* a, uint flags)
    {
        blyi((global::NativeLayouts.fmw*)a); if ((flags & 1) != 0) { delete(a, 64UL); }; return a;
    }
    internal static void* DisposeFmr(global::NativeLayouts.NativeBlock64_34* a, uint flags)
    {
        blyj((global::NativeLayouts.fmx*)a); if ((flags & 1) != 0) { delete(a, 64UL); }; return a;
    }
    internal static void* DisposeFmt(global::NativeLayouts.NativeBlock64_36* a, uint flags)
    {
        blyk((global::NativeLayouts.fmy*)a); if ((flags & 1) != 0) { delete(a, 64UL); }; return a;
    }
    internal static void* DisposeFmv(global::NativeLayouts.NativeBlock64_35* a, uint flags)
    {
        blyl((global::NativeLayouts.fmz*)a); if ((flags & 1) != 0) { delete(a, 64UL); }; return a;
    }
    internal static void ReleaseFmp(global::NativeLayouts.NativeBlock64_33* a)
    {
        blyi((global::NativeLayouts.fmw*)a);
    }
    internal static void ReleaseFmr(global::NativeLayouts.NativeBlock64_34* a)
    {
        blyj((global::NativeLayouts.fmx*)a);
    }
    internal static void ReleaseFmt(global::NativeLayouts.NativeBlock64_36* a)
    {
        blyk((global::NativeLayouts.fmy*)a);
    }
    internal static void ReleaseFmv(global::NativeLayouts.NativeBlock64_35* a)
    {
        blyl((global::NativeLayouts.fmz*)a);
    }
    /// <summary>
    /// Each fm...-named ReleaseRefCount method passes its pointer to bjxg as a _Ref_count_base, the
    /// same as the earlier ones.
    /// </summary>
    internal static void ReleaseRefCountFmu(global::NativeLayouts.fmu* a)
    {
        bjxg((global::NativeLayouts._Ref_count_base*)a);
    }
    internal static void ReleaseRefCountFms(global::NativeLayouts.fms* a)
    {
        bjxg((global::NativeLayouts._Ref_count_base*)a);
    }
    internal static void ReleaseRefCountFmq(global::NativeLayouts.fmq* a)
    {
        bjxg((global::NativeLayouts._Ref_count_base*)a);
    }
    internal static void ReleaseRefCountFmo(global::NativeLayouts.fmo* a)
    {
        bjxg((global::NativeLayouts._Ref_count_base*)a);
    }
    /// <summary>
    /// Identity conversions that return their argument unchanged, one per OpaqueBlock type.
    /// </summary>
    internal static global::NativeLayouts.OpaqueBlock043* IdentityFnb(global::NativeLayouts.OpaqueBlock043* a)
    {
        return a;
    }
    internal static global::NativeLayouts.OpaqueBlock044* IdentityFnc(global::NativeLayouts.OpaqueBlock044* a)
    {
        return a;
    }
    internal static global::NativeLayouts.OpaqueBlock046* IdentityFnd(global::NativeLayouts.OpaqueBlock046* a)
    {
        return a;
    }
    internal static global::NativeLayouts.OpaqueBlock045* IdentityFne(global::NativeLayouts.OpaqueBlock045* a)
    {
        return a;
    }
    /// <summary>
    /// The four cloud Get methods each cast Target to the delegate type their Alloc stored. A slot
    /// that was already freed holds zero and fails in the GCHandle conversion.
    /// </summary>
    [global::System.Security.SecuritySafeCritical()]
    internal static global::GuiClr.App.CloudAnonymousClaimStatusUpdateHandler GetCloudClaimStatusHandler(global::CloudClaimStatusHandleRef* a)
    {
        var c = new global::System.IntPtr(*(long*)a); var b = (global::System.Runtime.InteropServices.GCHandle)c; return (global::GuiClr.App.CloudAnonymousClaimStatusUpdateHandler)b.Target;
    }
    [global::System.Security.SecuritySafeCritical()]
    internal static global::GuiClr.App.CloudAnonymousClaimHandler GetCloudAnonymousClaimHandler(global::CloudAnonymousClaimHandleRef* a)
    {
        var c = new global::System.IntPtr(*(long*)a); var b = (global::System.Runtime.InteropServices.GCHandle)c; return (global::GuiClr.App.CloudAnonymousClaimHandler)b.Target;
    }
    [global::System.Security.SecuritySafeCritical()]
    internal static global::GuiClr.App.CloudUnclaimHandler GetCloudUnclaimHandler(global::CloudUnclaimHandleRef* a)
    {
        var c = new global::System.IntPtr(*(long*)a); var b = (global::System.Runtime.InteropServices.GCHandle)c; return (global::GuiClr.App.CloudUnclaimHandler)b.Target;
    }
    [global::System.Security.SecuritySafeCritical()]
    internal static global::GuiClr.App.CloudClaimHandler GetCloudClaimHandler(global::CloudClaimHandleRef* a)
    {
        var c = new global::System.IntPtr(*(long*)a); var b = (global::System.Runtime.InteropServices.GCHandle)c; return (global::GuiClr.App.CloudClaimHandler)b.Target;
    }
    /// <summary>
    /// Starts a CloudClaimStatusInvoker for a status update pointer. useSmartQueueing chooses the
    /// start method exactly as in the other Begin methods.
    /// </summary>
    internal static void BeginCloudClaimStatusUpdate(global::GuiClr.App.CloudAnonymousClaimStatusUpdateHandler pDelegate, global::System.Windows.Forms.Control pSynchronizationObject, global::CmnSys.Rpc.CloudAnonymousClaimStatusUpdate* param1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool useSmartQueueing)
    {
        var __eagle_functionPointer = new global::EagleClr.CloudClaimStatusInvoker(pDelegate, pSynchronizationObject, param1); if (useSmartQueueing) { __eagle_functionPointer.BeginInvokeUseSmartQueueing(); } else { __eagle_functionPointer.BeginInvoke(); }
    }
    /// <summary>
    /// Same start logic, carrying a CloudAnonymousClaimRequest pointer to the invoker.
    /// </summary>
    internal static void BeginCloudAnonymousClaim(global::GuiClr.App.CloudAnonymousClaimHandler pDelegate, global::System.Windows.Forms.Control pSynchronizationObject, global::CmnSys.Rpc.CloudAnonymousClaimRequest* param1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool useSmartQueueing)
    {
        var __eagle_functionPointer = new global::EagleClr.CloudAnonymousClaimInvoker(pDelegate, pSynchronizationObject, param1); if (useSmartQueueing) { __eagle_functionPointer.BeginInvokeUseSmartQueueing(); } else { __eagle_functionPointer.BeginInvoke(); }
    }
    /// <summary>
    /// Last of the Begin methods, passing a CloudUnclaimRequest pointer to a CloudUnclaimInvoker.
    /// </summary>
    internal static void BeginCloudUnclaim(global::GuiClr.App.CloudUnclaimHandler pDelegate, global::System.Windows.Forms.Control pSynchronizationObject, global::CmnSys.Rpc.CloudUnclaimRequest* param1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool useSmartQueueing)
    {
        var __eagle_functionPointer = new global::EagleClr.CloudUnclaimInvoker(pDelegate, pSynchronizationObject, param1); if (useSmartQueueing) { __eagle_functionPointer.BeginInvokeUseSmartQueueing(); } else { __eagle_functionPointer.BeginInvoke(); }
    }
}
