/*
 * Moves native memory blocks and managed objects across the boundary for the GUI layer. Destroy*
 * methods run a per-type cleanup call on a native buffer. When bit 0 of flags is set, they also
 * free the buffer with @delete using its byte size. Release* methods run only the cleanup, on a
 * pointer reinterpreted as a base layout. GCHandle slot helpers keep a managed delegate or Control
 * in a native 64-bit slot: Alloc* fills the slot, Get* reads the object back, Copy* gives the
 * target its own new handle to the same object, and Free* releases the handle and zeroes the slot,
 * so each Alloc or Copy needs one matching Free. StartInvoke* and Wrap* build proxy objects that
 * route callbacks, and Init* fill static fields from bjxa or bjxb.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Calls bkqy on the buffer, then frees its 16 bytes only if bit 0 of flags is set. With flags
    /// 0 the memory stays allocated; with flags 1 it is released. The same pointer is returned
    /// either way, so after a freeing call the result must not be dereferenced.
    /// </summary>
    internal static unsafe void* DestroyAqgBuffer(global::NativeLayouts.NativeCallbackList* buffer, uint flags)
    {
        // Cleanup runs before the free, because @delete would otherwise release memory bkqy still
        // reads.
        bkqy(buffer);
        // Only bit 0 is tested: flags 3 frees the buffer, flags 2 does not.
        if ((flags & 1U) != 0U) {
            @delete(buffer, 16UL);
        }
        return buffer;
    }
    
    internal static unsafe void* DestroyUuidBuffer(global::Eagle.Uuid* buffer, uint flags)
    {
        bkjo(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 16UL);
        }
        return buffer;
    }
    
    /// <summary>
    /// Runs bkqz on a RecordVapor buffer and releases 16 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyBoeBuffer(global::NativeLayouts.RecordVapor* buffer, uint flags)
    {
        bkqz(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 16UL);
        }
        return buffer;
    }
    
    /// <summary>
    /// Reads the first 8 bytes of the slot as a GCHandle's IntPtr, frees that handle and writes 0
    /// back. The slot must hold a value produced by AllocViewClosedHandle or CopyBpkGcHandle. Once
    /// freed, the handle no longer keeps its delegate reachable.
    /// </summary>
    [global::System.Security.SecurityCritical()]
    [global::System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void FreeBpkGcHandle(global::bpk* handle)
    {
        // Reading through long* fixes the slot width at 64 bits, whatever the bpk layout declares.
        global::System.IntPtr ptr = new global::System.IntPtr(*(long*)handle);
        global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)ptr;
        // After Free the old IntPtr is stale, so the slot is zeroed next and no longer refers to
        // the released handle.
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    
    /// <summary>
    /// Gives target a new GCHandle to the same object as source instead of copying the raw handle
    /// value, so freeing one slot does not invalidate the other. Example: source holds handle H1 to
    /// delegate D; after the call target holds H2 to D, and both FreeBpkGcHandle(source) and
    /// FreeBpkGcHandle(target) are needed.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe global::bpk* CopyBpkGcHandle(global::bpk* target, global::bpk* source)
    {
        global::System.IntPtr sourcePtr = new global::System.IntPtr(*(long*)source);
        global::System.IntPtr copyPtr;
        // The source handle is only read for its Target; it stays allocated and owned by the
        // source slot.
        global::System.Runtime.InteropServices.GCHandle sourceHandle = (global::System.Runtime.InteropServices.GCHandle)sourcePtr;
        // Alloc with no type argument makes a normal handle, which keeps the object reachable
        // until it is freed.
        copyPtr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)target = (long)copyPtr.ToPointer();
        return target;
    }
    
    /// <summary>
    /// Same release as FreeBpkGcHandle, for bpl slots, which AllocViewChangedHandle and
    /// CopyBplGcHandle fill.
    /// </summary>
    [global::System.Security.SecurityCritical()]
    [global::System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void FreeBplGcHandle(global::bpl* handle)
    {
        global::System.IntPtr ptr = new global::System.IntPtr(*(long*)handle);
        global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    
    /// <summary>
    /// Duplicates a bpl slot by allocating a fresh handle to the source's target object, as
    /// CopyBpkGcHandle does.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe global::bpl* CopyBplGcHandle(global::bpl* target, global::bpl* source)
    {
        global::System.IntPtr sourcePtr = new global::System.IntPtr(*(long*)source);
        global::System.IntPtr copyPtr;
        global::System.Runtime.InteropServices.GCHandle sourceHandle = (global::System.Runtime.InteropServices.GCHandle)sourcePtr;
        copyPtr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)target = (long)copyPtr.ToPointer();
        return target;
    }
    
    /// <summary>
    /// Releases the GCHandle in a DeviceCmdNativeHandler slot, filled by AllocErrorHandle or
    /// CopyBpmGcHandle, and zeroes the slot.
    /// </summary>
    [global::System.Security.SecurityCritical()]
    [global::System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void FreeBpmGcHandle(global::DeviceCmdNativeHandler* handle)
    {
        global::System.IntPtr ptr = new global::System.IntPtr(*(long*)handle);
        global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    
    /// <summary>
    /// Gives the target DeviceCmdNativeHandler slot its own handle to the object behind source;
    /// each slot is then freed separately.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe global::DeviceCmdNativeHandler* CopyBpmGcHandle(global::DeviceCmdNativeHandler* target, global::DeviceCmdNativeHandler* source)
    {
        global::System.IntPtr sourcePtr = new global::System.IntPtr(*(long*)source);
        global::System.IntPtr copyPtr;
        global::System.Runtime.InteropServices.GCHandle sourceHandle = (global::System.Runtime.InteropServices.GCHandle)sourcePtr;
        copyPtr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)target = (long)copyPtr.ToPointer();
        return target;
    }
    
    /// <summary>
    /// Releases a bqd slot's handle and zeroes the slot. AllocControlHandle fills this slot type
    /// with a Control.
    /// </summary>
    [global::System.Security.SecurityCritical()]
    [global::System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void FreeBqdGcHandle(global::bqd* handle)
    {
        global::System.IntPtr ptr = new global::System.IntPtr(*(long*)handle);
        global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    
    /// <summary>
    /// Copies a bqd slot by allocating a second handle to the same Control.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe global::bqd* CopyBqdGcHandle(global::bqd* target, global::bqd* source)
    {
        global::System.IntPtr sourcePtr = new global::System.IntPtr(*(long*)source);
        global::System.IntPtr copyPtr;
        global::System.Runtime.InteropServices.GCHandle sourceHandle = (global::System.Runtime.InteropServices.GCHandle)sourcePtr;
        copyPtr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)target = (long)copyPtr.ToPointer();
        return target;
    }
    
    /// <summary>
    /// Reinterprets the NativeBlock16Item078 as NativeBlock16Item019 and passes it to bkra. The
    /// cast relies on the two layouts sharing their leading fields, and no memory is freed here.
    /// </summary>
    internal static unsafe void ReleaseBjiBase(global::NativeLayouts.NativeBlock16Item078* block)
    {
        bkra((global::NativeLayouts.NativeBlock16Item019*)block);
    }
    
    /// <summary>
    /// Runs bkrg on ViewOpenParams and, when bit 0 of flags is set, frees the 112-byte block.
    /// </summary>
    internal static unsafe void* DestroyViewOpenParams(global::CmnSys.Directory.ViewOpenParams* buffer, uint flags)
    {
        bkrg(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 112UL);
        }
        return buffer;
    }
    
    /// <summary>
    /// Stores a new normal GCHandle to the ViewClosedHandler in the bpk slot, keeping the delegate
    /// alive while native code holds the slot. GetViewClosedHandler reads it back and
    /// FreeBpkGcHandle ends its life.
    /// </summary>
    internal static unsafe global::bpk* AllocViewClosedHandle(global::bpk* target, global::GuiClr.LprWatchlistMgmt.ViewClosedHandler value)
    {
        // The handle's IntPtr is written as a 64-bit integer into the first 8 bytes of target, the
        // same width the Get and Free methods read.
        global::System.IntPtr ptr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(value);
        *(long*)target = (long)ptr.ToPointer();
        return target;
    }
    
    /// <summary>
    /// Same as AllocViewClosedHandle, for a ViewChangedHandler in a bpl slot read by
    /// GetViewChangedHandler.
    /// </summary>
    internal static unsafe global::bpl* AllocViewChangedHandle(global::bpl* target, global::GuiClr.LprWatchlistMgmt.ViewChangedHandler value)
    {
        global::System.IntPtr ptr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(value);
        *(long*)target = (long)ptr.ToPointer();
        return target;
    }
    
    /// <summary>
    /// Stores an ErrorHandler in a DeviceCmdNativeHandler slot; GetErrorHandler and FreeBpmGcHandle
    /// work on the same slot.
    /// </summary>
    internal static unsafe global::DeviceCmdNativeHandler* AllocErrorHandle(global::DeviceCmdNativeHandler* target, global::GuiClr.ErrorHandler value)
    {
        global::System.IntPtr ptr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(value);
        *(long*)target = (long)ptr.ToPointer();
        return target;
    }
    
    /// <summary>
    /// Passes the Layout24Record01 block to bjxg viewed as _Ref_count_base. Every Release*RefCount
    /// method here makes this same bjxg call, so each block must begin with that base layout.
    /// </summary>
    internal static unsafe void ReleaseBrtRefCount(global::NativeLayouts.Layout24Record01* block)
    {
        bjxg((global::NativeLayouts._Ref_count_base*)block);
    }
    
    /// <summary>
    /// Stores a Control in a bqd slot so GetControl can recover it later; FreeBqdGcHandle must run
    /// once to release it.
    /// </summary>
    internal static unsafe global::bqd* AllocControlHandle(global::bqd* target, global::System.Windows.Forms.Control value)
    {
        global::System.IntPtr ptr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(value);
        *(long*)target = (long)ptr.ToPointer();
        return target;
    }
    
    internal static unsafe void* DestroyAztBuffer(global::NativeLayouts.azt* buffer, uint flags)
    {
        bknb(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 16UL);
        }
        return buffer;
    }
    
    internal static unsafe void* DestroyAwrBuffer(global::NativeLayouts.OpaqueBlock16_101* buffer, uint flags)
    {
        bkrx(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 16UL);
        }
        return buffer;
    }
    
    /// <summary>
    /// Views the 64-byte block as bti for bkry, then frees 64 bytes if bit 0 of flags is set.
    /// ReleaseBsxBase makes the same bkry call without freeing.
    /// </summary>
    internal static unsafe void* DestroyBsxBuffer(global::NativeLayouts.NativeBlock64_82* buffer, uint flags)
    {
        bkry((global::NativeLayouts.bti*)buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 64UL);
        }
        return buffer;
    }
    
    /// <summary>
    /// As DestroyBsxBuffer, but the block is viewed as btj and cleaned by bkrz.
    /// </summary>
    internal static unsafe void* DestroyBszBuffer(global::NativeLayouts.NativeBlock64_81* buffer, uint flags)
    {
        bkrz((global::NativeLayouts.btj*)buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 64UL);
        }
        return buffer;
    }
    
    /// <summary>
    /// As DestroyBsxBuffer, but the block is viewed as btk and cleaned by bksa.
    /// </summary>
    internal static unsafe void* DestroyBtbBuffer(global::NativeLayouts.NativeBlock64_55* buffer, uint flags)
    {
        bksa((global::NativeLayouts.btk*)buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 64UL);
        }
        return buffer;
    }
    
    /// <summary>
    /// Cleanup-only counterpart of DestroyBsxBuffer: bkry runs and the 64 bytes stay allocated for
    /// their owner to release.
    /// </summary>
    internal static unsafe void ReleaseBsxBase(global::NativeLayouts.NativeBlock64_82* block)
    {
        bkry((global::NativeLayouts.bti*)block);
    }
    
    /// <summary>
    /// Cleanup-only counterpart of DestroyBszBuffer through bkrz.
    /// </summary>
    internal static unsafe void ReleaseBszBase(global::NativeLayouts.NativeBlock64_81* block)
    {
        bkrz((global::NativeLayouts.btj*)block);
    }
    
    /// <summary>
    /// Cleanup-only counterpart of DestroyBtbBuffer through bksa.
    /// </summary>
    internal static unsafe void ReleaseBtbBase(global::NativeLayouts.NativeBlock64_55* block)
    {
        bksa((global::NativeLayouts.btk*)block);
    }
    
    /// <summary>
    /// Same bjxg call as ReleaseBrtRefCount, on a bta block.
    /// </summary>
    internal static unsafe void ReleaseBtaRefCount(global::NativeLayouts.bta* block)
    {
        bjxg((global::NativeLayouts._Ref_count_base*)block);
    }
    
    /// <summary>
    /// Same bjxg call, on a bsy block viewed as _Ref_count_base.
    /// </summary>
    internal static unsafe void ReleaseBsyRefCount(global::NativeLayouts.bsy* block)
    {
        bjxg((global::NativeLayouts._Ref_count_base*)block);
    }
    
    /// <summary>
    /// Same bjxg call, on a bsw block viewed as _Ref_count_base.
    /// </summary>
    internal static unsafe void ReleaseBswRefCount(global::NativeLayouts.bsw* block)
    {
        bjxg((global::NativeLayouts._Ref_count_base*)block);
    }
    
    internal static unsafe void* DestroyDirectoryPath(global::CmnSys.Directory.Path* buffer, uint flags)
    {
        bklk(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 24UL);
        }
        return buffer;
    }
    
    /// <summary>
    /// Views the btx block as sp_counted_base and hands it to bkkk; ReleaseBtyCounted does the same
    /// for bty.
    /// </summary>
    internal static unsafe void ReleaseBtxCounted(global::boost.detail.btx* block)
    {
        bkkk((global::boost.detail.sp_counted_base*)block);
    }
    
    internal static unsafe void ReleaseBtyCounted(global::boost.detail.bty* block)
    {
        bkkk((global::boost.detail.sp_counted_base*)block);
    }
    
    /// <summary>
    /// Returns the pointer unchanged; no cleanup happens and no memory is touched.
    /// </summary>
    internal static unsafe global::NativeLayouts.OpaqueBlock092* IdentityBtn(global::NativeLayouts.OpaqueBlock092* block)
    {
        return block;
    }
    
    /// <summary>
    /// Returns the pointer unchanged, as IdentityBtn does.
    /// </summary>
    internal static unsafe global::NativeLayouts.OpaqueBlock091* IdentityBto(global::NativeLayouts.OpaqueBlock091* block)
    {
        return block;
    }
    
    /// <summary>
    /// Returns the pointer unchanged, as IdentityBtn does.
    /// </summary>
    internal static unsafe global::NativeLayouts.OpaqueBlock070* IdentityBtp(global::NativeLayouts.OpaqueBlock070* block)
    {
        return block;
    }
    
    /// <summary>
    /// Turns the 64-bit value in a bpk slot back into a GCHandle and casts its Target to
    /// ViewClosedHandler. The slot must still hold a live handle from AllocViewClosedHandle or
    /// CopyBpkGcHandle. If the handle refers to another type, the cast throws InvalidCastException.
    /// </summary>
    [global::System.Security.SecuritySafeCritical()]
    internal static unsafe global::GuiClr.LprWatchlistMgmt.ViewClosedHandler GetViewClosedHandler(global::bpk* handle)
    {
        global::System.IntPtr ptr = new global::System.IntPtr(*(long*)handle);
        global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)ptr;
        // Reading Target leaves the handle allocated; the slot keeps ownership.
        return ((global::GuiClr.LprWatchlistMgmt.ViewClosedHandler)(gcHandle.Target));
    }
    
    /// <summary>
    /// Reads a bpl slot back as a ViewChangedHandler, under the same rules as GetViewClosedHandler.
    /// </summary>
    [global::System.Security.SecuritySafeCritical()]
    internal static unsafe global::GuiClr.LprWatchlistMgmt.ViewChangedHandler GetViewChangedHandler(global::bpl* handle)
    {
        global::System.IntPtr ptr = new global::System.IntPtr(*(long*)handle);
        global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)ptr;
        return ((global::GuiClr.LprWatchlistMgmt.ViewChangedHandler)(gcHandle.Target));
    }
    
    /// <summary>
    /// Reads a DeviceCmdNativeHandler slot back as the ErrorHandler stored by AllocErrorHandle.
    /// </summary>
    [global::System.Security.SecuritySafeCritical()]
    internal static unsafe global::GuiClr.ErrorHandler GetErrorHandler(global::DeviceCmdNativeHandler* handle)
    {
        global::System.IntPtr ptr = new global::System.IntPtr(*(long*)handle);
        global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)ptr;
        return ((global::GuiClr.ErrorHandler)(gcHandle.Target));
    }
    
    /// <summary>
    /// Reads a bqd slot back as the Control stored by AllocControlHandle.
    /// </summary>
    [global::System.Security.SecuritySafeCritical()]
    internal static unsafe global::System.Windows.Forms.Control GetControl(global::bqd* handle)
    {
        global::System.IntPtr ptr = new global::System.IntPtr(*(long*)handle);
        global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)ptr;
        return ((global::System.Windows.Forms.Control)(gcHandle.Target));
    }
    
    /// <summary>
    /// Wraps the delegate, the Control and the native argument in an aqa proxy and starts it.
    /// useSmartQueueing is marshalled as one byte and only chooses BeginInvokeUseSmartQueueing over
    /// BeginInvoke. The proxy gets the same arguments in both cases.
    /// </summary>
    internal static unsafe void StartInvokeViewClosed(global::GuiClr.LprWatchlistMgmt.ViewClosedHandler pDelegate, global::System.Windows.Forms.Control pSynchronizationObject, global::NativeLayouts.OpaqueBlock16_104* param1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool useSmartQueueing)
    {
        global::EagleClr.aqa proxy = new global::EagleClr.aqa(pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing) {
            proxy.BeginInvokeUseSmartQueueing();
        }
        else {
            proxy.BeginInvoke();
        }
    }
    
    /// <summary>
    /// Same as StartInvokeViewClosed, with an aqb proxy and an OpaqueBlock16_103 argument.
    /// </summary>
    internal static unsafe void StartInvokeViewChanged(global::GuiClr.LprWatchlistMgmt.ViewChangedHandler pDelegate, global::System.Windows.Forms.Control pSynchronizationObject, global::NativeLayouts.OpaqueBlock16_103* param1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool useSmartQueueing)
    {
        global::EagleClr.aqb proxy = new global::EagleClr.aqb(pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing) {
            proxy.BeginInvokeUseSmartQueueing();
        }
        else {
            proxy.BeginInvoke();
        }
    }
    
    /// <summary>
    /// Same pattern with an aqc proxy; param1 is handed over as a raw int pointer.
    /// </summary>
    internal static unsafe void StartInvokeError(global::GuiClr.ErrorHandler pDelegate, global::System.Windows.Forms.Control pSynchronizationObject, int* param1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool useSmartQueueing)
    {
        global::EagleClr.aqc proxy = new global::EagleClr.aqc(pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing) {
            proxy.BeginInvokeUseSmartQueueing();
        }
        else {
            proxy.BeginInvoke();
        }
    }
    
    /// <summary>
    /// Sets the caller's variable to null through the ref parameter. A GCHandle slot holding the
    /// same delegate still keeps it alive until that slot is freed.
    /// </summary>
    internal static void ClearErrorHandler(ref global::GuiClr.ErrorHandler pointee)
    {
        pointee = null;
    }
    
    /// <summary>
    /// Nulls a ViewChangedHandler variable through ref, as ClearErrorHandler does.
    /// </summary>
    internal static void ClearViewChangedHandler(ref global::GuiClr.LprWatchlistMgmt.ViewChangedHandler pointee)
    {
        pointee = null;
    }
    
    /// <summary>
    /// Nulls a ViewClosedHandler variable through ref, as ClearErrorHandler does.
    /// </summary>
    internal static void ClearViewClosedHandler(ref global::GuiClr.LprWatchlistMgmt.ViewClosedHandler pointee)
    {
        pointee = null;
    }
    
    internal static unsafe void* DestroyAsnBuffer(global::NativeLayouts.OpaqueBlock16_103* buffer, uint flags)
    {
        bkse(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 16UL);
        }
        return buffer;
    }
    
    /// <summary>
    /// bksd cleanup on OpaqueBlock16_104, the type StartInvokeViewClosed takes, freeing 16 bytes
    /// when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyAsoBuffer(global::NativeLayouts.OpaqueBlock16_104* buffer, uint flags)
    {
        bksd(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 16UL);
        }
        return buffer;
    }
    
    /// <summary>
    /// Assigns the static piw from bjxa. InitPhk also uses bjxa, while InitPid uses bjxb.
    /// </summary>
    internal static unsafe void InitPiw()
    {
        piw = bjxa();
    }
    
    internal static unsafe void InitPhk()
    {
        phk = bjxa();
    }
    
    internal static unsafe void InitPid()
    {
        pid = bjxb();
    }
    
    /// <summary>
    /// Views the bxs value as Bits and passes it to bkat. DestroyBxsBuffer makes the same call
    /// before its optional 24-byte free.
    /// </summary>
    internal static unsafe void ReleaseBxsBits(global::Eagle.bxs* bits)
    {
        bkat((global::Eagle.Bits*)bits);
    }
    
    /// <summary>
    /// Views bxu as bxz and passes it to bktz without freeing memory.
    /// </summary>
    internal static unsafe void ReleaseBxuBase(global::NativeLayouts.bxu* block)
    {
        bktz((global::NativeLayouts.bxz*)block);
    }
    
    /// <summary>
    /// Views bxv as bxx and passes it to bktt without freeing memory.
    /// </summary>
    internal static unsafe void ReleaseBxvBase(global::NativeLayouts.bxv* block)
    {
        bktt((global::NativeLayouts.bxx*)block);
    }
    
    /// <summary>
    /// Copy-assigns through bkau on the Bits views of both pointers and returns target so calls can
    /// chain.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe global::Eagle.bxs* CopyAssignBits(global::Eagle.bxs* target, global::Eagle.bxs* source)
    {
        bkau((global::Eagle.Bits*)target, (global::Eagle.Bits*)source);
        return target;
    }
    
    /// <summary>
    /// Move-assigns through bkcj rather than the bkau used for copy assignment.
    /// </summary>
    internal static unsafe global::Eagle.bxs* MoveAssignBits(global::Eagle.bxs* target, global::Eagle.bxs* source)
    {
        bkcj((global::Eagle.Bits*)target, (global::Eagle.Bits*)source);
        return target;
    }
    
    /// <summary>
    /// Copy construction through cegb, the same call CopyConstructBzg makes.
    /// </summary>
    internal static unsafe global::Eagle.bxs* CopyConstructBits(global::Eagle.bxs* target, global::Eagle.bxs* source)
    {
        cegb((global::Eagle.Bits*)target, (global::Eagle.Bits*)source);
        return target;
    }
    
    internal static unsafe void* DestroyBxsBuffer(global::Eagle.bxs* buffer, uint flags)
    {
        bkat((global::Eagle.Bits*)buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 24UL);
        }
        return buffer;
    }
    
    /// <summary>
    /// Move construction through cefz, shared with MoveConstructBzg.
    /// </summary>
    internal static unsafe global::Eagle.bxs* MoveConstructBits(global::Eagle.bxs* target, global::Eagle.bxs* source)
    {
        cefz((global::Eagle.Bits*)target, (global::Eagle.Bits*)source);
        return target;
    }
    
    internal static unsafe void* DestroyUwBuffer(global::CmnSys.uw* buffer, uint flags)
    {
        bjyx(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 16UL);
        }
        return buffer;
    }
    
    internal static unsafe void* DestroyUrBuffer(global::CmnSys.ur* buffer, uint flags)
    {
        bjyn(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 16UL);
        }
        return buffer;
    }
    
    /// <summary>
    /// bkvj cleanup on a Users.Group, then a free of the whole 440-byte record when bit 0 of flags
    /// is set. For example, flags 1 frees all 440 bytes and flags 0 frees none.
    /// </summary>
    internal static unsafe void* DestroyGroupBuffer(global::CmnSys.Users.Group* buffer, uint flags)
    {
        bkvj(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 440UL);
        }
        return buffer;
    }
    
    /// <summary>
    /// Same bjxg call, on a Layout24Record20 viewed as _Ref_count_base.
    /// </summary>
    internal static unsafe void ReleaseByvRefCount(global::NativeLayouts.Layout24Record20* block)
    {
        bjxg((global::NativeLayouts._Ref_count_base*)block);
    }
    
    /// <summary>
    /// ppb and pnf take bjxa and pob takes bjxb, matching the split in InitPiw, InitPhk and
    /// InitPid.
    /// </summary>
    internal static unsafe void InitPpb()
    {
        ppb = bjxa();
    }
    
    internal static unsafe void InitPnf()
    {
        pnf = bjxa();
    }
    
    internal static unsafe void InitPob()
    {
        pob = bjxb();
    }
    
    /// <summary>
    /// bzg, like bxs, is reduced to Bits for bkat, so this matches ReleaseBxsBits.
    /// </summary>
    internal static unsafe void ReleaseBzgBits(global::Eagle.bzg* bits)
    {
        bkat((global::Eagle.Bits*)bits);
    }
    
    /// <summary>
    /// Views the boost bzq block as optional_detail.bzr and passes it to bkwz.
    /// </summary>
    internal static unsafe void ReleaseBzqOptional(global::boost.bzq* block)
    {
        bkwz((global::boost.optional_detail.bzr*)block);
    }
    
    /// <summary>
    /// Copy-assigns a bzg through bkau on the Bits views, as CopyAssignBits does for bxs.
    /// </summary>
    internal static unsafe global::Eagle.bzg* CopyAssignBzg(global::Eagle.bzg* target, global::Eagle.bzg* source)
    {
        bkau((global::Eagle.Bits*)target, (global::Eagle.Bits*)source);
        return target;
    }
    
    /// <summary>
    /// Copy-constructs a bzg through cegb on the Bits views.
    /// </summary>
    internal static unsafe global::Eagle.bzg* CopyConstructBzg(global::Eagle.bzg* target, global::Eagle.bzg* source)
    {
        cegb((global::Eagle.Bits*)target, (global::Eagle.Bits*)source);
        return target;
    }
    
    internal static unsafe void* DestroyBzgBuffer(global::Eagle.bzg* buffer, uint flags)
    {
        bkat((global::Eagle.Bits*)buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 24UL);
        }
        return buffer;
    }
    
    /// <summary>
    /// Uses bkau, the same call as CopyAssignBzg, whereas MoveAssignBits uses bkcj.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe global::Eagle.bzg* MoveAssignBzg(global::Eagle.bzg* target, global::Eagle.bzg* source)
    {
        bkau((global::Eagle.Bits*)target, (global::Eagle.Bits*)source);
        return target;
    }
    
    /// <summary>
    /// Move-constructs a bzg through cefz on the Bits views.
    /// </summary>
    internal static unsafe global::Eagle.bzg* MoveConstructBzg(global::Eagle.bzg* target, global::Eagle.bzg* source)
    {
        cefz((global::Eagle.Bits*)target, (global::Eagle.Bits*)source);
        return target;
    }
    
    internal static unsafe void* DestroyEqBuffer(global::NativeLayouts.LockInfo* buffer, uint flags)
    {
        bhfv(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 32UL);
        }
        return buffer;
    }
    
    /// <summary>
    /// Same bjxg call, on a Layout24Record21 block.
    /// </summary>
    internal static unsafe void ReleaseBzwRefCount(global::NativeLayouts.Layout24Record21* block)
    {
        bjxg((global::NativeLayouts._Ref_count_base*)block);
    }
    
    /// <summary>
    /// pzt and pvj take bjxa and pxm takes bjxb, the same split as the other Init triples.
    /// </summary>
    internal static unsafe void InitPzt()
    {
        pzt = bjxa();
    }
    
    internal static unsafe void InitPvj()
    {
        pvj = bjxa();
    }
    
    internal static unsafe void InitPxm()
    {
        pxm = bjxb();
    }
    
    /// <summary>
    /// Views AccessInfoInterop as NativeBlockNinetyEight for blcl. DestroyAafBuffer makes the same
    /// call and can also free 16 bytes.
    /// </summary>
    internal static unsafe void ReleaseAccessInfoInterop(global::CmnSys.Users.AccessInfoInterop* block)
    {
        blcl((global::NativeLayouts.NativeBlockNinetyEight*)block);
    }
    
    /// <summary>
    /// Reads the DirectoryPrivateVal entry of the server's capability indexer and returns it as a
    /// one-byte bool. A null serverInfo throws NullReferenceException before any lookup.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasDirectoryPrivateCap(global::GuiClr.App.IServerInfo serverInfo)
    {
        return serverInfo.Caps[global::GuiClr.App.ServerCap.DirectoryPrivateVal];
    }
    
    /// <summary>
    /// Both Gid releases view their block as Gid and call bkwj, as DestroyAlarmClientInfo does.
    /// </summary>
    internal static unsafe void ReleaseCdxGid(global::NativeLayouts.Layout16Bytes42* block)
    {
        bkwj((global::CmnSys.Gid*)block);
    }
    
    /// <summary>
    /// Same bkwj call on a NativeBlock98Size16 viewed as Gid.
    /// </summary>
    internal static unsafe void ReleaseCdyGid(global::NativeLayouts.NativeBlock98Size16* block)
    {
        bkwj((global::CmnSys.Gid*)block);
    }
    
    /// <summary>
    /// Builds a cca around dlg with a null second argument and returns the operation together with
    /// its WrappedDelegate. The caller registers the wrapped delegate in place of dlg and keeps
    /// Item1 as the IAsyncOperation view of the same object.
    /// </summary>
    internal static global::System.Tuple<global::EagleClr.IAsyncOperation, global::GuiClr.UserMgmt.ViewChangedHandler> WrapViewChangedAsync(global::GuiClr.UserMgmt.ViewChangedHandler dlg)
    {
        global::EagleClr.cca operation = new global::EagleClr.cca(dlg, null);
        return new global::System.Tuple<global::EagleClr.IAsyncOperation, global::GuiClr.UserMgmt.ViewChangedHandler>(operation, operation.WrappedDelegate);
    }
    
    /// <summary>
    /// Same pairing as WrapViewChangedAsync, using ccb for an AccessUpdateHandler.
    /// </summary>
    internal static global::System.Tuple<global::EagleClr.IAsyncOperation, global::GuiClr.UserMgmt.AccessUpdateHandler> WrapAccessUpdateAsync(global::GuiClr.UserMgmt.AccessUpdateHandler dlg)
    {
        global::EagleClr.ccb operation = new global::EagleClr.ccb(dlg, null);
        return new global::System.Tuple<global::EagleClr.IAsyncOperation, global::GuiClr.UserMgmt.AccessUpdateHandler>(operation, operation.WrappedDelegate);
    }
    
    /// <summary>
    /// Adapts a ViewRequestWithHandlerResultCb plus an extra ErrorHandler into a
    /// ViewRequestResultCb through ccc. Only the wrapped delegate is returned, not the ccc
    /// instance.
    /// </summary>
    internal static global::GuiClr.UserMgmt.ViewRequestResultCb WrapViewRequestResult(global::GuiClr.UserMgmt.ViewRequestWithHandlerResultCb dlg, global::EagleClr.ErrorHandler addedArg)
    {
        return new global::EagleClr.ccc(dlg, addedArg).WrappedDelegate;
    }
    
    /// <summary>
    /// Adapts a SyncParentRspErrHandler plus an ErrorHandler into a SyncParentRspHandler through
    /// ccd, returning only the wrapped delegate.
    /// </summary>
    internal static global::GuiClr.UserMgmt.SyncParentRspHandler WrapSyncParentResponse(global::GuiClr.UserMgmt.SyncParentRspErrHandler dlg, global::EagleClr.ErrorHandler addedArg)
    {
        return new global::EagleClr.ccd(dlg, addedArg).WrappedDelegate;
    }
    
    /// <summary>
    /// True when the referenced handler is set; IsNullGroupPrivilegesHandler returns the opposite
    /// for the same variable.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasGroupPrivilegesHandler(ref global::GuiClr.UserMgmt.GroupPrivilegesChangedHandler pointee)
    {
        return pointee != null;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNullGroupPrivilegesHandler(ref global::GuiClr.UserMgmt.GroupPrivilegesChangedHandler pointee)
    {
        return (pointee == null);
    }
    
    /// <summary>
    /// True when the GroupChangedHandler variable is non-null; the complement of
    /// IsNullGroupHandler.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasGroupHandler(ref global::GuiClr.UserMgmt.GroupChangedHandler pointee)
    {
        return pointee != null;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNullGroupHandler(ref global::GuiClr.UserMgmt.GroupChangedHandler pointee)
    {
        return (pointee == null);
    }
    
    /// <summary>
    /// True when the UserChangedHandler variable is non-null; the complement of IsNullUserHandler.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasUserHandler(ref global::GuiClr.UserMgmt.UserChangedHandler pointee)
    {
        return pointee != null;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNullUserHandler(ref global::GuiClr.UserMgmt.UserChangedHandler pointee)
    {
        return (pointee == null);
    }
    
    internal static unsafe void* DestroyUlBuffer(global::CmnSys.ClientContext* buffer, uint flags)
    {
        bjyd(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 16UL);
        }
        return buffer;
    }
    
    /// <summary>
    /// Assigns the BaseValue part through bkkh first and then the Gid part through bkwh, both on
    /// the same two pointers. CopyAssignCdy runs only the Gid step.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe global::NativeLayouts.Layout16Bytes42* CopyAssignCdx(global::NativeLayouts.Layout16Bytes42* target, global::NativeLayouts.Layout16Bytes42* source)
    {
        bkkh((global::NativeLayouts.BaseValue*)target, (global::NativeLayouts.BaseValue*)source);
        bkwh((global::CmnSys.Gid*)target, (global::CmnSys.Gid*)source);
        return target;
    }
    
    /// <summary>
    /// Assigns only through the Gid view with bkwh and returns target.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe global::NativeLayouts.NativeBlock98Size16* CopyAssignCdy(global::NativeLayouts.NativeBlock98Size16* target, global::NativeLayouts.NativeBlock98Size16* source)
    {
        bkwh((global::CmnSys.Gid*)target, (global::CmnSys.Gid*)source);
        return target;
    }
    
    /// <summary>
    /// Releases the handle in a dhn slot, filled by AllocSyncParentHandle or CopyDhnGcHandle, and
    /// zeroes the slot.
    /// </summary>
    [global::System.Security.SecurityCritical()]
    [global::System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void FreeDhnGcHandle(global::dhn* handle)
    {
        global::System.IntPtr ptr = new global::System.IntPtr(*(long*)handle);
        global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    
    /// <summary>
    /// Gives the target dhn slot its own new handle to the source's SyncParentRspHandler, so each
    /// slot is freed on its own.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe global::dhn* CopyDhnGcHandle(global::dhn* target, global::dhn* source)
    {
        global::System.IntPtr sourcePtr = new global::System.IntPtr(*(long*)source);
        global::System.IntPtr copyPtr;
        global::System.Runtime.InteropServices.GCHandle sourceHandle = (global::System.Runtime.InteropServices.GCHandle)sourcePtr;
        copyPtr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)target = (long)copyPtr.ToPointer();
        return target;
    }
    
    /// <summary>
    /// Releases a dhr slot's handle, filled by AllocViewRequestResultHandle or CopyDhrGcHandle, and
    /// zeroes it.
    /// </summary>
    [global::System.Security.SecurityCritical()]
    [global::System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void FreeDhrGcHandle(global::dhr* handle)
    {
        global::System.IntPtr ptr = new global::System.IntPtr(*(long*)handle);
        global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    
    /// <summary>
    /// Duplicates a dhr slot with a second handle to the same ViewRequestResultCb.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe global::dhr* CopyDhrGcHandle(global::dhr* target, global::dhr* source)
    {
        global::System.IntPtr sourcePtr = new global::System.IntPtr(*(long*)source);
        global::System.IntPtr copyPtr;
        global::System.Runtime.InteropServices.GCHandle sourceHandle = (global::System.Runtime.InteropServices.GCHandle)sourcePtr;
        copyPtr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)target = (long)copyPtr.ToPointer();
        return target;
    }
    
    /// <summary>
    /// Releases a dhu slot's handle, filled by AllocAccessUpdateHandle or CopyDhuGcHandle, and
    /// zeroes it.
    /// </summary>
    [global::System.Security.SecurityCritical()]
    [global::System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void FreeDhuGcHandle(global::dhu* handle)
    {
        global::System.IntPtr ptr = new global::System.IntPtr(*(long*)handle);
        global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    
    /// <summary>
    /// Duplicates a dhu slot with a second handle to the same object.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe global::dhu* CopyDhuGcHandle(global::dhu* target, global::dhu* source)
    {
        global::System.IntPtr sourcePtr = new global::System.IntPtr(*(long*)source);
        global::System.IntPtr copyPtr;
        global::System.Runtime.InteropServices.GCHandle sourceHandle = (global::System.Runtime.InteropServices.GCHandle)sourcePtr;
        copyPtr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)target = (long)copyPtr.ToPointer();
        return target;
    }
    
    /// <summary>
    /// Releases a dhv slot's handle, filled by AllocUserViewClosedHandle or CopyDhvGcHandle, and
    /// zeroes it.
    /// </summary>
    [global::System.Security.SecurityCritical()]
    [global::System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void FreeDhvGcHandle(global::dhv* handle)
    {
        global::System.IntPtr ptr = new global::System.IntPtr(*(long*)handle);
        global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    
    /// <summary>
    /// Duplicates a dhv slot with a second handle to the same object.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe global::dhv* CopyDhvGcHandle(global::dhv* target, global::dhv* source)
    {
        global::System.IntPtr sourcePtr = new global::System.IntPtr(*(long*)source);
        global::System.IntPtr copyPtr;
        global::System.Runtime.InteropServices.GCHandle sourceHandle = (global::System.Runtime.InteropServices.GCHandle)sourcePtr;
        copyPtr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)target = (long)copyPtr.ToPointer();
        return target;
    }
    
    /// <summary>
    /// Releases a dhw slot's handle, filled by AllocUserViewChangedHandle or CopyDhwGcHandle, and
    /// zeroes it.
    /// </summary>
    [global::System.Security.SecurityCritical()]
    [global::System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void FreeDhwGcHandle(global::dhw* handle)
    {
        global::System.IntPtr ptr = new global::System.IntPtr(*(long*)handle);
        global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    
    /// <summary>
    /// Duplicates a dhw slot with a second handle to the same object.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe global::dhw* CopyDhwGcHandle(global::dhw* target, global::dhw* source)
    {
        global::System.IntPtr sourcePtr = new global::System.IntPtr(*(long*)source);
        global::System.IntPtr copyPtr;
        global::System.Runtime.InteropServices.GCHandle sourceHandle = (global::System.Runtime.InteropServices.GCHandle)sourcePtr;
        copyPtr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)target = (long)copyPtr.ToPointer();
        return target;
    }
    
    internal static unsafe void* DestroyPermissionsBuffer(global::CmnSys.Users.Permissions* buffer, uint flags)
    {
        blfd(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 40UL);
        }
        return buffer;
    }
    
    internal static unsafe void* DestroyAccessInfoBuffer(global::CmnSys.Users.AccessInfo* buffer, uint flags)
    {
        blfe(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 96UL);
        }
        return buffer;
    }
    
    internal static unsafe void* DestroyAccessViewBuffer(global::CmnSys.Users.AccessView* buffer, uint flags)
    {
        blgq(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 280UL);
        }
        return buffer;
    }
    
    internal static unsafe void* DestroyUserViewBuffer(global::CmnSys.Users.View* buffer, uint flags)
    {
        blgu(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 288UL);
        }
        return buffer;
    }
    
    /// <summary>
    /// Same bjxg call, on a dht block.
    /// </summary>
    internal static unsafe void ReleaseDhtRefCount(global::NativeLayouts.dht* block)
    {
        bjxg((global::NativeLayouts._Ref_count_base*)block);
    }
    
    /// <summary>
    /// Same bjxg call, on a dhs block.
    /// </summary>
    internal static unsafe void ReleaseDhsRefCount(global::NativeLayouts.dhs* block)
    {
        bjxg((global::NativeLayouts._Ref_count_base*)block);
    }
    
    internal static unsafe void* DestroyViewRequestParams(global::CmnSys.Directory.ViewRequestParams* buffer, uint flags)
    {
        blfk(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 80UL);
        }
        return buffer;
    }
    
    /// <summary>
    /// Same bjxg call, on a dhq block.
    /// </summary>
    internal static unsafe void ReleaseDhqRefCount(global::NativeLayouts.dhq* block)
    {
        bjxg((global::NativeLayouts._Ref_count_base*)block);
    }
    
    /// <summary>
    /// Same bjxg call, on a dhp block.
    /// </summary>
    internal static unsafe void ReleaseDhpRefCount(global::NativeLayouts.dhp* block)
    {
        bjxg((global::NativeLayouts._Ref_count_base*)block);
    }
    
    /// <summary>
    /// Same bjxg call, on a dho block.
    /// </summary>
    internal static unsafe void ReleaseDhoRefCount(global::NativeLayouts.dho* block)
    {
        bjxg((global::NativeLayouts._Ref_count_base*)block);
    }
    
    /// <summary>
    /// Stores a SyncParentRspHandler, such as one built by WrapSyncParentResponse, in a dhn slot
    /// under a new normal handle.
    /// </summary>
    internal static unsafe global::dhn* AllocSyncParentHandle(global::dhn* target, global::GuiClr.UserMgmt.SyncParentRspHandler value)
    {
        global::System.IntPtr ptr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(value);
        *(long*)target = (long)ptr.ToPointer();
        return target;
    }
    
    /// <summary>
    /// Stores a ViewRequestResultCb, the type WrapViewRequestResult returns, in a dhr slot.
    /// </summary>
    internal static unsafe global::dhr* AllocViewRequestResultHandle(global::dhr* target, global::GuiClr.UserMgmt.ViewRequestResultCb value)
    {
        global::System.IntPtr ptr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(value);
        *(long*)target = (long)ptr.ToPointer();
        return target;
    }
    
    /// <summary>
    /// Stores an AccessUpdateHandler, the type WrapAccessUpdateAsync pairs with its operation, in a
    /// dhu slot.
    /// </summary>
    internal static unsafe global::dhu* AllocAccessUpdateHandle(global::dhu* target, global::GuiClr.UserMgmt.AccessUpdateHandler value)
    {
        global::System.IntPtr ptr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(value);
        *(long*)target = (long)ptr.ToPointer();
        return target;
    }
    
    /// <summary>
    /// Stores a UserMgmt.ViewClosedHandler in a dhv slot; FreeDhvGcHandle releases it.
    /// </summary>
    internal static unsafe global::dhv* AllocUserViewClosedHandle(global::dhv* target, global::GuiClr.UserMgmt.ViewClosedHandler value)
    {
        global::System.IntPtr ptr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(value);
        *(long*)target = (long)ptr.ToPointer();
        return target;
    }
    
    /// <summary>
    /// Stores a UserMgmt.ViewChangedHandler in a dhw slot; FreeDhwGcHandle releases it.
    /// </summary>
    internal static unsafe global::dhw* AllocUserViewChangedHandle(global::dhw* target, global::GuiClr.UserMgmt.ViewChangedHandler value)
    {
        global::System.IntPtr ptr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(value);
        *(long*)target = (long)ptr.ToPointer();
        return target;
    }
    
    /// <summary>
    /// Same bjxg call, on a Layout24Record02 block.
    /// </summary>
    internal static unsafe void ReleaseDjtRefCount(global::NativeLayouts.Layout24Record02* block)
    {
        bjxg((global::NativeLayouts._Ref_count_base*)block);
    }
    
    internal static unsafe void* DestroyUnreachableNode(global::CmnSys.Nodes.UnreachableNode_t* buffer, uint flags)
    {
        blfl(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 56UL);
        }
        return buffer;
    }
    
    internal static unsafe void* DestroyReachableNode(global::CmnSys.Nodes.ReachableNode_t* buffer, uint flags)
    {
        blfm(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 64UL);
        }
        return buffer;
    }
    
    /// <summary>
    /// Only the Gid view is cleaned, by bkwj, before the optional 24-byte free.
    /// </summary>
    internal static unsafe void* DestroyAlarmClientInfo(global::CmnSys.Alarms.AlarmClientInfo_t* buffer, uint flags)
    {
        bkwj((global::CmnSys.Gid*)buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 24UL);
        }
        return buffer;
    }
    
    internal static unsafe void* DestroyAvuBuffer(global::Net.avu* buffer, uint flags)
    {
        blal(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 96UL);
        }
        return buffer;
    }
    
    internal static unsafe void* DestroyAuoBuffer(global::Net.auo* buffer, uint flags)
    {
        blaj(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 80UL);
        }
        return buffer;
    }
    
    internal static unsafe void* DestroyAafBuffer(global::NativeLayouts.NativeBlockNinetyEight* buffer, uint flags)
    {
        blcl(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 16UL);
        }
        return buffer;
    }
    
    internal static unsafe void* DestroyBxtBuffer(global::NativeLayouts.NativeBlockOneHundredTwo* buffer, uint flags)
    {
        bkue(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 16UL);
        }
        return buffer;
    }
    
    internal static unsafe void* DestroyBzhBuffer(global::NativeLayouts.NativeBlockOneHundredSix* buffer, uint flags)
    {
        bkxt(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 16UL);
        }
        return buffer;
    }
    
    internal static unsafe void* DestroyBhsBuffer(global::NativeLayouts.NativeBlockOneHundredThree* buffer, uint flags)
    {
        bldf(buffer);
        if ((flags & 1U) != 0U) {
            @delete(buffer, 16UL);
        }
        return buffer;
    }
}
