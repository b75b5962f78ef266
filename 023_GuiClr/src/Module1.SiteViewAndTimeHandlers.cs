/*
 * Static helpers in the Module1 partial class that connect native memory layouts with managed
 * delegates for site-view and time callbacks. Native blocks are passed as raw pointers and
 * reinterpreted as shared layouts. They are then copied, cleaned up or freed through small helper
 * routines, and bit 0 of a flags argument decides whether the block itself is deleted after
 * cleanup. Managed delegates are reachable from native memory through a GCHandle value stored in
 * the first eight bytes of a small handle struct: Create fills that slot, Get reads the delegate
 * back, Copy allocates a second handle to the same delegate, and Release frees the handle and
 * zeroes the slot. BeginInvoke helpers wrap a delegate, a Windows Forms control and native
 * argument pointers in a proxy object and start the call through one of two queueing methods.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Applies other to self in two stages on the same pointer pair: first bkkh under the BaseValue
    /// layout, then boez under the PartA layout. The base stage runs before the part stage.
    /// Returning self lets callers chain the result the way an assignment operator returns its left
    /// operand.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.Layout16Bytes105* AssignCompositeA(NativeLayouts.Layout16Bytes105* self, NativeLayouts.Layout16Bytes105* other)
    {
        bkkh((NativeLayouts.BaseValue*)self, (NativeLayouts.BaseValue*)other);
        boez((NativeLayouts.PartA*)self, (NativeLayouts.PartA*)other);
        return self;
    }

    /// <summary>
    /// Same two-stage shape as AssignCompositeA, with the same bkkh base step. Only the second
    /// stage differs: boew under the PartB layout.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.Layout16Bytes93* AssignCompositeB(NativeLayouts.Layout16Bytes93* self, NativeLayouts.Layout16Bytes93* other)
    {
        bkkh((NativeLayouts.BaseValue*)self, (NativeLayouts.BaseValue*)other);
        boew((NativeLayouts.PartB*)self, (NativeLayouts.PartB*)other);
        return self;
    }

    /// <summary>
    /// Only the PartA stage via boez, with no bkkh base step. This is the sole difference from
    /// AssignCompositeA.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.Blob16Long13* AssignDerivedPartA(NativeLayouts.Blob16Long13* self, NativeLayouts.Blob16Long13* other)
    {
        boez((NativeLayouts.PartA*)self, (NativeLayouts.PartA*)other);
        return self;
    }

    /// <summary>
    /// Only the PartB stage via boew, without the base step that AssignCompositeB runs first.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.Blob16Long01* AssignDerivedPartB(NativeLayouts.Blob16Long01* self, NativeLayouts.Blob16Long01* other)
    {
        boew((NativeLayouts.PartB*)self, (NativeLayouts.PartB*)other);
        return self;
    }

    /// <summary>
    /// Runs bofe on the block viewed as ValueHolderABase, then deletes the 64-byte block only when
    /// bit 0 of flags is set. With that bit clear, only the cleanup happens and the memory stays
    /// allocated. The pointer is returned in both cases, so after a freeing call the returned value
    /// must not be dereferenced.
    /// </summary>
    internal static unsafe void* DestroyValueHolderA(NativeLayouts.NativeBlock64_20* self, uint flags)
    {
        bofe((NativeLayouts.ValueHolderABase*)self);
        // Only bit 0 matters: flags 1 or 3 give a nonzero AND and free the block, while flags 0 or
        // 2 give zero and keep it.
        if ((flags & 0x00000001) != 0)
        {
            delete(self, 64);
        }
        return self;
    }

    /// <summary>
    /// Same destroy pattern as DestroyValueHolderA, using bofd on the ValueHolderBBase view and a
    /// 64-byte delete when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyValueHolderB(NativeLayouts.NativeBlock64_85* self, uint flags)
    {
        bofd((NativeLayouts.ValueHolderBBase*)self);
        if ((flags & 0x00000001) != 0)
        {
            delete(self, 64);
        }
        return self;
    }

    /// <summary>
    /// Cleanup without freeing. It has the same effect as DestroyValueHolderA with flags 0.
    /// </summary>
    internal static unsafe void FinalizeValueHolderA(NativeLayouts.NativeBlock64_20* self)
    {
        bofe((NativeLayouts.ValueHolderABase*)self);
    }

    /// <summary>
    /// Cleanup-only counterpart of DestroyValueHolderB: bofd runs and the memory is left as is.
    /// </summary>
    internal static unsafe void FinalizeValueHolderB(NativeLayouts.NativeBlock64_85* self)
    {
        bofd((NativeLayouts.ValueHolderBBase*)self);
    }

    /// <summary>
    /// Reinterprets the block as _Ref_count_base and passes it to bjxg. Every ReleaseRefCounted
    /// helper in this file makes this same call, so each relies on that base layout starting at
    /// offset zero of its own type.
    /// </summary>
    internal static unsafe void ReleaseRefCountedA(NativeLayouts.RefCountedA* self)
    {
        bjxg((NativeLayouts._Ref_count_base*)self);
    }

    internal static unsafe void ReleaseRefCountedB(NativeLayouts.RefCountedB* self)
    {
        bjxg((NativeLayouts._Ref_count_base*)self);
    }

    /// <summary>
    /// Returns the pointer unchanged without reading or writing through it, so a null pointer comes
    /// back as null. IdentityHolderA and IdentityHolderC through IdentityHolderF behave the same
    /// way for their layouts.
    /// </summary>
    internal static unsafe NativeLayouts.OpaqueBlock030* IdentityHolderB(NativeLayouts.OpaqueBlock030* self)
    {
        return self;
    }

    internal static unsafe NativeLayouts.OpaqueBlock095* IdentityHolderA(NativeLayouts.OpaqueBlock095* self)
    {
        return self;
    }

    /// <summary>
    /// Reads the first eight bytes of the struct as a long, converts that value to a GCHandle and
    /// casts its target to the view-id delegate. The slot must hold an allocated handle. A zero
    /// value makes the GCHandle conversion throw InvalidOperationException, and a target of another
    /// type makes the cast throw InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe GuiClr.App.InteropSiteViewIdHandler GetViewIdHandlerTarget(InteropSiteViewIdHandleRef* self)
    {
        IntPtr t = new IntPtr(*((long*)self));
        GCHandle h = (GCHandle)t;
        return (GuiClr.App.InteropSiteViewIdHandler)h.Target;
    }

    /// <summary>
    /// Same handle read as GetViewIdHandlerTarget, with the target cast to the view delegate type
    /// instead.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe GuiClr.App.InteropSiteViewHandler GetViewHandlerTarget(InteropSiteViewHandleRef* self)
    {
        IntPtr t = new IntPtr(*((long*)self));
        GCHandle h = (GCHandle)t;
        return (GuiClr.App.InteropSiteViewHandler)h.Target;
    }

    /// <summary>
    /// useSmartQueueing is marshaled as a one-byte boolean (U1), so a native caller passes it as a
    /// single byte rather than a four-byte BOOL.
    /// </summary>
    internal static unsafe void BeginInvokeViewIdHandler(
        GuiClr.App.InteropSiteViewIdHandler pDelegate,
        System.Windows.Forms.Control pSynchronizationObject,
        CmnSys.SiteViewGidNative* param1,
          [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing
    )
    {
        // The delegate, the control used for synchronization and the native id pointer are handed
        // to the proxy as given. The pointer value is passed on, not the data it points to.
        EagleClr.ViewIdInvokeProxy x = new
            EagleClr.ViewIdInvokeProxy(
            pDelegate,
            pSynchronizationObject,
            param1
        );
        // The flag selects one of the two proxy start methods. Exactly one of them runs per call,
        // and nothing is returned to the caller in either case.
        if (useSmartQueueing)
        {
            x.BeginInvokeUseSmartQueueing();
        }
        else
        {
            x.BeginInvoke();
        }
    }

    /// <summary>
    /// Mirrors BeginInvokeViewIdHandler, but carries a SiteViewData pointer into a ViewInvokeProxy
    /// and starts it the same way.
    /// </summary>
    internal static unsafe void BeginInvokeViewHandler(
        GuiClr.App.InteropSiteViewHandler pDelegate,
        System.Windows.Forms.Control pSynchronizationObject,
        NativeLayouts.SiteViewData* param1,
          [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing
    )
    {
        EagleClr.ViewInvokeProxy x = new
            EagleClr.ViewInvokeProxy(
            pDelegate,
            pSynchronizationObject,
            param1
        );
        if (useSmartQueueing)
        {
            x.BeginInvokeUseSmartQueueing();
        }
        else
        {
            x.BeginInvoke();
        }
    }

    /// <summary>
    /// Sets the caller's variable to null through the ref parameter. The delegate object itself is
    /// not touched and stays reachable through any other reference to it.
    /// </summary>
    internal static void ClearViewHandler(ref GuiClr.App.InteropSiteViewHandler pointee)
    {
        pointee = null;
    }

    internal static void ClearViewIdHandler(ref GuiClr.App.InteropSiteViewIdHandler pointee)
    {
        pointee = null;
    }

    /// <summary>
    /// Runs bjxv on the 16-byte block and deletes it only when bit 0 of flags is set. The returned
    /// pointer is the same value that was passed in.
    /// </summary>
    internal static unsafe void* DestroyUiRef(CmnSys.SiteViewGidNative* self, uint flags)
    {
        bjxv(self);
        if ((flags & 0x00000001) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    /// <summary>
    /// Stores bjxa's result in the static field aixn. Each InitializeSlot method writes one static
    /// field from either bjxa or bjxb, so calling one again overwrites the earlier value.
    /// </summary>
    internal static unsafe void InitializeSlotA()
    {
        aixn = bjxa();
    }

    internal static unsafe void InitializeSlotB()
    {
        aiwd = bjxa();
    }

    /// <summary>
    /// Uses bjxb rather than bjxa, as InitializeSlotF, InitializeSlotI and InitializeSlotL also do.
    /// </summary>
    internal static unsafe void InitializeSlotC()
    {
        aiwv = bjxb();
    }

    internal static unsafe void InitializeSlotD()
    {
        ajcj = bjxa();
    }

    internal static unsafe void InitializeSlotE()
    {
        ajal = bjxa();
    }

    internal static unsafe void InitializeSlotF()
    {
        ajbk = bjxb();
    }

    /// <summary>
    /// Returns true when the referenced variable holds a CultureInfo object. Object.ReferenceEquals
    /// compares identity only, so no overloaded equality code runs. The ref parameter is read,
    /// never written, and the result is marshaled back as a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsCultureInfoSet(ref System.Globalization.CultureInfo pointee)
    {
        return (!Object.ReferenceEquals(pointee, null));
    }

    internal static unsafe void InitializeSlotG()
    {
        ajmg = bjxa();
    }

    internal static unsafe void InitializeSlotH()
    {
        ajgt = bjxa();
    }

    internal static unsafe void InitializeSlotI()
    {
        ajjg = bjxb();
    }

    /// <summary>
    /// 16-byte destroy pattern: bogh cleanup, then a delete only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyJcjRef(NativeLayouts.Block16Slot06* self, uint flags)
    {
        bogh(self);
        if ((flags & 0x00000001) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    /// <summary>
    /// Same 16-byte pattern with boge as the cleanup step.
    /// </summary>
    internal static unsafe void* DestroyJckRef(NativeLayouts.Block16Slot05* self, uint flags)
    {
        boge(self);
        if ((flags & 0x00000001) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    /// <summary>
    /// Returns bohi's result for the block with 0 as the second argument. The value crosses back to
    /// the caller as a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasAqfValue(NativeLayouts.OpaqueBlock16_065* pointee)
    {
        return bohi(pointee, 0);
    }

    /// <summary>
    /// Same shape as HasAqfValue, but calls bohj on its own layout.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasJddValue(NativeLayouts.OpaqueBlock16_062* pointee)
    {
        return bohj(pointee, 0);
    }

    /// <summary>
    /// The Boc, Bog, Boi, Bok and Bom destroyers share one shape: a cleanup routine (bnmo, boft,
    /// bofv, bofx or bofz), then a 16-byte delete when bit 0 of flags is set. The RefValue and
    /// Value finalizers further down reuse these same routines but never delete.
    /// </summary>
    internal static unsafe void* DestroyBocRef(NativeLayouts.BocCore* self, uint flags)
    {
        bnmo(self);
        if ((flags & 0x00000001) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    internal static unsafe void* DestroyBogRef(NativeLayouts.BogCore* self, uint flags)
    {
        boft(self);
        if ((flags & 0x00000001) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    internal static unsafe void* DestroyBoiRef(NativeLayouts.BoiCore* self, uint flags)
    {
        bofv(self);
        if ((flags & 0x00000001) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    internal static unsafe void* DestroyBokRef(NativeLayouts.BokCore* self, uint flags)
    {
        bofx(self);
        if ((flags & 0x00000001) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    internal static unsafe void* DestroyBomRef(NativeLayouts.BomCore* self, uint flags)
    {
        bofz(self);
        if ((flags & 0x00000001) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    /// <summary>
    /// Frees the GCHandle stored in the slot and then writes zero back. Once freed, the delegate
    /// can be collected if nothing else refers to it. A handle from GCHandle.Alloc(object) is a
    /// normal handle, which keeps the object alive but does not pin it.
    /// </summary>
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void ReleaseSysTimeTypeHandle(SysTimeTypeHandleRef* self)
    {
        IntPtr t = new IntPtr(*((long*)self));
        GCHandle h = (GCHandle)t;
        // Free comes before zeroing because the stored value is needed to find the handle.
        // Afterwards the slot reads zero, and a later Get, Copy or Release on it fails at the
        // GCHandle conversion with InvalidOperationException instead of using a stale handle.
        h.Free();
        *((long*)self) = 0;
    }

    /// <summary>
    /// Gives self its own newly allocated GCHandle to the delegate that source's handle refers to,
    /// rather than copying the handle value. Example: source holds handle H1 to delegate D;
    /// afterwards self holds H2 to D, and releasing H1 still leaves D reachable through H2. Each
    /// slot then needs its own Release. Whatever self held before is overwritten without being read
    /// or freed.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe SysTimeTypeHandleRef* CopySysTimeTypeHandle(SysTimeTypeHandleRef* self, SysTimeTypeHandleRef* source)
    {
        IntPtr t = new IntPtr(*((long*)source));
        GCHandle h = (GCHandle)t;
        *((long*)self) = (long)(IntPtr)GCHandle.Alloc(h.Target);
        return self;
    }

    /// <summary>
    /// Same free-then-zero release as ReleaseSysTimeTypeHandle, for the SysTime handler slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void ReleaseSysTimeHandle(SysTimeHandleRef* self)
    {
        IntPtr t = new IntPtr(*((long*)self));
        GCHandle h = (GCHandle)t;
        h.Free();
        *((long*)self) = 0;
    }

    /// <summary>
    /// Allocates a separate handle for self, exactly as CopySysTimeTypeHandle does, so self and
    /// source are released independently.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe SysTimeHandleRef* CopySysTimeHandle(SysTimeHandleRef* self, SysTimeHandleRef* source)
    {
        IntPtr t = new IntPtr(*((long*)source));
        GCHandle h = (GCHandle)t;
        *((long*)self) = (long)(IntPtr)GCHandle.Alloc(h.Target);
        return self;
    }

    /// <summary>
    /// Release for the two-SysTime handler slot, with the same rule that a zeroed slot must not be
    /// released again.
    /// </summary>
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void ReleaseSysTimeSysTimeHandle(SysTimeSysTimeHandleRef* self)
    {
        IntPtr t = new IntPtr(*((long*)self));
        GCHandle h = (GCHandle)t;
        h.Free();
        *((long*)self) = 0;
    }

    /// <summary>
    /// Independent copy of the two-SysTime handler slot; source keeps its own handle unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe SysTimeSysTimeHandleRef* CopySysTimeSysTimeHandle(SysTimeSysTimeHandleRef* self, SysTimeSysTimeHandleRef* source)
    {
        IntPtr t = new IntPtr(*((long*)source));
        GCHandle h = (GCHandle)t;
        *((long*)self) = (long)(IntPtr)GCHandle.Alloc(h.Target);
        return self;
    }

    /// <summary>
    /// Release for the double handler slot, following the same free-then-zero order.
    /// </summary>
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void ReleaseDoubleHandle(DoubleHandleRef* self)
    {
        IntPtr t = new IntPtr(*((long*)self));
        GCHandle h = (GCHandle)t;
        h.Free();
        *((long*)self) = 0;
    }

    /// <summary>
    /// Copy for the double handler slot, adding a second live handle to the same delegate.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe DoubleHandleRef* CopyDoubleHandle(DoubleHandleRef* self, DoubleHandleRef* source)
    {
        IntPtr t = new IntPtr(*((long*)source));
        GCHandle h = (GCHandle)t;
        *((long*)self) = (long)(IntPtr)GCHandle.Alloc(h.Target);
        return self;
    }

    /// <summary>
    /// Release for the void handler slot, following the same free-then-zero order.
    /// </summary>
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void ReleaseVoidHandle(VoidHandleRef* self)
    {
        IntPtr t = new IntPtr(*((long*)self));
        GCHandle h = (GCHandle)t;
        h.Free();
        *((long*)self) = 0;
    }

    /// <summary>
    /// Copy for the void handler slot; both slots need a Release afterwards.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe VoidHandleRef* CopyVoidHandle(VoidHandleRef* self, VoidHandleRef* source)
    {
        IntPtr t = new IntPtr(*((long*)source));
        GCHandle h = (GCHandle)t;
        *((long*)self) = (long)(IntPtr)GCHandle.Alloc(h.Target);
        return self;
    }

    /// <summary>
    /// Same bjxg call on the _Ref_count_base view as ReleaseRefCountedA. RefCountedD through
    /// RefCountedG follow unchanged.
    /// </summary>
    internal static unsafe void ReleaseRefCountedC(NativeLayouts.RefCountedC* self)
    {
        bjxg((NativeLayouts._Ref_count_base*)self);
    }

    internal static unsafe void ReleaseRefCountedD(NativeLayouts.RefCountedD* self)
    {
        bjxg((NativeLayouts._Ref_count_base*)self);
    }

    internal static unsafe void ReleaseRefCountedE(NativeLayouts.RefCountedE* self)
    {
        bjxg((NativeLayouts._Ref_count_base*)self);
    }

    internal static unsafe void ReleaseRefCountedF(NativeLayouts.RefCountedF* self)
    {
        bjxg((NativeLayouts._Ref_count_base*)self);
    }

    internal static unsafe void ReleaseRefCountedG(NativeLayouts.RefCountedG* self)
    {
        bjxg((NativeLayouts._Ref_count_base*)self);
    }

    /// <summary>
    /// Runs boft on a 16-byte layout reinterpreted as BogCore, the cleanup step of DestroyBogRef
    /// without the delete. CopyBogRef views this same layout as both BaseValue and BogCore from the
    /// same address.
    /// </summary>
    internal static unsafe void DestroyBogRefValue(NativeLayouts.Layout16Bytes97* self)
    {
        boft((NativeLayouts.BogCore*)self);
    }

    internal static unsafe void DestroyBoiRefValue(NativeLayouts.Layout16Bytes95* self)
    {
        bofv((NativeLayouts.BoiCore*)self);
    }

    internal static unsafe void DestroyBokRefValue(NativeLayouts.Layout16Bytes96* self)
    {
        bofx((NativeLayouts.BokCore*)self);
    }

    internal static unsafe void DestroyBomRefValue(NativeLayouts.Layout16Bytes99* self)
    {
        bofz((NativeLayouts.BomCore*)self);
    }

    /// <summary>
    /// The five RefValue methods pair each 16-byte layout with its core cleanup routine: Bog with
    /// boft, Boi with bofv, Bok with bofx, Bom with bofz and Boc with bnmo.
    /// </summary>
    internal static unsafe void DestroyBocRefValue(NativeLayouts.Layout16Bytes107* self)
    {
        bnmo((NativeLayouts.BocCore*)self);
    }

    /// <summary>
    /// Same boft cleanup, applied to the Blob16Long05 layout. The Value finalizers use the same
    /// routine pairing as the RefValue ones, with no memory freed.
    /// </summary>
    internal static unsafe void FinalizeBogValue(NativeLayouts.Blob16Long05* self)
    {
        boft((NativeLayouts.BogCore*)self);
    }

    internal static unsafe void FinalizeBoiValue(NativeLayouts.Blob16Long03* self)
    {
        bofv((NativeLayouts.BoiCore*)self);
    }

    internal static unsafe void FinalizeBokValue(NativeLayouts.Blob16Long04* self)
    {
        bofx((NativeLayouts.BokCore*)self);
    }

    internal static unsafe void FinalizeBomValue(NativeLayouts.Blob16Long07* self)
    {
        bofz((NativeLayouts.BomCore*)self);
    }

    internal static unsafe void FinalizeBocValue(NativeLayouts.Blob16Long15* self)
    {
        bnmo((NativeLayouts.BocCore*)self);
    }

    /// <summary>
    /// Allocates a normal GCHandle for the delegate and stores its value in the slot's first eight
    /// bytes. This keeps the delegate from being collected while the native slot exists. Each
    /// Create needs a matching ReleaseSysTimeTypeHandle, or the delegate stays reachable for the
    /// life of the process.
    /// </summary>
    internal static unsafe SysTimeTypeHandleRef* CreateSysTimeTypeHandle(SysTimeTypeHandleRef* self, GuiClr.App.SysTimeTypeHandler t)
    {
        *((long*)self) = (long)(IntPtr)GCHandle.Alloc(t);
        return self;
    }

    /// <summary>
    /// Same store as CreateSysTimeTypeHandle for the SysTime handler; pair it with
    /// ReleaseSysTimeHandle.
    /// </summary>
    internal static unsafe SysTimeHandleRef* CreateSysTimeHandle(SysTimeHandleRef* self, GuiClr.App.SysTimeHandler t)
    {
        *((long*)self) = (long)(IntPtr)GCHandle.Alloc(t);
        return self;
    }

    /// <summary>
    /// Stores a handle for the two-SysTime handler; pair it with ReleaseSysTimeSysTimeHandle.
    /// </summary>
    internal static unsafe SysTimeSysTimeHandleRef* CreateSysTimeSysTimeHandle(SysTimeSysTimeHandleRef* self, GuiClr.App.SysTimeSysTimeHandler t)
    {
        *((long*)self) = (long)(IntPtr)GCHandle.Alloc(t);
        return self;
    }

    /// <summary>
    /// Stores a handle for the double handler; GetDoubleHandlerTarget reads it back.
    /// </summary>
    internal static unsafe DoubleHandleRef* CreateDoubleHandle(DoubleHandleRef* self, GuiClr.DoubleHandler t)
    {
        *((long*)self) = (long)(IntPtr)GCHandle.Alloc(t);
        return self;
    }

    /// <summary>
    /// Stores a handle for the void handler; GetVoidHandlerTarget reads it back until
    /// ReleaseVoidHandle zeroes the slot.
    /// </summary>
    internal static unsafe VoidHandleRef* CreateVoidHandle(VoidHandleRef* self, GuiClr.VoidHandler t)
    {
        *((long*)self) = (long)(IntPtr)GCHandle.Alloc(t);
        return self;
    }

    /// <summary>
    /// Passes the holder pair to bfoj under the jrv layout and returns self. CopyOpHolderB through
    /// CopyOpHolderE do the same with bfok/jru, bfol/jrt, bfom/jrs and bfon/jrr.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.OpHolderA* CopyOpHolderA(NativeLayouts.OpHolderA* self, NativeLayouts.OpHolderA* other)
    {
        bfoj((NativeLayouts.jrv*)self, (NativeLayouts.jrv*)other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.OpHolderB* CopyOpHolderB(NativeLayouts.OpHolderB* self, NativeLayouts.OpHolderB* other)
    {
        bfok((NativeLayouts.jru*)self, (NativeLayouts.jru*)other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.OpHolderC* CopyOpHolderC(NativeLayouts.OpHolderC* self, NativeLayouts.OpHolderC* other)
    {
        bfol((NativeLayouts.jrt*)self, (NativeLayouts.jrt*)other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.OpHolderD* CopyOpHolderD(NativeLayouts.OpHolderD* self, NativeLayouts.OpHolderD* other)
    {
        bfom((NativeLayouts.jrs*)self, (NativeLayouts.jrs*)other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.OpHolderE* CopyOpHolderE(NativeLayouts.OpHolderE* self, NativeLayouts.OpHolderE* other)
    {
        bfon((NativeLayouts.jrr*)self, (NativeLayouts.jrr*)other);
        return self;
    }

    /// <summary>
    /// Two stages, as in AssignCompositeA: first bkkh on the base part, then bogw on the BocCore
    /// part. The Bom, Bok, Boi and Bog variants below replace bogw with bogu, bogr, bogo and bogl.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.Layout16Bytes107* CopyBocRef(NativeLayouts.Layout16Bytes107* self, NativeLayouts.Layout16Bytes107* other)
    {
        bkkh((NativeLayouts.BaseValue*)self, (NativeLayouts.BaseValue*)other);
        bogw((NativeLayouts.BocCore*)self, (NativeLayouts.BocCore*)other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.Layout16Bytes99* CopyBomRef(NativeLayouts.Layout16Bytes99* self, NativeLayouts.Layout16Bytes99* other)
    {
        bkkh((NativeLayouts.BaseValue*)self, (NativeLayouts.BaseValue*)other);
        bogu((NativeLayouts.BomCore*)self, (NativeLayouts.BomCore*)other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.Layout16Bytes96* CopyBokRef(NativeLayouts.Layout16Bytes96* self, NativeLayouts.Layout16Bytes96* other)
    {
        bkkh((NativeLayouts.BaseValue*)self, (NativeLayouts.BaseValue*)other);
        bogr((NativeLayouts.BokCore*)self, (NativeLayouts.BokCore*)other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.Layout16Bytes95* CopyBoiRef(NativeLayouts.Layout16Bytes95* self, NativeLayouts.Layout16Bytes95* other)
    {
        bkkh((NativeLayouts.BaseValue*)self, (NativeLayouts.BaseValue*)other);
        bogo((NativeLayouts.BoiCore*)self, (NativeLayouts.BoiCore*)other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.Layout16Bytes97* CopyBogRef(NativeLayouts.Layout16Bytes97* self, NativeLayouts.Layout16Bytes97* other)
    {
        bkkh((NativeLayouts.BaseValue*)self, (NativeLayouts.BaseValue*)other);
        bogl((NativeLayouts.BogCore*)self, (NativeLayouts.BogCore*)other);
        return self;
    }

    /// <summary>
    /// Only the BocCore stage via bogw, with no bkkh base step. The Value copies that follow
    /// likewise call only their core routine.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.Blob16Long15* CopyBocValue(NativeLayouts.Blob16Long15* self, NativeLayouts.Blob16Long15* other)
    {
        bogw((NativeLayouts.BocCore*)self, (NativeLayouts.BocCore*)other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.Blob16Long07* CopyBomValue(NativeLayouts.Blob16Long07* self, NativeLayouts.Blob16Long07* other)
    {
        bogu((NativeLayouts.BomCore*)self, (NativeLayouts.BomCore*)other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.Blob16Long04* CopyBokValue(NativeLayouts.Blob16Long04* self, NativeLayouts.Blob16Long04* other)
    {
        bogr((NativeLayouts.BokCore*)self, (NativeLayouts.BokCore*)other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.Blob16Long03* CopyBoiValue(NativeLayouts.Blob16Long03* self, NativeLayouts.Blob16Long03* other)
    {
        bogo((NativeLayouts.BoiCore*)self, (NativeLayouts.BoiCore*)other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.Blob16Long05* CopyBogValue(NativeLayouts.Blob16Long05* self, NativeLayouts.Blob16Long05* other)
    {
        bogl((NativeLayouts.BogCore*)self, (NativeLayouts.BogCore*)other);
        return self;
    }

    /// <summary>
    /// 64-byte destroy pattern: bohn cleanup under the TiCore view, then a delete only when bit 0
    /// of flags is set. DestroyThRef, DestroyTgRef and DestroyTfRef use bohm, bohl and bohk the
    /// same way.
    /// </summary>
    internal static unsafe void* DestroyTiRef(NativeLayouts.NativeBlock64_46* self, uint flags)
    {
        bohn((NativeLayouts.TiCore*)self);
        if ((flags & 0x00000001) != 0)
        {
            delete(self, 64);
        }
        return self;
    }

    internal static unsafe void* DestroyThRef(NativeLayouts.NativeBlock64_44* self, uint flags)
    {
        bohm((NativeLayouts.ThCore*)self);
        if ((flags & 0x00000001) != 0)
        {
            delete(self, 64);
        }
        return self;
    }

    internal static unsafe void* DestroyTgRef(NativeLayouts.NativeBlock64_45* self, uint flags)
    {
        bohl((NativeLayouts.TgCore*)self);
        if ((flags & 0x00000001) != 0)
        {
            delete(self, 64);
        }
        return self;
    }

    internal static unsafe void* DestroyTfRef(NativeLayouts.NativeBlock64_49* self, uint flags)
    {
        bohk((NativeLayouts.TfCore*)self);
        if ((flags & 0x00000001) != 0)
        {
            delete(self, 64);
        }
        return self;
    }

    /// <summary>
    /// Cleanup without freeing, with the same effect as DestroyTiRef called with flags 0. The Th,
    /// Tg and Tf finalizers follow suit.
    /// </summary>
    internal static unsafe void FinalizeTiRef(NativeLayouts.NativeBlock64_46* self)
    {
        bohn((NativeLayouts.TiCore*)self);
    }

    internal static unsafe void FinalizeThRef(NativeLayouts.NativeBlock64_44* self)
    {
        bohm((NativeLayouts.ThCore*)self);
    }

    internal static unsafe void FinalizeTgRef(NativeLayouts.NativeBlock64_45* self)
    {
        bohl((NativeLayouts.TgCore*)self);
    }

    internal static unsafe void FinalizeTfRef(NativeLayouts.NativeBlock64_49* self)
    {
        bohk((NativeLayouts.TfCore*)self);
    }

    /// <summary>
    /// Same bjxg release on the _Ref_count_base view, repeated for RefCountedH through RefCountedK.
    /// </summary>
    internal static unsafe void ReleaseRefCountedH(NativeLayouts.RefCountedH* self)
    {
        bjxg((NativeLayouts._Ref_count_base*)self);
    }

    internal static unsafe void ReleaseRefCountedI(NativeLayouts.RefCountedI* self)
    {
        bjxg((NativeLayouts._Ref_count_base*)self);
    }

    internal static unsafe void ReleaseRefCountedJ(NativeLayouts.RefCountedJ* self)
    {
        bjxg((NativeLayouts._Ref_count_base*)self);
    }

    internal static unsafe void ReleaseRefCountedK(NativeLayouts.RefCountedK* self)
    {
        bjxg((NativeLayouts._Ref_count_base*)self);
    }

    internal static unsafe NativeLayouts.OpaqueBlock055* IdentityHolderC(NativeLayouts.OpaqueBlock055* self)
    {
        return self;
    }

    internal static unsafe NativeLayouts.OpaqueBlock056* IdentityHolderD(NativeLayouts.OpaqueBlock056* self)
    {
        return self;
    }

    internal static unsafe NativeLayouts.OpaqueBlock054* IdentityHolderE(NativeLayouts.OpaqueBlock054* self)
    {
        return self;
    }

    internal static unsafe NativeLayouts.OpaqueBlock059* IdentityHolderF(NativeLayouts.OpaqueBlock059* self)
    {
        return self;
    }

    /// <summary>
    /// Reads back the delegate stored by CreateSysTimeTypeHandle or CopySysTimeTypeHandle. It works
    /// only between that call and ReleaseSysTimeTypeHandle, because the release zeroes the slot and
    /// the GCHandle conversion then throws.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe GuiClr.App.SysTimeTypeHandler GetSysTimeTypeHandlerTarget(SysTimeTypeHandleRef* self)
    {
        IntPtr t = new IntPtr(*((long*)self));
        GCHandle h = (GCHandle)t;
        return (GuiClr.App.SysTimeTypeHandler)h.Target;
    }

    /// <summary>
    /// Same read for the SysTime handler slot; a target of another delegate type throws
    /// InvalidCastException at the cast.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe GuiClr.App.SysTimeHandler GetSysTimeHandlerTarget(SysTimeHandleRef* self)
    {
        IntPtr t = new IntPtr(*((long*)self));
        GCHandle h = (GCHandle)t;
        return (GuiClr.App.SysTimeHandler)h.Target;
    }

    /// <summary>
    /// Same read for the two-SysTime handler slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe GuiClr.App.SysTimeSysTimeHandler GetSysTimeSysTimeHandlerTarget(SysTimeSysTimeHandleRef* self)
    {
        IntPtr t = new IntPtr(*((long*)self));
        GCHandle h = (GCHandle)t;
        return (GuiClr.App.SysTimeSysTimeHandler)h.Target;
    }

    /// <summary>
    /// Same read for the double handler slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe GuiClr.DoubleHandler GetDoubleHandlerTarget(DoubleHandleRef* self)
    {
        IntPtr t = new IntPtr(*((long*)self));
        GCHandle h = (GCHandle)t;
        return (GuiClr.DoubleHandler)h.Target;
    }

    /// <summary>
    /// Same read for the void handler slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe GuiClr.VoidHandler GetVoidHandlerTarget(VoidHandleRef* self)
    {
        IntPtr t = new IntPtr(*((long*)self));
        GCHandle h = (GCHandle)t;
        return (GuiClr.VoidHandler)h.Target;
    }

    /// <summary>
    /// Bundles the handler, the control and both native pointers (a SysTime and a SetTimeType_t)
    /// into a jca and starts it. The pointers are handed over as given.
    /// </summary>
    internal static unsafe void BeginInvokeSysTimeTypeHandler(
        GuiClr.App.SysTimeTypeHandler pDelegate,
        System.Windows.Forms.Control pSynchronizationObject,
        Eagle.SysTime* param1,
        CmnSys.SetTimeType_t* param2,
          [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing
    )
    {
        EagleClr.jca x = new
            EagleClr.jca(
            pDelegate,
            pSynchronizationObject,
            param1,
            param2
        );
        // As in the view helpers, the one-byte flag selects BeginInvokeUseSmartQueueing or
        // BeginInvoke.
        if (useSmartQueueing)
        {
            x.BeginInvokeUseSmartQueueing();
        }
        else
        {
            x.BeginInvoke();
        }
    }

    /// <summary>
    /// Single SysTime pointer variant: the handler, control and pointer go into a jcb, which is
    /// started by the same flag test.
    /// </summary>
    internal static unsafe void BeginInvokeSysTimeHandler(
        GuiClr.App.SysTimeHandler pDelegate,
        System.Windows.Forms.Control pSynchronizationObject,
        Eagle.SysTime* param1,
          [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing
    )
    {
        EagleClr.jcb x = new
            EagleClr.jcb(
            pDelegate,
            pSynchronizationObject,
            param1
        );
        if (useSmartQueueing)
        {
            x.BeginInvokeUseSmartQueueing();
        }
        else
        {
            x.BeginInvoke();
        }
    }

    /// <summary>
    /// Passes two SysTime pointers to jcc in the order received; param1 stays first and param2
    /// second.
    /// </summary>
    internal static unsafe void BeginInvokeSysTimeSysTimeHandler(
        GuiClr.App.SysTimeSysTimeHandler pDelegate,
        System.Windows.Forms.Control pSynchronizationObject,
        Eagle.SysTime* param1,
        Eagle.SysTime* param2,
          [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing
    )
    {
        EagleClr.jcc x = new
            EagleClr.jcc(
            pDelegate,
            pSynchronizationObject,
            param1,
            param2
        );
        if (useSmartQueueing)
        {
            x.BeginInvokeUseSmartQueueing();
        }
        else
        {
            x.BeginInvoke();
        }
    }

    /// <summary>
    /// Passes the double by pointer into jcd rather than by value, so the argument arrives as an
    /// address.
    /// </summary>
    internal static unsafe void BeginInvokeDoubleHandler(
        GuiClr.DoubleHandler pDelegate,
        System.Windows.Forms.Control pSynchronizationObject,
        double* param1,
          [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing
    )
    {
        EagleClr.jcd x = new
            EagleClr.jcd(
            pDelegate,
            pSynchronizationObject,
            param1
        );
        if (useSmartQueueing)
        {
            x.BeginInvokeUseSmartQueueing();
        }
        else
        {
            x.BeginInvoke();
        }
    }

    /// <summary>
    /// Has no native argument, so this method needs no unsafe context. Only the delegate and the
    /// control go into jce.
    /// </summary>
    internal static void BeginInvokeVoidHandler(
        GuiClr.VoidHandler pDelegate,
        System.Windows.Forms.Control pSynchronizationObject,
          [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing
    )
    {
        EagleClr.jce x = new
            EagleClr.jce(
            pDelegate,
            pSynchronizationObject
        );
        if (useSmartQueueing)
        {
            x.BeginInvokeUseSmartQueueing();
        }
        else
        {
            x.BeginInvoke();
        }
    }

    /// <summary>
    /// Nulls the caller's void handler variable. Any GCHandle slot holding the same delegate keeps
    /// it alive until that slot is released.
    /// </summary>
    internal static void ClearVoidHandler(ref GuiClr.VoidHandler pointee)
    {
        pointee = null;
    }

    internal static void ClearDoubleHandler(ref GuiClr.DoubleHandler pointee)
    {
        pointee = null;
    }

    /// <summary>
    /// Nulls the caller's two-SysTime handler variable; the delegate object is unaffected.
    /// </summary>
    internal static void ClearSysTimeSysTimeHandler(ref GuiClr.App.SysTimeSysTimeHandler pointee)
    {
        pointee = null;
    }

    internal static void ClearSysTimeHandler(ref GuiClr.App.SysTimeHandler pointee)
    {
        pointee = null;
    }

    internal static void ClearSysTimeTypeHandler(ref GuiClr.App.SysTimeTypeHandler pointee)
    {
        pointee = null;
    }

    /// <summary>
    /// Stores bjxa's result in akny. InitializeSlotK repeats this for akfy, while InitializeSlotL
    /// uses bjxb for akjy.
    /// </summary>
    internal static unsafe void InitializeSlotJ()
    {
        akny = bjxa();
    }

    internal static unsafe void InitializeSlotK()
    {
        akfy = bjxa();
    }

    internal static unsafe void InitializeSlotL()
    {
        akjy = bjxb();
    }

    /// <summary>
    /// 16-byte destroy pattern with boht cleanup. DestroyDgjRef and DestroyDglRef follow it with
    /// boii and boil.
    /// </summary>
    internal static unsafe void* DestroyWbRef(NativeLayouts.WbHolder* self, uint flags)
    {
        boht(self);
        if ((flags & 0x00000001) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    internal static unsafe void* DestroyDgjRef(NativeLayouts.DgjHolder* self, uint flags)
    {
        boii(self);
        if ((flags & 0x00000001) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    internal static unsafe void* DestroyDglRef(NativeLayouts.DglHolder* self, uint flags)
    {
        boil(self);
        if ((flags & 0x00000001) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    /// <summary>
    /// Same free-then-zero release as the time handler slots, for the Kaw slot. The order of the
    /// two attributes has no effect on behavior.
    /// </summary>
    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void ReleaseKawHandle(KawHandle* self)
    {
        IntPtr t = new IntPtr(*((long*)self));
        GCHandle h = (GCHandle)t;
        h.Free();
        *((long*)self) = 0;
    }

    /// <summary>
    /// Gives self a second handle to the Kaw slot's delegate, so both slots must be released
    /// separately.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe KawHandle* CopyKawHandle(KawHandle* self, KawHandle* source)
    {
        IntPtr t = new IntPtr(*((long*)source));
        GCHandle h = (GCHandle)t;
        *((long*)self) = (long)(IntPtr)GCHandle.Alloc(h.Target);
        return self;
    }

    /// <summary>
    /// Release for the Kay slot; a second release on the zeroed slot throws at the GCHandle
    /// conversion.
    /// </summary>
    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void ReleaseKayHandle(KayHandle* self)
    {
        IntPtr t = new IntPtr(*((long*)self));
        GCHandle h = (GCHandle)t;
        h.Free();
        *((long*)self) = 0;
    }

    /// <summary>
    /// Independent copy of the Kay handle.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe KayHandle* CopyKayHandle(KayHandle* self, KayHandle* source)
    {
        IntPtr t = new IntPtr(*((long*)source));
        GCHandle h = (GCHandle)t;
        *((long*)self) = (long)(IntPtr)GCHandle.Alloc(h.Target);
        return self;
    }

    /// <summary>
    /// Release for the Kbb slot, following the same free-then-zero order.
    /// </summary>
    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void ReleaseKbbHandle(KbbHandle* self)
    {
        IntPtr t = new IntPtr(*((long*)self));
        GCHandle h = (GCHandle)t;
        h.Free();
        *((long*)self) = 0;
    }

    /// <summary>
    /// Independent copy of the Kbb handle.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe KbbHandle* CopyKbbHandle(KbbHandle* self, KbbHandle* source)
    {
        IntPtr t = new IntPtr(*((long*)source));
        GCHandle h = (GCHandle)t;
        *((long*)self) = (long)(IntPtr)GCHandle.Alloc(h.Target);
        return self;
    }

    /// <summary>
    /// Release for the Kbd slot.
    /// </summary>
    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void ReleaseKbdHandle(KbdHandle* self)
    {
        IntPtr t = new IntPtr(*((long*)self));
        GCHandle h = (GCHandle)t;
        h.Free();
        *((long*)self) = 0;
    }

    /// <summary>
    /// Independent copy of the Kbd handle.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe KbdHandle* CopyKbdHandle(KbdHandle* self, KbdHandle* source)
    {
        IntPtr t = new IntPtr(*((long*)source));
        GCHandle h = (GCHandle)t;
        *((long*)self) = (long)(IntPtr)GCHandle.Alloc(h.Target);
        return self;
    }

    /// <summary>
    /// Release for the Kbg slot, with the attributes in the other order.
    /// </summary>
    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void ReleaseKbgHandle(KbgHandle* self)
    {
        IntPtr t = new IntPtr(*((long*)self));
        GCHandle h = (GCHandle)t;
        h.Free();
        *((long*)self) = 0;
    }

    /// <summary>
    /// Independent copy of the Kbg handle.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe KbgHandle* CopyKbgHandle(KbgHandle* self, KbgHandle* source)
    {
        IntPtr t = new IntPtr(*((long*)source));
        GCHandle h = (GCHandle)t;
        *((long*)self) = (long)(IntPtr)GCHandle.Alloc(h.Target);
        return self;
    }

    /// <summary>
    /// Release for the Kbh slot.
    /// </summary>
    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void ReleaseKbhHandle(KbhHandle* self)
    {
        IntPtr t = new IntPtr(*((long*)self));
        GCHandle h = (GCHandle)t;
        h.Free();
        *((long*)self) = 0;
    }

    /// <summary>
    /// Independent copy of the Kbh handle.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe KbhHandle* CopyKbhHandle(KbhHandle* self, KbhHandle* source)
    {
        IntPtr t = new IntPtr(*((long*)source));
        GCHandle h = (GCHandle)t;
        *((long*)self) = (long)(IntPtr)GCHandle.Alloc(h.Target);
        return self;
    }

    /// <summary>
    /// Release for the Kbl slot, following the same free-then-zero order.
    /// </summary>
    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void ReleaseKblHandle(KblHandle* self)
    {
        IntPtr t = new IntPtr(*((long*)self));
        GCHandle h = (GCHandle)t;
        h.Free();
        *((long*)self) = 0;
    }
}
