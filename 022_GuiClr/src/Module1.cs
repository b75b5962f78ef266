/*
 * Module-level support routines for loading and unloading a mixed native/managed module, plus
 * small helpers that the rest of the program calls by name. A load goes through RunGuardedLoad: it
 * puts a failure text into the GCHandle slot at the start of a support block, adds one to the
 * shared count bfr, and runs mqn. If mqn throws, it undoes the count through ReleaseAfterFailure
 * and reports the stored text. OnUnloadEvent removes a count at unload, and the last count out
 * triggers mqq. Many helpers store a GCHandle as a 64-bit value in the first 8 bytes of a native
 * block; that slot must be allocated before any message is set or read, and freed once. The rest
 * are Layout-scaled size constants, one-line destroy/delete forwarders, and the timeline tick-step
 * tables.
 */
using System;
using GuiClr;
using System.Runtime.InteropServices;

internal partial class Module1 {
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldRunNativeInit() {
        // The result is true when __native_dllmain_reason is uint.MaxValue, or when
        // __native_vcclrit_reason is anything other than uint.MaxValue. Otherwise it is true only
        // when the dllmain reason is neither 0 nor 1. For example, a dllmain reason of 1 with the
        // vcclrit reason at MaxValue gives false, while a dllmain reason of 2 gives true.
        if (__native_dllmain_reason == uint.MaxValue)
            return true;
        if (__native_vcclrit_reason != uint.MaxValue)
            return true;
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    /// <summary>
    /// The cookie argument is never read, and the method always returns 0.
    /// </summary>
    internal static unsafe int KeepAliveCookie(void* cookie) {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeStartupActive() {
        int active = 1;
        // active stays 1 if mpw() is true and bfn is false, or if mpx() is true, bfq is false and
        // the startup state is 0. For example, mpw() false with mpx() true, bfq false and state 0
        // still counts as active. RunExitCleanup clears bfn and bfq, which leaves only the mpw()
        // and mpx() tests to decide.
        if ((!mpw() || bfn) && (!mpx() || bfq || __native_startup_state != 0))
            active = 0;
        return active != 0;
    }

    internal static void ClearExitPending() {
        // OnUnloadEvent does its work only while bfl is nonzero, so clearing it turns later unload
        // events into no-ops.
        bfl = 0;
    }

    internal static void ClearExitGuard() {
        // bfj is the once-only gate that OnUnloadEvent swaps to 1. Resetting it to 0 lets the next
        // unload event, if bfl is set, run the exit callback and the decrement again.
        bfj = 0;
    }

    internal static void ClearInitFlag() {
        // Each of the reset methods below writes exactly one field and touches no other state.
        bfa = false;
    }

    internal static void ResetFirstProgressState() {
        // The four progress-state fields bey, bfg, bfo and bfd are reset independently, each to
        // Progress.State.Uninstall.
        bey = Progress.State.Uninstall;
    }

    internal static void ResetSecondProgressState() {
        bfg = Progress.State.Uninstall;
    }

    internal static void ResetThirdProgressState() {
        bfo = Progress.State.Uninstall;
    }

    internal static void ResetFourthProgressState() {
        bfd = Progress.State.Uninstall;
    }

    internal unsafe static void FailInitAppDomain(LanguageSupport* support) {
        // SetHandleMessage writes into the GCHandle already stored in support, so the slot must
        // have been allocated first. The text stored here is what a later GetHandleMessage
        // returns. mpz runs after the message is in place.
        SetHandleMessage((DataBlock*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        mpz();
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FailUnloadRegistration(LanguageSupport* support) {
        // The message is stored before OnUnloadEvent is handed to ruv, so a failure inside ruv is
        // reported with this text.
        SetHandleMessage((DataBlock*)support, "The C++ module failed to load during registration for the unload events.\n");
        ruv(OnUnloadEvent);
    }

    internal static void RunAppExitCallback() {
        // ReleaseAfterFailure calls this wrapper, while OnUnloadEvent calls _app_exit_callback
        // directly; both run the same callback.
        _app_exit_callback();
    }

    internal unsafe static int RunExitCleanup(void* cookie) {
        // _exit_callback runs first, then the flags read by IsNativeStartupActive are cleared.
        _exit_callback();
        bfn = false;
        // _cexit and the reset of __native_startup_state happen only while bfu is set. Clearing
        // bfu afterwards makes a repeat call skip them.
        if (bfu) {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            bfu = false;
        }
        bfq = false;
        // The method always returns 0 and does not read cookie.
        return 0;
    }

    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Runtime.ConstrainedExecution.PrePrepareMethod]
    internal static void OnUnloadEvent(object source, System.EventArgs arguments) {
        // Both conditions must hold. bfl must be nonzero, and Interlocked.Exchange must see bfj at
        // 0, which lets only the first caller through until ClearExitGuard resets bfj.
        if (bfl != 0 && System.Threading.Interlocked.Exchange(ref bfj, 1) == 0) {
            // The decrement result is captured before the exit callback runs, so mqq follows the
            // callback only when this call took bfr to zero. For example, with bfr at 2 an unload
            // leaves 1 and mqq is not called.
            bool wasLast = System.Threading.Interlocked.Decrement(ref bfr) == 0;
            _app_exit_callback();
            if (wasLast)
                mqq();
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal unsafe static void ReleaseAfterFailure(LanguageSupport* support, System.Exception innerException) {
        try {
            // This mirrors the count release in OnUnloadEvent but without the bfj gate, because it
            // runs on the failure path of a single load that did take a count.
            bool wasLast = System.Threading.Interlocked.Decrement(ref bfr) == 0;
            RunAppExitCallback();
            if (wasLast)
                mqq();
        }
        catch (System.Runtime.CompilerServices.RuntimeWrappedException) {
            // A non-Exception throw from the cleanup carries no exception object, so only the
            // original innerException reaches ruu.
            ruu(innerException, null);
        }
        catch (System.Exception ex) {
            // Both the load failure (innerException, which can be null) and the cleanup failure ex
            // go to ruu together, so neither is lost.
            ruu(innerException, ex);
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal unsafe static void RunGuardedLoad(LanguageSupport* support) {
        // countTaken stays false until bfr has been incremented, so a failure before that point never
        // calls ReleaseAfterFailure and never decrements a count it did not add.
        bool countTaken = false;
        // The increment of bfr sits in a finally block of a constrained region so it cannot be cut
        // off by a thread abort; countTaken then records exactly whether the count was taken.
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try {
            // The generic failure text goes in before anything can throw. This way the catch
            // blocks report it unless code running in between stores a different message in the
            // same slot.
            SetHandleMessage((DataBlock*)support, "The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try {
            }
            finally {
                System.Threading.Interlocked.Increment(ref bfr);
                countTaken = true;
            }
            // mqn does the actual load work. Any exception from it lands in one of the catch
            // blocks below, after the count has already been taken.
            mqn(support);
        }
        catch (System.Runtime.CompilerServices.RuntimeWrappedException) {
            // ReleaseAfterFailure runs before rus so that the count and the exit callback are
            // dealt with before the failure is reported.
            if (countTaken)
                ReleaseAfterFailure(support, null);
            // GetHandleMessage reads whatever text the slot holds at this point, and that text
            // goes to rus.
            rus(GetHandleMessage((DataBlock*)support), null);
        }
        catch (System.Exception ex) {
            if (countTaken)
                ReleaseAfterFailure(support, ex);
            // The catch for a thrown Exception is the same as the one above, except that the
            // caught exception travels to both ReleaseAfterFailure and rus.
            rus(GetHandleMessage((DataBlock*)support), ex);
        }
    }

    /// <summary>
    /// This only reinterprets the support block as a DataBlock and allocates its handle slot, then
    /// returns the same pointer so the call can be chained.
    /// </summary>
    internal unsafe static LanguageSupport* AllocateNativeHandle(LanguageSupport* support) {
        AllocateHandleSlot((DataBlock*)support);
        return support;
    }

    internal unsafe static void FreeNativeHandle(LanguageSupport* support) {
        // This frees the slot that AllocateNativeHandle set up; each allocation should be matched
        // by one free.
        FreeHandleSlot((DataBlock*)support);
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static DataBlock* AllocateHandleSlot(DataBlock* block) {
        // A normal GCHandle with a null target is allocated, and its IntPtr value is written into
        // the first 8 bytes of block. The block must have at least 8 writable bytes.
        IntPtr intPtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)block = (long)((long*)intPtr.ToPointer());
        return block;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreeHandleSlot(DataBlock* block) {
        // The stored 64-bit value is turned back into the GCHandle and freed. The slot is then set
        // to 0, so it no longer refers to a handle.
        nint intPtr = new IntPtr(*(long*)block);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
        gCHandle.Free();
        *(long*)block = 0L;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static DataBlock* SetHandleMessage(DataBlock* block, string message) {
        // Setting Target replaces the referenced object without reallocating the handle. The
        // previous string is simply no longer held by it.
        nint intPtr = new IntPtr(*(long*)block);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
        gCHandle.Target = message;
        return block;
    }

    internal unsafe static string GetHandleMessage(DataBlock* block) {
        nint intPtr = new IntPtr(*(long*)block);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
        // The target is cast to string. A slot whose target was never set returns null.
        return (string)gCHandle.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static System.ValueType GetHandleValueType() {
        // When bgf is nonzero, the GCHandle struct itself is boxed and returned, not its target.
        // With no value, null is returned.
        if (bgf != null) {
            nint intPtr = new IntPtr(bgf);
            return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr);
        }

        return null;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasLockTarget() {
        // Whatever mrd returns is the lock target, and a null result means no target exists yet.
        return mrd() != null;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void EnsureLockTarget() {
        // The first call creates a fresh object, clears bgf, hands the object to mrc and restarts
        // the depth at 0. Every call, first or later, then adds one to bge.
        if (!HasLockTarget()) {
            object lockObject = new object();
            bgf = 0L;
            mrc(lockObject);
            bge = 0;
        }

        // bge counts nested ensures. Two EnsureLockTarget calls followed by two DecrementLockDepth
        // calls go 1, 2, 1, 0, and mre runs at the last step.
        bge++;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock() {
        bool result = false;
        if (HasLockTarget()) {
            // Monitor.Enter blocks until the lock is free. When there is no target, the method
            // returns false without locking anything.
            System.Threading.Monitor.Enter(mrd());
            result = true;
        }

        return result;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock() {
        bool result = false;
        if (HasLockTarget()) {
            // Monitor.Exit throws if the current thread does not hold the lock, so call this only
            // after a TryEnterLock that returned true on the same thread.
            System.Threading.Monitor.Exit(mrd());
            result = true;
        }

        return result;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnsureAndCheckLock() {
        // Each call raises bge by one, so every use should be balanced by a DecrementLockDepth.
        EnsureLockTarget();
        return HasLockTarget();
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static void DecrementLockDepth() {
        bge--;
        // mre runs only when the depth falls back to exactly 0.
        if (bge == 0)
            mre();
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static int _initatexit_m() {
        int result = 0;
        if (EnsureAndCheckLock()) {
            // 256 unmanaged bytes hold 32 eight-byte function pointers (256 / 8 = 32), which is
            // the size recorded in bgb. Begin and end start at the same encoded address, meaning
            // the list is empty.
            IntPtr ptr = Marshal.AllocHGlobal(256);
            bgc = (delegate*<void>*)_encode_pointer(ptr.ToPointer());
            bgd = bgc;
            bgb = 32uL;
            // The method returns 1 after the list is set up, and 0 when no lock target could be
            // established.
            result = 1;
        }

        return result;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain() {
        // This matches _initatexit_m but fills the app-domain list fields, and it always returns 1
        // even when no lock target exists.
        if (EnsureAndCheckLock()) {
            IntPtr ptr = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(ptr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32uL;
        }

        return 1;
    }

    internal unsafe static void _AtModuleExit_m(delegate*<void> pf) {
        // Any nonzero result from _atexit_m_appdomain counts as a failed registration and ends in
        // abort().
        if (_atexit_m_appdomain(pf) != 0)
            abort();
    }

    internal unsafe static void _Fac_tidy_m() {
        // num is 0 and is passed unchanged to both rvc and rvd.
        std._Fac_node* ptr = null;
        int num = 0;
        bool rvcRan = false;
        // rvc and rvd must pair: rvcRan is set only after rvc has run inside the finally block, so
        // rvd runs in the outer finally only when rvc has actually run.
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try {
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try {
            }
            finally {
                rvc(num);
                rvcRan = true;
            }
            // Each node's first field holds the pointer to the next node. The head bhd is advanced
            // before DestroyFacNode frees the current node, so bhd never points to freed memory,
            // and the loop stops when bhd is null.
            while (bhd != null) {
                ptr = bhd;
                bhd = *(std._Fac_node**)bhd;
                DestroyFacNode(ptr, 1u);
            }
        }
        finally {
            if (rvcRan)
                rvd(num);
        }
    }

    internal unsafe static void* DestroyFacNode(std._Fac_node* node, uint flags) {
        // mrm always runs. Memory is freed only when bit 0 of flags is set: flags 1 or 3 delete,
        // while flags 0 or 2 only run the cleanup. The pointer is returned either way and must not
        // be dereferenced after a delete.
        mrm(node);
        if ((flags & 1u) != 0u)
            delete((void*)node);
        return (void*)node;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static std.NativeHandle* AssignAdPointer(std.NativeHandle* target, std.NativeHandle* source) {
        // Only target is returned. source is never read, so the contents of target are left
        // unchanged.
        return target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static System.ModuleHandle GetThisModuleHandle() {
        // The module that defines ThisModule is the one whose metadata tokens ResolveMethodPointer
        // resolves.
        return typeof(ThisModule).Module.ModuleHandle;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken) {
        System.ModuleHandle moduleHandle = GetThisModuleHandle();
        // The value of the incoming pointer is treated as a metadata token, narrowed to int, and
        // resolved in this module. A token that is not a method in this module makes
        // ResolveMethodHandle throw.
        RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
        // GetFunctionPointer returns the entry point of the resolved method, which is then handed
        // back typed as a function pointer.
        IntPtr functionPointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }

    internal static void SetLayoutWidthA() {
        // Each layout setter stores one Layout.ScaleX or Layout.ScaleY result in its field. The
        // field keeps its previous value until the setter runs.
        biv = Layout.ScaleX(260);
    }

    internal static void SetLayoutWidthB() {
        bkd = Layout.ScaleX(260);
    }

    internal unsafe static GuiClr.DeviceTree.DeviceAddressVect_t* AllocateDeviceAddressVect(GuiClr.DeviceTree.DeviceAddressVect_t* vect) {
        // The vector is handed to rww, and the same pointer is returned for chaining.
        // FreeDeviceAddressVect undoes it through rwx.
        rww((std.cu*)vect);
        return vect;
    }

    internal unsafe static void FreeDeviceAddressVect(GuiClr.DeviceTree.DeviceAddressVect_t* vect) {
        rwx((std.cu*)vect);
    }

    internal unsafe static void DestroyCv(std.cv* item) {
        // The destroy methods below only reinterpret the pointer and forward it. Several different
        // types share one routine, for example rxu for dl, dm and dd.
        rxg((std.cy*)item);
    }

    internal unsafe static void DestroyDl(std.dl* item) {
        rxu((std.dn*)item);
    }

    internal unsafe static void DestroyDm(std.dm* item) {
        rxu((std.dn*)item);
    }

    internal unsafe static void DestroyDd(std.dd* item) {
        rxu((std.dn*)item);
    }

    internal unsafe static void* DeleteDeviceAddress(CmnSys.DeviceAddress* item, uint flags) {
        // DeleteDeviceAddress follows the same flag-bit-0 rule as DestroyFacNode: ryr always runs,
        // and delete runs only when bit 0 is set.
        ryr(item);
        if ((flags & 1u) != 0u)
            delete((void*)item);
        return (void*)item;
    }

    internal unsafe static void SetPrimarySae() {
        // The result of sae() or saf() is cached in a field, and each setter fills a separate
        // field.
        bpi = sae();
    }

    internal unsafe static void SetSecondarySae() {
        brz = sae();
    }

    internal unsafe static void SetTertiarySaf() {
        brb = saf();
    }

    internal static void SetPanelWidthLarge() {
        // Panel sizes are design values of 280, 250 and 200 wide, and 15, 32, 30 and 28 high,
        // scaled on the matching axis.
        bpy = Layout.ScaleX(280);
    }

    internal static void SetPanelWidthMedium() {
        bqu = Layout.ScaleX(250);
    }

    internal static void SetPanelHeightSmall() {
        brl = Layout.ScaleY(15);
    }

    internal static void SetPanelWidthSmall() {
        bpe = Layout.ScaleX(200);
    }

    internal static void SetPanelHeightMedium() {
        bqf = Layout.ScaleY(32);
    }

    internal static void SetPanelHeightRegular() {
        bri = Layout.ScaleY(30);
    }

    internal static void SetPanelHeightCompact() {
        bph = Layout.ScaleY(28);
    }

    internal static void SetPanelMarginX() {
        bqc = Layout.ScaleX(10);
    }

    internal unsafe static void* DeleteBoostCb(boost.BoostControlBlock* item, uint flags) {
        // The same flag rule applies as in DestroyFacNode: rvq always runs, and bit 0 of flags
        // also frees the memory.
        rvq(item);
        if ((flags & 1u) != 0u)
            delete((void*)item);
        return (void*)item;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static HandleLink* AllocateHl(HandleLink* handle) {
        // HandleLink, HandleHolder, HandleRef and HandleUnit each use the same 8-byte GCHandle
        // slot scheme as AllocateHandleSlot.
        IntPtr intPtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)handle = (long)((long*)intPtr.ToPointer());
        return handle;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreeHl(HandleLink* handle) {
        // The handle is freed and the slot zeroed, exactly as in FreeHandleSlot.
        nint intPtr = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static HandleHolder* AllocateHo(HandleHolder* handle) {
        IntPtr intPtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)handle = (long)((long*)intPtr.ToPointer());
        return handle;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreeHo(HandleHolder* handle) {
        nint intPtr = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static HandleRef* AllocateHr(HandleRef* handle) {
        IntPtr intPtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)handle = (long)((long*)intPtr.ToPointer());
        return handle;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreeHr(HandleRef* handle) {
        nint intPtr = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static HandleUnit* AllocateHu(HandleUnit* handle) {
        IntPtr intPtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)handle = (long)((long*)intPtr.ToPointer());
        return handle;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreeHu(HandleUnit* handle) {
        nint intPtr = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static HandleLink* CopyHl(HandleLink* target, HandleLink* source) {
        nint intPtr = new IntPtr(*(long*)source);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
        // A second, independent GCHandle is allocated on the same target object, so the object is
        // shared and not copied. Source and target now each own a handle and must each be freed.
        IntPtr intPtr2 = (nint)System.Runtime.InteropServices.GCHandle.Alloc(gCHandle.Target);
        *(long*)target = (long)((long*)intPtr2.ToPointer());
        return target;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static HandleHolder* CopyHo(HandleHolder* target, HandleHolder* source) {
        nint intPtr = new IntPtr(*(long*)source);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
        // CopyHo uses the same sharing rule as CopyHl: one object ends up with two handles, each
        // needing its own free.
        IntPtr intPtr2 = (nint)System.Runtime.InteropServices.GCHandle.Alloc(gCHandle.Target);
        *(long*)target = (long)((long*)intPtr2.ToPointer());
        return target;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static HandleRef* CopyHr(HandleRef* target, HandleRef* source) {
        nint intPtr = new IntPtr(*(long*)source);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
        // CopyHr allocates a new handle for the target while the source keeps its own.
        IntPtr intPtr2 = (nint)System.Runtime.InteropServices.GCHandle.Alloc(gCHandle.Target);
        *(long*)target = (long)((long*)intPtr2.ToPointer());
        return target;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static HandleUnit* CopyHu(HandleUnit* target, HandleUnit* source) {
        nint intPtr = new IntPtr(*(long*)source);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
        // CopyHu allocates a new handle for the target while the source keeps its own.
        IntPtr intPtr2 = (nint)System.Runtime.InteropServices.GCHandle.Alloc(gCHandle.Target);
        *(long*)target = (long)((long*)intPtr2.ToPointer());
        return target;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasChildPanel(ref GuiClr.App.ChildPanel pointee) {
        // The reference is only read, never changed.
        return pointee != null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsGdEmpty(boost.BoostGd* pointee) {
        // The result is true exactly when sad returns false.
        return !sad(pointee);
    }

    internal unsafe static void DestroyDg(boost.dg* item) {
        // DestroyDg reinterprets its pointer as a chunk type and forwards it to saw; DestroyDh
        // does the same with sax.
        saw((boost.Chunk03*)item);
    }

    internal unsafe static void DestroyDh(boost.dh* item) {
        sax((boost.Chunk12*)item);
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreeLf(lf* handle) {
        // The lf, le and lg free methods each follow the FreeHandleSlot pattern: the slot must
        // hold a live handle, and it ends at 0.
        nint intPtr = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreeLe(le* handle) {
        nint intPtr = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreeLg(lg* handle) {
        nint intPtr = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    internal unsafe static void DestroyOwlLh(NativeHandles.Block51* item) {
        // Each of these forwards to mye or myi after reinterpreting the block as the matching
        // type.
        mye((NativeHandles.li*)item);
    }

    internal unsafe static void DestroyOwlLj(NativeHandles.Block15* item) {
        myi((NativeHandles.lk*)item);
    }

    internal unsafe static void ReleaseCountedLo(boost.detail.lo* item) {
        // Every ReleaseCounted method reinterprets its pointer as sp_counted_base and passes it to
        // sao, so the types share one release routine.
        sao((boost.detail.sp_counted_base*)item);
    }

    internal unsafe static void ReleaseCountedLp(boost.detail.lp* item) {
        sao((boost.detail.sp_counted_base*)item);
    }

    internal static void SetMarginLeft() {
        // The margin, row, column and label sizes are scaled design values of 5, 60, 225 and 18.
        bzw = Layout.ScaleX(5);
    }

    internal static void SetRowHeight() {
        caq = Layout.ScaleY(60);
    }

    internal static void SetColumnWidth() {
        cae = Layout.ScaleX(225);
    }

    internal static void SetLabelHeight() {
        bzy = Layout.ScaleY(18);
    }

    internal static void SetToolWindowCaptionHeight() {
        // The tool-window caption height comes straight from the system and is not passed through
        // Layout.
        caj = System.Windows.Forms.SystemInformation.ToolWindowCaptionHeight;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasTimelinePanel(ref GuiClr.Timeline.TimelinePanel pointee) {
        // The timeline checks below read their arguments only and return true for any non-null
        // reference.
        return pointee != null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasTimelineControl(ref GuiClr.Timeline.TimelineControl pointee) {
        return pointee != null;
    }

    internal unsafe static void SetCachedSae() {
        // More cached sae() and saf() results follow, each in its own field.
        cby = sae();
    }

    internal unsafe static void SetCachedSaeB() {
        cdb = sae();
    }

    internal unsafe static void SetCachedSafB() {
        cck = saf();
    }

    internal unsafe static void ScgKs(std.ks* item) {
        // scg receives the item reinterpreted as std.md.
        scg((std.md*)item);
    }

    internal unsafe static void DestroyMl(std.ml* item) {
        // ml, mn, mo and mp share rxg, while mm goes to sdb.
        rxg((std.cy*)item);
    }

    internal unsafe static void DestroyMm(std.mm* item) {
        sdb((std.mq*)item);
    }

    internal unsafe static void DestroyMn(std.mn* item) {
        rxg((std.cy*)item);
    }

    internal unsafe static void DestroyMo(std.mo* item) {
        rxg((std.cy*)item);
    }

    internal unsafe static void DestroyMp(std.mp* item) {
        rxg((std.cy*)item);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsKhNonEmpty(boost.BoostKh* pointee) {
        // The result is true exactly when sdj returns false.
        return !sdj(pointee);
    }

    internal unsafe static void SetCachedSaeC() {
        cfe = sae();
    }

    internal unsafe static void SetCachedSaeD() {
        chy = sae();
    }

    internal unsafe static void SetCachedSafC() {
        cgt = saf();
    }

    internal unsafe static void DestroyNg(std.ng* item) {
        // DestroyNg and DestroyNh forward to sev and sfi after the cast.
        sev((std.nj*)item);
    }

    internal unsafe static void DestroyNh(std.nh* item) {
        sfi((std.mz*)item);
    }

    internal unsafe static void FreeAppDeviceAddressVect(GuiClr.App.DeviceAddressVect_t* vect) {
        // The App vector type is released through the same rwx routine as the DeviceTree vector.
        rwx((std.cu*)vect);
    }

    internal unsafe static void FreeTimelineBookmark(GuiClr.Timeline.Bookmark* item) {
        // The bookmark is released through rvq, the routine DeleteBoostCb uses, but it is never
        // deleted here.
        rvq((boost.BoostControlBlock*)item);
    }

    internal unsafe static void FreeNq(std.nq* item) {
        ryr((CmnSys.DeviceAddress*)item);
    }

    internal unsafe static void DestroyNw(std.nw* item) {
        // These destroy methods alternate among sha, shb, shc and shf, depending on the type each
        // cast targets.
        shb((std.oh*)item);
    }

    internal unsafe static void DestroyNx(std.nx* item) {
        shc((std.oi*)item);
    }

    internal unsafe static void DestroyNy(std.ny* item) {
        sha((std.og*)item);
    }

    internal unsafe static void DestroyNz(std.nz* item) {
        shf((std.ok*)item);
    }

    internal unsafe static void DestroyOa(std.oa* item) {
        shb((std.oh*)item);
    }

    internal unsafe static void DestroyOb(std.ob* item) {
        sha((std.og*)item);
    }

    internal unsafe static void DestroyOc(std.oc* item) {
        shb((std.oh*)item);
    }

    internal unsafe static void DestroyOd(std.od* item) {
        sha((std.og*)item);
    }

    internal unsafe static void DestroyOe(std.oe* item) {
        shb((std.oh*)item);
    }

    internal unsafe static void DestroyOf(std.of* item) {
        sha((std.og*)item);
    }

    internal static void DisposeCursor(ref System.Windows.Forms.Cursor pointee) {
        // The value is copied to a local, disposed if non-null, and the reference is then cleared.
        // A second call finds null and does nothing.
        System.Windows.Forms.Cursor cursor = pointee;
        if (cursor != null)
            ((System.IDisposable)cursor).Dispose();
        pointee = null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasOwlFr(NativeHandles.ViewControlRef pointee) {
        // The result is true when Get() on the view reference returns non-null.
        return pointee.Get() != null;
    }

    internal unsafe static void ReleaseCountedOo(boost.detail.oo* item) {
        sao((boost.detail.sp_counted_base*)item);
    }

    internal unsafe static void ReleaseCountedOp(boost.detail.op* item) {
        sao((boost.detail.sp_counted_base*)item);
    }

    internal unsafe static void* DeleteCmnBookmark(CmnSys.Bookmarks.Bookmark* item, uint flags) {
        // sjd always runs; the bookmark memory is freed only when bit 0 of flags is set.
        sjd(item);
        if ((flags & 1u) != 0u)
            delete((void*)item);
        return (void*)item;
    }

    internal unsafe static void* DeleteTimelineBookmark(GuiClr.Timeline.Bookmark* item, uint flags) {
        // rvq always runs; bit 0 of flags decides whether delete also frees the bookmark.
        rvq((boost.BoostControlBlock*)item);
        if ((flags & 1u) != 0u)
            delete((void*)item);
        return (void*)item;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreePb(PointerBlock* handle) {
        // The PointerBlock and PointerCell slots are freed and zeroed like FreeHandleSlot.
        nint intPtr = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreePc(PointerCell* handle) {
        nint intPtr = new IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    internal static void DisposeBitmap(ref System.Drawing.Bitmap pointee) {
        // The bitmap is disposed only when present and then set to null, so repeated calls are
        // harmless.
        System.Drawing.Bitmap bitmap = pointee;
        if (bitmap != null)
            ((System.IDisposable)bitmap).Dispose();
        pointee = null;
    }

    internal unsafe static void ReleaseCountedPe(boost.detail.pe* item) {
        sao((boost.detail.sp_counted_base*)item);
    }

    internal unsafe static void* DeleteGraphicsBuffer(CmnClient.Timeline.TimelineDataGraphicsBuffer* item, uint flags) {
        // ngq always runs; bit 0 of flags also frees the buffer memory.
        ngq(item);
        if ((flags & 1u) != 0u)
            delete((void*)item);
        return (void*)item;
    }

    internal static void SetScrollBarHeight() {
        // k_zoomSliderHeight takes the system horizontal scroll bar height as-is, without Layout
        // scaling.
        k_zoomSliderHeight = System.Windows.Forms.SystemInformation.HorizontalScrollBarHeight;
    }

    internal unsafe static void AdvanceTickTime(GuiClr.Timeline.TimelineTickScope_t scope, Eagle.DateTime* time) {
        // This moves time forward by one tick of scope, using a unit helper with the step count
        // shown, such as 3 for MONTH_3 or 250 for MS_250. Scopes of HOUR_3 and coarser pass
        // DateTimeKind.Local, and HOUR_1 and finer pass Unspecified. A scope not listed leaves
        // time unchanged.
        switch (scope) {
        case GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_YEAR_1:
            skq(time, 1, Eagle.DateTimeKind.Local);

            break;
        case GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MONTH_3:
            sko(time, 3, Eagle.DateTimeKind.Local);

            break;
        case GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MONTH_1:
            sko(time, 1, Eagle.DateTimeKind.Local);

            break;
        case GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_WEEK_1:
            skp(time, 1, Eagle.DateTimeKind.Local);

            break;
        case GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_DAY_1:
            skn(time, 1, Eagle.DateTimeKind.Local);

            break;
        case GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_HOUR_12:
            skm(time, 12, Eagle.DateTimeKind.Local);

            break;
        case GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_HOUR_6:
            skm(time, 6, Eagle.DateTimeKind.Local);

            break;
        case GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_HOUR_3:
            skm(time, 3, Eagle.DateTimeKind.Local);

            break;
        case GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_HOUR_1:
            skm(time, 1, Eagle.DateTimeKind.Unspecified);

            break;
        case GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MINUTE_30:
            skl(time, 30, Eagle.DateTimeKind.Unspecified);

            break;
        case GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MINUTE_15:
            skl(time, 15, Eagle.DateTimeKind.Unspecified);

            break;
        case GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MINUTE_5:
            skl(time, 5, Eagle.DateTimeKind.Unspecified);

            break;
        case GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MINUTE_1:
            skl(time, 1, Eagle.DateTimeKind.Unspecified);

            break;
        case GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_SECOND_30:
            skk(time, 30, Eagle.DateTimeKind.Unspecified);

            break;
        case GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_SECOND_15:
            skk(time, 15, Eagle.DateTimeKind.Unspecified);

            break;
        case GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_SECOND_5:
            skk(time, 5, Eagle.DateTimeKind.Unspecified);

            break;
        case GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_SECOND_1:
            skk(time, 1, Eagle.DateTimeKind.Unspecified);

            break;
        case GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MS_250:
            skj(time, 250u, Eagle.DateTimeKind.Unspecified);

            break;
        }

        return;
    }

    internal static GuiClr.Timeline.TimelineTickScope_t NextTickScope(GuiClr.Timeline.TimelineTickScope_t scope) {
        // This returns the next finer scope, though not always the adjacent enum value. DAY_1 goes
        // to HOUR_6, skipping HOUR_12. MINUTE_30 and MINUTE_15 both go to MINUTE_5, and MINUTE_1
        // goes to SECOND_15. Starting from YEAR_1, three calls step through MONTH_3, MONTH_1 and
        // WEEK_1. MS_250 maps to itself, so repeated calls settle there, and unknown values come
        // back unchanged.
        return scope switch {
            GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_YEAR_1 => GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MONTH_3, 
            GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MONTH_3 => GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MONTH_1, 
            GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MONTH_1 => GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_WEEK_1, 
            GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_WEEK_1 => GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_DAY_1, 
            GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_DAY_1 => GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_HOUR_6, 
            GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_HOUR_12 => GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_HOUR_3, 
            GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_HOUR_6 => GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_HOUR_1, 
            GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_HOUR_3 => GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MINUTE_30, 
            GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_HOUR_1 => GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MINUTE_15, 
            GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MINUTE_30 => GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MINUTE_5, 
            GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MINUTE_15 => GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MINUTE_5, 
            GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MINUTE_5 => GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MINUTE_1, 
            GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MINUTE_1 => GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_SECOND_15, 
            GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_SECOND_30 => GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_SECOND_5, 
            GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_SECOND_15 => GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_SECOND_5, 
            GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_SECOND_5 => GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_SECOND_1, 
            GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_SECOND_1 => GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MS_250, 
            GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MS_250 => GuiClr.Timeline.TimelineTickScope_t.TIMELINETICKSCOPE_MS_250, 
            _ => scope, 
        };
    }
}
