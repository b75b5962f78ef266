partial class Module1 {
    /// <summary>
    /// Passes the same address to jrm, reinterpreted as the boost.optional_detail.rn layout, so jrm
    /// works on the gx object in place. This wrapper frees no memory of its own.
    /// </summary>
    internal static unsafe void ReleaseBoostGx(boost.gx* self) {
        jrm((boost.optional_detail.rn*)self);
    }

    /// <summary>
    /// Assigns the value returned by jwj to the static field cqj. The field holds that value from
    /// the moment this runs.
    /// </summary>
    internal static unsafe void InitCqj() {
        cqj = jwj();
    }

    /// <summary>
    /// Follows the same pattern as InitCqj, filling btp from jwj.
    /// </summary>
    internal static unsafe void InitBtp() {
        btp = jwj();
    }

    /// <summary>
    /// Unlike the two initializers above, this one fills ccu from jwk rather than jwj.
    /// </summary>
    internal static unsafe void InitCcu() {
        ccu = jwk();
    }

    /// <summary>
    /// Reinterprets the interop wrapper as CommonSystem.kd and hands it to jqo. The cast only
    /// reuses the address, so jqo reads the wrapper's memory as a kd from its first byte.
    /// </summary>
    internal static unsafe void ReleaseMapGid(CmnSys.MapGidInterop* self) {
        jqo((CommonSystem.kd*)self);
    }

    /// <summary>
    /// Reinterprets the buffer list wrapper as std.lp and passes it to jse, in the same way that
    /// ReleaseMapGid uses jqo.
    /// </summary>
    internal static unsafe void ReleaseBufferInfoList(Eagle.BufferInfoListInterop* self) {
        jse((std.lp*)self);
    }

    /// <summary>
    /// Reads the 64-bit slot at self as a GCHandle, frees that handle so the object it rooted can
    /// be collected, and then zeroes the slot. Because converting IntPtr.Zero to a GCHandle throws
    /// InvalidOperationException, a second free or a Get on the cleared slot throws instead of
    /// reaching a released handle.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeGcHandleLs(GcHandlePointer* self) {
        // The slot is always read as a long, and on a 32-bit process new IntPtr(long) throws
        // OverflowException if the stored value does not fit.
        global::System.IntPtr _handle = new global::System.IntPtr(*(long*)self);
        global::System.Runtime.InteropServices.GCHandle __native = (global::System.Runtime.InteropServices.GCHandle)_handle;
        __native.Free();
        *(long*)self = 0;
    }

    /// <summary>
    /// Gives self its own handle to the object that source refers to. It reads source's handle,
    /// takes its Target, and allocates a fresh Normal handle for it. Afterwards both slots root the
    /// same object and each must be freed separately, and freeing source leaves self valid. self is
    /// written without being read, so it is expected to hold no live handle.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe GcHandlePointer* CopyGcHandleLs(GcHandlePointer* self, GcHandlePointer* source) {
        {
            global::System.IntPtr _handle = new global::System.IntPtr(*(long*)source);
            global::System.IntPtr __result0;
            global::System.Runtime.InteropServices.GCHandle __native = (global::System.Runtime.InteropServices.GCHandle)_handle;
            // When source's Target is null, Alloc(null) still succeeds, and self receives a handle
            // whose Target is null.
            __result0 = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(__native.Target);
            *(long*)self = __result0.ToInt64();
        }
        // Returns self so the caller gets the destination back, as an assignment yields its left
        // side.
        return self;
    }

    /// <summary>
    /// Does the same as FreeGcHandleLs for a slot typed GcHandleControlPointer: it frees the handle
    /// and then zeroes the slot.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeGcHandleRm(GcHandleControlPointer* self) {
        global::System.IntPtr _handle = new global::System.IntPtr(*(long*)self);
        global::System.Runtime.InteropServices.GCHandle __native = (global::System.Runtime.InteropServices.GCHandle)_handle;
        __native.Free();
        *(long*)self = 0;
    }

    /// <summary>
    /// Does the same as CopyGcHandleLs for control slots, so each copy owns a separate handle to
    /// the same Control and needs its own FreeGcHandleRm.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe GcHandleControlPointer* CopyGcHandleRm(GcHandleControlPointer* self, GcHandleControlPointer* source) {
        {
            global::System.IntPtr _handle = new global::System.IntPtr(*(long*)source);
            global::System.IntPtr __result0;
            global::System.Runtime.InteropServices.GCHandle __native = (global::System.Runtime.InteropServices.GCHandle)_handle;
            __result0 = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(__native.Target);
            *(long*)self = __result0.ToInt64();
        }
        return self;
    }

    /// <summary>
    /// std.ua, std.ue and std.ui are all torn down by jim through the std.ui._Bxty view. std.ub,
    /// std.uf and std.uj go through jiq and the std.uj._Bxty view, so each group of three shares
    /// one teardown call.
    /// </summary>
    internal static unsafe void DestroyStdUa(std.ua* self) {
        jim((std.ui._Bxty*)self);
    }

    /// <summary>
    /// Belongs to the jiq group described at DestroyStdUa.
    /// </summary>
    internal static unsafe void DestroyStdUb(std.ub* self) {
        jiq((std.uj._Bxty*)self);
    }

    /// <summary>
    /// Belongs to the jim group, with the same call as DestroyStdUa.
    /// </summary>
    internal static unsafe void DestroyStdUe(std.ue* self) {
        jim((std.ui._Bxty*)self);
    }

    /// <summary>
    /// Belongs to the jiq group, with the same call as DestroyStdUb.
    /// </summary>
    internal static unsafe void DestroyStdUf(std.uf* self) {
        jiq((std.uj._Bxty*)self);
    }

    /// <summary>
    /// std.ui is the type whose _Bxty view the jim group casts to.
    /// </summary>
    internal static unsafe void DestroyStdUi(std.ui* self) {
        jim((std.ui._Bxty*)self);
    }

    /// <summary>
    /// std.uj is the type whose _Bxty view the jiq group casts to.
    /// </summary>
    internal static unsafe void DestroyStdUj(std.uj* self) {
        jiq((std.uj._Bxty*)self);
    }

    /// <summary>
    /// Runs jpq on the object, then frees its 24-byte block only when bit 0 of flags is set. For
    /// example, flags 1 or 3 run jpq and delete(self, 24), while flags 0 or 2 run jpq only and
    /// leave the storage with its owner. self is returned in both cases; after a free it must not
    /// be dereferenced.
    /// </summary>
    internal static unsafe void* DeleteFnRemover(Eagle.Fn.Detail.FnRemover* self, uint flags) {
        jpq(self);
        // Only the lowest bit is tested, so every other bit in flags has no effect here.
        if ((flags & 1u) != 0)
        {
            delete(self, 24);
        }
        return self;
    }

    /// <summary>
    /// Follows the same shape as DeleteFnRemover, with jvx as cleanup and a 16-byte block freed
    /// when bit 0 is set.
    /// </summary>
    internal static unsafe void* DeleteUuid(Eagle.Uuid* self, uint flags) {
        jvx(self);
        if ((flags & 1u) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    /// <summary>
    /// Cleans up with jrb, the same call that DestroyAlx and DestroyAly make on their std.ps view,
    /// and frees 16 bytes when bit 0 is set.
    /// </summary>
    internal static unsafe void* DeletePs(std.ps* self, uint flags) {
        jrb(self);
        if ((flags & 1u) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    /// <summary>
    /// Frees and zeroes a GcHandleViewRequestPointer slot in the same way as FreeGcHandleLs.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe void FreeGcHandleAjr(GcHandleViewRequestPointer* self) {
        global::System.IntPtr _handle = new global::System.IntPtr(*(long*)self);
        global::System.Runtime.InteropServices.GCHandle __native = (global::System.Runtime.InteropServices.GCHandle)_handle;
        __native.Free();
        *(long*)self = 0;
    }

    /// <summary>
    /// Duplicates the view-request handle in the same way as CopyGcHandleLs; the new slot needs its
    /// own FreeGcHandleAjr.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe GcHandleViewRequestPointer* CopyGcHandleAjr(GcHandleViewRequestPointer* self, GcHandleViewRequestPointer* source) {
        {
            global::System.IntPtr _handle = new global::System.IntPtr(*(long*)source);
            global::System.IntPtr __result0;
            global::System.Runtime.InteropServices.GCHandle __native = (global::System.Runtime.InteropServices.GCHandle)_handle;
            __result0 = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(__native.Target);
            *(long*)self = __result0.ToInt64();
        }
        return self;
    }

    /// <summary>
    /// Frees and zeroes a GcHandleMapLoadPointer slot in the same way as FreeGcHandleLs.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeGcHandleAjs(GcHandleMapLoadPointer* self) {
        global::System.IntPtr _handle = new global::System.IntPtr(*(long*)self);
        global::System.Runtime.InteropServices.GCHandle __native = (global::System.Runtime.InteropServices.GCHandle)_handle;
        __native.Free();
        *(long*)self = 0;
    }

    /// <summary>
    /// Duplicates the map-load handle in the same way as CopyGcHandleLs; the new slot needs its own
    /// FreeGcHandleAjs.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe GcHandleMapLoadPointer* CopyGcHandleAjs(GcHandleMapLoadPointer* self, GcHandleMapLoadPointer* source) {
        {
            global::System.IntPtr _handle = new global::System.IntPtr(*(long*)source);
            global::System.IntPtr __result0;
            global::System.Runtime.InteropServices.GCHandle __native = (global::System.Runtime.InteropServices.GCHandle)_handle;
            __result0 = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(__native.Target);
            *(long*)self = __result0.ToInt64();
        }
        return self;
    }

    /// <summary>
    /// Roots handler with a Normal GCHandle and stores the handle's integer form in self's 64-bit
    /// slot. The delegate then stays alive and reachable from native memory. Each call must be
    /// paired with exactly one FreeGcHandleLs on the same slot, or the delegate is never collected.
    /// </summary>
    internal static unsafe GcHandlePointer* AllocMapChangedHandle(GcHandlePointer* self, global::GuiClr.Maps.MapChangedHandler handler) {
        {
            // A Normal handle keeps the object alive but does not pin it, so native memory keeps
            // the handle value and never the object's address, which may move.
            global::System.IntPtr __gcHandle = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(handler));
            *(long*)self = __gcHandle.ToInt64();
        }
        return self;
    }

    /// <summary>
    /// Roots a Control in the same way and stores it in a GcHandleControlPointer slot; GetControl
    /// reads it back and FreeGcHandleRm releases it.
    /// </summary>
    internal static unsafe GcHandleControlPointer* AllocControlHandle(GcHandleControlPointer* self, global::System.Windows.Forms.Control control) {
        {
            global::System.IntPtr __gcHandle = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(control));
            *(long*)self = __gcHandle.ToInt64();
        }
        return self;
    }

    /// <summary>
    /// Treats ajt as a _Ref_count_base and calls joq on it. The same call serves amf, amg, anq, ano
    /// and awd through awg below.
    /// </summary>
    internal static unsafe void ReleaseRefCountAjt(std.ajt* self) {
        joq((std._Ref_count_base*)self);
    }

    /// <summary>
    /// Cleans up with jpt, then frees a 24-byte block when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteBufferInfoListScoped(Eagle.BufferInfoListScoped* self, uint flags) {
        jpt(self);
        if ((flags & 1u) != 0)
        {
            delete(self, 24);
        }
        return self;
    }

    /// <summary>
    /// alx and aly are both torn down through jrb on their std.ps view, the same call that DeletePs
    /// makes.
    /// </summary>
    internal static unsafe void DestroyAlx(std.alx* self) {
        jrb((std.ps*)self);
    }

    internal static unsafe void DestroyAly(std.aly* self) {
        jrb((std.ps*)self);
    }

    /// <summary>
    /// Roots the view-request callback in a Normal GCHandle. GetViewRequestResultCb reads it and
    /// FreeGcHandleAjr releases it.
    /// </summary>
    internal static unsafe GcHandleViewRequestPointer* AllocViewRequestResultCb(GcHandleViewRequestPointer* self, global::GuiClr.Maps.ViewRequestResultCb callback) {
        {
            global::System.IntPtr __gcHandle = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(callback));
            *(long*)self = __gcHandle.ToInt64();
        }
        return self;
    }

    /// <summary>
    /// Roots the map-load handler in a Normal GCHandle. GetMapLoadHandler reads it and
    /// FreeGcHandleAjs releases it.
    /// </summary>
    internal static unsafe GcHandleMapLoadPointer* AllocMapLoadHandler(GcHandleMapLoadPointer* self, global::GuiClr.Maps.MapLoadHandler handler) {
        {
            global::System.IntPtr __gcHandle = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(handler));
            *(long*)self = __gcHandle.ToInt64();
        }
        return self;
    }

    /// <summary>
    /// Copies source into self by running hnj on both viewed as std.alw, then returns self.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.alv* CopyStdAlv(std.alv* self, std.alv* source) {
        hnj((std.alw*)self, (std.alw*)source);
        return self;
    }

    internal static unsafe void ReleaseRefCountAmf(std.amf* self) {
        joq((std._Ref_count_base*)self);
    }

    /// <summary>
    /// Cleans up with jvo on the std.amr view and frees 64 bytes when bit 0 is set. With flags 0 it
    /// does the same work as DestroyAau, except that it returns self.
    /// </summary>
    internal static unsafe void* DeleteAau(std.aau* self, uint flags) {
        jvo((std.amr*)self);
        if ((flags & 1u) != 0)
        {
            delete(self, 64);
        }
        return self;
    }

    internal static unsafe void DestroyAau(std.aau* self) {
        jvo((std.amr*)self);
    }

    /// <summary>
    /// Copies in two steps on the same pair of addresses: first jor over the std.gh view, then jrc
    /// over the std.ps view. CopyStdAly runs only the second step.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.alx* CopyStdAlx(std.alx* self, std.alx* source) {
        jor((std.gh*)self, (std.gh*)source);
        jrc((std.ps*)self, (std.ps*)source);
        return self;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.aly* CopyStdAly(std.aly* self, std.aly* source) {
        jrc((std.ps*)self, (std.ps*)source);
        return self;
    }

    internal static unsafe void ReleaseRefCountAmg(std.amg* self) {
        joq((std._Ref_count_base*)self);
    }

    /// <summary>
    /// Cleans up with jrk and frees 16 bytes only when flags has bit 0 set.
    /// </summary>
    internal static unsafe void* DeleteQt(std.qt* self, uint flags) {
        jrk(self);
        if ((flags & 1u) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    /// <summary>
    /// Uses jvq on the std.aob view with a 64-byte free. DestroyAnp runs the same cleanup without
    /// freeing.
    /// </summary>
    internal static unsafe void* DeleteAnp(std.anp* self, uint flags) {
        jvq((std.aob*)self);
        if ((flags & 1u) != 0)
        {
            delete(self, 64);
        }
        return self;
    }

    /// <summary>
    /// Uses jvr on the std.aoc view with a 64-byte free. DestroyAnr is the variant that does not
    /// free.
    /// </summary>
    internal static unsafe void* DeleteAnr(std.anr* self, uint flags) {
        jvr((std.aoc*)self);
        if ((flags & 1u) != 0)
        {
            delete(self, 64);
        }
        return self;
    }

    internal static unsafe void DestroyAnp(std.anp* self) {
        jvq((std.aob*)self);
    }

    internal static unsafe void DestroyAnr(std.anr* self) {
        jvr((std.aoc*)self);
    }

    internal static unsafe void ReleaseRefCountAnq(std.anq* self) {
        joq((std._Ref_count_base*)self);
    }

    internal static unsafe void ReleaseRefCountAno(std.ano* self) {
        joq((std._Ref_count_base*)self);
    }

    /// <summary>
    /// Passes the object to jph typed as boost's sp_counted_base. ReleaseSpCountedAou does the same
    /// for aou.
    /// </summary>
    internal static unsafe void ReleaseSpCountedAot(boost.detail.aot* self) {
        jph((boost.detail.sp_counted_base*)self);
    }

    internal static unsafe void ReleaseSpCountedAou(boost.detail.aou* self) {
        jph((boost.detail.sp_counted_base*)self);
    }

    /// <summary>
    /// Returns its argument unchanged, with no conversion or copy.
    /// </summary>
    internal static unsafe std.amz* ReturnAmz(std.amz* self) {
        return self;
    }

    internal static unsafe std.aof* ReturnAof(std.aof* self) {
        return self;
    }

    internal static unsafe std.aog* ReturnAog(std.aog* self) {
        return self;
    }

    /// <summary>
    /// Turns the stored integer back into a GCHandle and returns its Target cast to
    /// MapChangedHandler, leaving the handle allocated. The cast throws InvalidCastException if the
    /// handle roots another type, and yields null for a null target. A zeroed slot makes the
    /// conversion throw InvalidOperationException.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::GuiClr.Maps.MapChangedHandler GetMapChangedHandler(GcHandlePointer* self) {
        global::System.IntPtr _handle = new global::System.IntPtr(*(long*)self);
        global::System.Runtime.InteropServices.GCHandle __target = (global::System.Runtime.InteropServices.GCHandle)_handle;
        return (global::GuiClr.Maps.MapChangedHandler)__target.Target;
    }

    /// <summary>
    /// Reads a Control from its slot with the same steps and the same failure cases as
    /// GetMapChangedHandler.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::System.Windows.Forms.Control GetControl(GcHandleControlPointer* self) {
        global::System.IntPtr _handle = new global::System.IntPtr(*(long*)self);
        global::System.Runtime.InteropServices.GCHandle __target = (global::System.Runtime.InteropServices.GCHandle)_handle;
        return (global::System.Windows.Forms.Control)__target.Target;
    }

    /// <summary>
    /// Bundles the delegate, the control and the raw param1 pointer into an EagleClr.ax and starts
    /// it through one of two entry points chosen by useSmartQueueing. The flag arrives as a single
    /// byte, and any nonzero value means true.
    /// </summary>
    internal static unsafe void BeginInvokeMapChanged(global::GuiClr.Maps.MapChangedHandler pDelegate, global::System.Windows.Forms.Control pSynchronizationObject, std.cx* param1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool useSmartQueueing) {
        global::EagleClr.ax __proxy = new global::EagleClr.ax(pDelegate, pSynchronizationObject, param1);
        // true goes to BeginInvokeUseSmartQueueing and false goes to BeginInvoke; nothing else
        // differs between the two branches.
        if (useSmartQueueing)
        {
            __proxy.BeginInvokeUseSmartQueueing();
        }
        else
        {
            __proxy.BeginInvoke();
        }
    }

    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::GuiClr.Maps.ViewRequestResultCb GetViewRequestResultCb(GcHandleViewRequestPointer* self) {
        global::System.IntPtr _handle = new global::System.IntPtr(*(long*)self);
        global::System.Runtime.InteropServices.GCHandle __target = (global::System.Runtime.InteropServices.GCHandle)_handle;
        return (global::GuiClr.Maps.ViewRequestResultCb)__target.Target;
    }

    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::GuiClr.Maps.MapLoadHandler GetMapLoadHandler(GcHandleMapLoadPointer* self) {
        global::System.IntPtr _handle = new global::System.IntPtr(*(long*)self);
        global::System.Runtime.InteropServices.GCHandle __target = (global::System.Runtime.InteropServices.GCHandle)_handle;
        return (global::GuiClr.Maps.MapLoadHandler)__target.Target;
    }

    /// <summary>
    /// Same dispatch as BeginInvokeMapChanged, but the ay receives two native pointers: an int* and
    /// a std.cw*.
    /// </summary>
    internal static unsafe void BeginInvokeViewRequestResult(global::GuiClr.Maps.ViewRequestResultCb pDelegate, global::System.Windows.Forms.Control pSynchronizationObject, int* param1, std.cw* param2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool useSmartQueueing) {
        global::EagleClr.ay __proxy = new global::EagleClr.ay(pDelegate, pSynchronizationObject, param1, param2);
        if (useSmartQueueing)
        {
            __proxy.BeginInvokeUseSmartQueueing();
        }
        else
        {
            __proxy.BeginInvoke();
        }
    }

    /// <summary>
    /// Same dispatch again, with the NativeMapCollection pointer handed to an az.
    /// </summary>
    internal static unsafe void BeginInvokeMapLoad(global::GuiClr.Maps.MapLoadHandler pDelegate, global::System.Windows.Forms.Control pSynchronizationObject, std.NativeMapCollection* param1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool useSmartQueueing) {
        global::EagleClr.az __proxy = new global::EagleClr.az(pDelegate, pSynchronizationObject, param1);
        if (useSmartQueueing)
        {
            __proxy.BeginInvokeUseSmartQueueing();
        }
        else
        {
            __proxy.BeginInvoke();
        }
    }

    /// <summary>
    /// Sets the caller's variable to null through the ref. No GC handle is freed, so a handle
    /// allocated for the same delegate still roots it until its Free call runs.
    /// </summary>
    internal static void ClearMapChangedHandler(ref global::GuiClr.Maps.MapChangedHandler pointee) {
        pointee = null;
    }

    /// <summary>
    /// Cleans up a std.cx with jvt, the type that BeginInvokeMapChanged receives, and frees 16
    /// bytes when bit 0 is set.
    /// </summary>
    internal static unsafe void* DeleteCx(std.cx* self, uint flags) {
        jvt(self);
        if ((flags & 1u) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    /// <summary>
    /// Nulls the caller's MapLoadHandler variable; any GC handle for it stays allocated.
    /// </summary>
    internal static void ClearMapLoadHandler(ref global::GuiClr.Maps.MapLoadHandler pointee) {
        pointee = null;
    }

    /// <summary>
    /// Nulls the caller's ViewRequestResultCb variable; any GC handle for it stays allocated.
    /// </summary>
    internal static void ClearViewRequestResultCb(ref global::GuiClr.Maps.ViewRequestResultCb pointee) {
        pointee = null;
    }

    /// <summary>
    /// Cleans up a NativeMapCollection with jry and frees its 16 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteCv(std.NativeMapCollection* self, uint flags) {
        jry(self);
        if ((flags & 1u) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    /// <summary>
    /// Cleans up a std.cw, the second pointer in BeginInvokeViewRequestResult, with jri and frees
    /// 16 bytes when bit 0 is set.
    /// </summary>
    internal static unsafe void* DeleteCw(std.cw* self, uint flags) {
        jri(self);
        if ((flags & 1u) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    /// <summary>
    /// Returns exactly what jye reports for pointee with a second argument of 0, marshalled as one
    /// byte.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAvqSet(std.avq* pointee) {
        return jye(pointee, 0);
    }

    /// <summary>
    /// Returns what jyf reports for pointee with 0, in the same form as IsAvqSet.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAvrSet(std.avr* pointee) {
        return jyf(pointee, 0);
    }

    /// <summary>
    /// Returns what jyg reports for pointee with 0.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsCySet(std.cy* pointee) {
        return jyg(pointee, 0);
    }

    /// <summary>
    /// Negates jyd, a different function from the jyg that IsCySet uses, so nothing here ties the
    /// two results to each other.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsCyNotSet(std.cy* pointee) {
        return (!jyd(pointee));
    }

    internal static unsafe void ReleaseRefCountAwd(std.awd* self) {
        joq((std._Ref_count_base*)self);
    }

    internal static unsafe void ReleaseRefCountAwe(std.awe* self) {
        joq((std._Ref_count_base*)self);
    }

    internal static unsafe void ReleaseRefCountAwf(std.awf* self) {
        joq((std._Ref_count_base*)self);
    }

    internal static unsafe void ReleaseRefCountAwg(std.awg* self) {
        joq((std._Ref_count_base*)self);
    }

    /// <summary>
    /// Runs jzc on the CommonSystem.kj view. DeleteDeviceGid runs the same call and can also free
    /// the block.
    /// </summary>
    internal static unsafe void ReleaseDeviceGid(CmnSys.DeviceGidInterop* self) {
        jzc((CommonSystem.kj*)self);
    }

    /// <summary>
    /// Cleans up with jzd and frees 16 bytes when flags has bit 0 set.
    /// </summary>
    internal static unsafe void* DeleteAwo(std.awo* self, uint flags) {
        jzd(self);
        if ((flags & 1u) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    /// <summary>
    /// Returns jzq's result for pointee with 0.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAwoSet(std.awo* pointee) {
        return jzq(pointee, 0);
    }

    /// <summary>
    /// Negates jzp, not jzq, so it is not derived from IsAwoSet.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAwoNotSet(std.awo* pointee) {
        return (!jzp(pointee));
    }

    /// <summary>
    /// Assigns the value returned by jwj to euv.
    /// </summary>
    internal static unsafe void InitEuv() {
        euv = jwj();
    }

    /// <summary>
    /// Assigns the value returned by jwj to etw.
    /// </summary>
    internal static unsafe void InitEtw() {
        etw = jwj();
    }

    /// <summary>
    /// Assigns the value returned by jwk to eug.
    /// </summary>
    internal static unsafe void InitEug() {
        eug = jwk();
    }

    /// <summary>
    /// Passes the access-control wrapper to kai as a CommonSystem.lg.
    /// </summary>
    internal static unsafe void ReleaseAccessControlGid(CmnSys.AccessControlGidInterop* self) {
        kai((CommonSystem.lg*)self);
    }

    /// <summary>
    /// Cleans up NativeDoorData with kaj and frees 16 bytes when bit 0 is set.
    /// </summary>
    internal static unsafe void* DeleteAwz(std.NativeDoorData* self, uint flags) {
        kaj(self);
        if ((flags & 1u) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    /// <summary>
    /// Negates kap for pointee.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAwzNotSet(std.NativeDoorData* pointee) {
        return (!kap(pointee));
    }

    /// <summary>
    /// Returns kar's result for pointee with 0.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAwzSet(std.NativeDoorData* pointee) {
        return kar(pointee, 0);
    }

    /// <summary>
    /// Cleans up NativeMapData with kav and frees 16 bytes when flags has bit 0 set.
    /// </summary>
    internal static unsafe void* DeleteAyj(std.NativeMapData* self, uint flags) {
        kav(self);
        if ((flags & 1u) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    /// <summary>
    /// Returns kbe's result for pointee with 0.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAyjSet(std.NativeMapData* pointee) {
        return kbe(pointee, 0);
    }

    /// <summary>
    /// Its body is identical to IsAyjSet's, calling kbe with the same arguments.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAyjSetSecondary(std.NativeMapData* pointee) {
        return kbe(pointee, 0);
    }

    /// <summary>
    /// Negates kbd, a different function from kbe.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAyjNotSet(std.NativeMapData* pointee) {
        return (!kbd(pointee));
    }

    /// <summary>
    /// Runs jzc as ReleaseDeviceGid does, then frees 16 bytes when bit 0 is set.
    /// </summary>
    internal static unsafe void* DeleteDeviceGid(CommonSystem.kj* self, uint flags) {
        jzc(self);
        if ((flags & 1u) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    /// <summary>
    /// Assigns the value returned by jwj to fth.
    /// </summary>
    internal static unsafe void InitFth() {
        fth = jwj();
    }

    /// <summary>
    /// Assigns the value returned by jwj to fsh.
    /// </summary>
    internal static unsafe void InitFsh() {
        fsh = jwj();
    }

    /// <summary>
    /// Assigns the value returned by jwk to fss.
    /// </summary>
    internal static unsafe void InitFss() {
        fss = jwk();
    }

    /// <summary>
    /// Passes the saved-view wrapper to kbi as a CommonSystem.kc.
    /// </summary>
    internal static unsafe void ReleaseSavedViewGid(CmnSys.SavedViewGidInterop* self) {
        kbi((CommonSystem.kc*)self);
    }

    /// <summary>
    /// Cleans up NativeObjectData with kbj and frees 16 bytes when bit 0 is set.
    /// </summary>
    internal static unsafe void* DeleteAzo(std.NativeObjectData* self, uint flags) {
        kbj(self);
        if ((flags & 1u) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    /// <summary>
    /// Negates kbo for pointee.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAzoNotSet(std.NativeObjectData* pointee) {
        return (!kbo(pointee));
    }

    /// <summary>
    /// Returns kbp's result for pointee with 0.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAzoSet(std.NativeObjectData* pointee) {
        return kbp(pointee, 0);
    }

    /// <summary>
    /// Assigns the value returned by jwj to fzq.
    /// </summary>
    internal static unsafe void InitFzq() {
        fzq = jwj();
    }

    /// <summary>
    /// Assigns the value returned by jwj to fxc.
    /// </summary>
    internal static unsafe void InitFxc() {
        fxc = jwj();
    }

    /// <summary>
    /// Assigns the value returned by jwk to fyh.
    /// </summary>
    internal static unsafe void InitFyh() {
        fyh = jwk();
    }

    /// <summary>
    /// Stores Layout.ScaleX(80) in fyq. The field keeps that result until this runs again, so later
    /// changes in what ScaleX returns do not reach it.
    /// </summary>
    internal static void InitFyqScaledX80() {
        fyq = global::GuiClr.Layout.ScaleX(80);
    }

    /// <summary>
    /// Stores Layout.ScaleY(22) in gaa, computed only at the moment this runs.
    /// </summary>
    internal static void InitGaaScaledY22() {
        gaa = global::GuiClr.Layout.ScaleY(22);
    }

    /// <summary>
    /// Stores Layout.ScaleY(40) in fxu, computed only at the moment this runs.
    /// </summary>
    internal static void InitFxuScaledY40() {
        fxu = global::GuiClr.Layout.ScaleY(40);
    }

    /// <summary>
    /// Stores Layout.ScaleX(2) in fxs, computed only at the moment this runs.
    /// </summary>
    internal static void InitFxsScaledX2() {
        fxs = global::GuiClr.Layout.ScaleX(2);
    }

    /// <summary>
    /// Stores Layout.ScaleY(42) in fym, computed only at the moment this runs.
    /// </summary>
    internal static void InitFymScaledY42() {
        fym = global::GuiClr.Layout.ScaleY(42);
    }

}
