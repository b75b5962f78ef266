/*
 * Connects managed delegates to native cluster-management memory by storing each callback as a
 * GCHandle value in the first 8 bytes of a native slot. Matched Allocate, Get, Assign and Free
 * helpers create, read, duplicate and release those handles, so a slot's life runs Allocate or
 * Assign, then any number of Get calls, then exactly one Free. Many Release and Assign helpers for
 * differently shaped native layouts cast their argument to one of these slot types and forward to
 * the shared helpers, so those layouts keep the handle word at offset 0. Dispose helpers run a
 * cleanup call first and free the block only when bit 0 of flags is set. Wrap helpers combine a
 * callback with one extra argument through an adapter whose WrappedDelegate has the type several
 * Allocate helpers accept. BeginCloudClaimProxy starts an asynchronous cloud-claim proxy.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// The flag arrives as a one-byte boolean because of the U1 marshaling attribute. The
    /// CloudClaimResult pointer is passed on as is: this method neither copies nor frees what it
    /// points to.
    /// </summary>
    internal static unsafe void BeginCloudClaimProxy(GuiClr.App.CloudClaimHandler @pDelegate, [In] System.Windows.Forms.Control @pSynchronizationObject, CmnSys.Rpc.CloudClaimResult* @param1, [MarshalAs(UnmanagedType.U1)] bool @useSmartQueueing)
    {
        // The proxy lives only in this local. Once the method returns, nothing in this code refers
        // to it any more.
        EagleClr.CloudClaimProxy @_c_1_RedeclServerPostInfoOperationAsStackObject = new EagleClr.CloudClaimProxy(@pDelegate, @pSynchronizationObject, @param1);
        // True selects BeginInvokeUseSmartQueueing and false the plain BeginInvoke, so exactly one
        // begin call runs per invocation.
        if (@useSmartQueueing)
        {
            @_c_1_RedeclServerPostInfoOperationAsStackObject.BeginInvokeUseSmartQueueing();
        }
        else
        {
            @_c_1_RedeclServerPostInfoOperationAsStackObject.BeginInvoke();
        }
    }
    /// <summary>
    /// The ref parameter means the caller's own field or local is set to null, not a copy of it.
    /// The delegate object is left untouched, and other references to it stay usable.
    /// </summary>
    internal static void ClearCloudClaimHandler(ref GuiClr.App.CloudClaimHandler @pointee)
    {
        @pointee = (GuiClr.App.CloudClaimHandler)null;
    }
    /// <summary>
    /// Same reset through ref, for a variable of the unclaim handler type.
    /// </summary>
    internal static void ClearCloudUnclaimHandler(ref GuiClr.App.CloudUnclaimHandler @pointee)
    {
        @pointee = (GuiClr.App.CloudUnclaimHandler)null;
    }
    /// <summary>
    /// Same reset through ref, for the anonymous claim handler variable.
    /// </summary>
    internal static void ClearCloudAnonymousClaimHandler(ref GuiClr.App.CloudAnonymousClaimHandler @pointee)
    {
        @pointee = (GuiClr.App.CloudAnonymousClaimHandler)null;
    }
    /// <summary>
    /// Same reset through ref, for the anonymous claim status update handler variable.
    /// </summary>
    internal static void ClearCloudAnonymousClaimStatusUpdateHandler(ref GuiClr.App.CloudAnonymousClaimStatusUpdateHandler @pointee)
    {
        @pointee = (GuiClr.App.CloudAnonymousClaimStatusUpdateHandler)null;
    }
    /// <summary>
    /// The pointer returned is always the one passed in. When bit 0 of flags was set it points at
    /// freed memory, so callers must not dereference it then.
    /// </summary>
    internal static unsafe void* DisposeRpcFlb([In] CmnSys.Rpc.CloudClaimResult* @a, uint flags)
    {
        // Cleanup of the object's contents always runs. Bit 0 of flags decides whether its 248-byte
        // storage is also released. With flags = 1 the object is destroyed and freed, and with flags =
        // 0 it is only destroyed in place, as for stack or embedded instances.
        awaq(a);
        if ((flags & 1) != 0)
        {
            delete((void*)a, 248);
        }
        return (void*)a;
    }
    /// <summary>
    /// As with DisposeRpcFlb, the returned pointer equals a and no longer refers to live storage
    /// once bit 0 of flags has caused the delete.
    /// </summary>
    internal static unsafe void* DisposeRpcFlc([In] CmnSys.Rpc.CloudUnclaimRequest* @a, uint flags)
    {
        // The cleanup runs unconditionally. The 248-byte block is freed only when bit 0 of flags is
        // set.
        awar(a);
        if ((flags & 1) != 0)
        {
            delete((void*)a, 248);
        }
        return (void*)a;
    }
    /// <summary>
    /// Differs from the two methods above only in its cleanup call, awas. It uses the same 248-byte
    /// size for the delete.
    /// </summary>
    internal static unsafe void* DisposeRpcFld([In] CmnSys.Rpc.CloudAnonymousClaimRequest* @a, uint flags)
    {
        // Same pattern: contents are cleaned up first, and storage is freed only when bit 0 of flags
        // is set.
        awas(a);
        if ((flags & 1) != 0)
        {
            delete((void*)a, 248);
        }
        return (void*)a;
    }
    /// <summary>
    /// Cleanup runs through awat, and the 248-byte delete follows only when bit 0 of flags is set.
    /// For example, flags = 1 destroys and frees the block, while flags = 0 leaves the storage to
    /// its owner. The input pointer is returned in both cases.
    /// </summary>
    internal static unsafe void* DisposeRpcFle([In] CmnSys.Rpc.CloudAnonymousClaimStatusUpdate* @a, uint flags)
    {
        awat(a);
        if ((flags & 1) != 0)
        {
            delete((void*)a, 248);
        }
        return (void*)a;
    }
    /// <summary>
    /// Stores bjxa's result in the static field vqq. InitializeVjj calls bjxa again, so each of the
    /// two fields gets the result of its own call.
    /// </summary>
    internal static unsafe void InitializeVqq()
    {
        vqq = bjxa();
    }
    internal static unsafe void InitializeVjj()
    {
        vjj = bjxa();
    }
    /// <summary>
    /// Unlike vqq and vjj, vmr is filled from bjxb.
    /// </summary>
    internal static unsafe void InitializeVmr()
    {
        vmr = bjxb();
    }
    /// <summary>
    /// Runs the one-argument bmbx overload on a, viewed as fqf, and returns a unchanged so calls
    /// can be chained. The block itself is not freed here; DisposeClusterManagerNative is the
    /// variant that can free it.
    /// </summary>
    internal static unsafe GuiClr.App.ClusterManagerNativeImpl* ReleaseClusterManagerNative([In] GuiClr.App.ClusterManagerNativeImpl* @a)
    {
        bmbx((NativeLayouts.fqf*)a);
        return a;
    }
    /// <summary>
    /// FreeClusterManagerNative and FreeFqfHandle make the same bmbi call through an fri cast. They
    /// differ only in the pointer type they accept, and neither frees the block.
    /// </summary>
    internal static unsafe void FreeClusterManagerNative([In] GuiClr.App.ClusterManagerNativeImpl* @a)
    {
        bmbi((NativeLayouts.fri*)a);
    }
    internal static unsafe void FreeFqfHandle([In] NativeLayouts.fqf* @a)
    {
        bmbi((NativeLayouts.fri*)a);
    }
    /// <summary>
    /// Both pointers go to the two-argument bmbx overload as fqf, destination first. The
    /// destination comes back for chaining.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe GuiClr.App.ClusterManagerNativeImpl* AssignClusterManagerNative([In] GuiClr.App.ClusterManagerNativeImpl* @a, [In] GuiClr.App.ClusterManagerNativeImpl* source)
    {
        bmbx((NativeLayouts.fqf*)a, (NativeLayouts.fqf*)source);
        return a;
    }
    /// <summary>
    /// Reinterprets a as frg and hands it to bmbb. The declared layout and the frg view must
    /// therefore agree at the start of the block.
    /// </summary>
    internal static unsafe void ReleaseFqgHandle([In] NativeLayouts.NativeBlock64_57* @a)
    {
        bmbb((NativeLayouts.frg*)a);
    }
    /// <summary>
    /// Forwards destination and then source to awhx under the Wide88Block09 view, and returns the
    /// destination.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.fqh* AssignFqhHandle([In] NativeLayouts.fqh* @a, [In] NativeLayouts.fqh* source)
    {
        awhx((NativeLayouts.Wide88Block09*)a, (NativeLayouts.Wide88Block09*)source);
        return a;
    }
    /// <summary>
    /// Layout24Bytes82, Layout16Bytes75, Layout8Bytes64 and NativeBlock118Size8 all release through
    /// FreeClusterMgmtRequestHandle. Each of them must therefore keep its cluster-management handle
    /// in its first 8 bytes; otherwise Free would read and zero the wrong word.
    /// </summary>
    internal static unsafe void ReleaseFqjHandle([In] NativeLayouts.Layout24Bytes82* @a)
    {
        FreeClusterMgmtRequestHandle((ClusterMgmtNativeHandler*)a);
    }
    internal static unsafe void ReleaseFqkHandle([In] NativeLayouts.Layout16Bytes75* @a)
    {
        FreeClusterMgmtRequestHandle((ClusterMgmtNativeHandler*)a);
    }
    internal static unsafe void ReleaseFqlHandle([In] NativeLayouts.Layout8Bytes64* @a)
    {
        FreeClusterMgmtRequestHandle((ClusterMgmtNativeHandler*)a);
    }
    /// <summary>
    /// Both steps work from offset 0 of the same blocks, and the order matters. bkkh runs first on
    /// the BaseValue view, then the handle assignment overwrites the first 8 bytes with a fresh
    /// handle to the source's delegate. Swapping the two calls would let bkkh's write replace that
    /// new handle.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.Layout8Bytes64* AssignFqlHandle([In] NativeLayouts.Layout8Bytes64* @a, [In] NativeLayouts.Layout8Bytes64* source)
    {
        bkkh((NativeLayouts.BaseValue*)a, (NativeLayouts.BaseValue*)source);
        AssignClusterMgmtRequestHandle((ClusterMgmtNativeHandler*)a, (ClusterMgmtNativeHandler*)source);
        return a;
    }
    internal static unsafe void ReleaseFqmHandle([In] NativeLayouts.NativeBlock118Size8* @a)
    {
        FreeClusterMgmtRequestHandle((ClusterMgmtNativeHandler*)a);
    }
    /// <summary>
    /// Unlike AssignFqlHandle, this one has no bkkh step and only duplicates the handle slot.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.NativeBlock118Size8* AssignFqmHandle([In] NativeLayouts.NativeBlock118Size8* @a, [In] NativeLayouts.NativeBlock118Size8* source)
    {
        AssignClusterMgmtRequestHandle((ClusterMgmtNativeHandler*)a, (ClusterMgmtNativeHandler*)source);
        return a;
    }
    /// <summary>
    /// Reinterprets a as frf and passes it to bmaz.
    /// </summary>
    internal static unsafe void ReleaseFqnHandle([In] NativeLayouts.NativeBlock64_60* @a)
    {
        bmaz((NativeLayouts.frf*)a);
    }
    /// <summary>
    /// Copies through awik with both blocks viewed as Wide88Block10, destination first, and returns
    /// the destination.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.fqo* AssignFqoHandle([In] NativeLayouts.fqo* @a, [In] NativeLayouts.fqo* source)
    {
        awik((NativeLayouts.Wide88Block10*)a, (NativeLayouts.Wide88Block10*)source);
        return a;
    }
    /// <summary>
    /// This method and the next two, plus ReleaseFqtHandle, all end in
    /// FreeClusterMgmtDeviceGidsHandle. Each of these layouts must hold its GCHandle word at offset
    /// 0.
    /// </summary>
    internal static unsafe void ReleaseFqqHandle([In] NativeLayouts.Layout24Bytes84* @a)
    {
        FreeClusterMgmtDeviceGidsHandle((ClusterMgmtGidsNativeHandler*)a);
    }
    internal static unsafe void ReleaseFqrHandle([In] NativeLayouts.Layout16Bytes86* @a)
    {
        FreeClusterMgmtDeviceGidsHandle((ClusterMgmtGidsNativeHandler*)a);
    }
    internal static unsafe void ReleaseFqsHandle([In] NativeLayouts.Layout8Bytes63* @a)
    {
        FreeClusterMgmtDeviceGidsHandle((ClusterMgmtGidsNativeHandler*)a);
    }
    /// <summary>
    /// Follows the same order as AssignFqlHandle. bkkh runs first, then a new device-GIDs handle is
    /// written over the first 8 bytes.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.Layout8Bytes63* AssignFqsHandle([In] NativeLayouts.Layout8Bytes63* @a, [In] NativeLayouts.Layout8Bytes63* source)
    {
        bkkh((NativeLayouts.BaseValue*)a, (NativeLayouts.BaseValue*)source);
        AssignClusterMgmtDeviceGidsHandle((ClusterMgmtGidsNativeHandler*)a, (ClusterMgmtGidsNativeHandler*)source);
        return a;
    }
    internal static unsafe void ReleaseFqtHandle([In] NativeLayouts.NativeBlock117Size8* @a)
    {
        FreeClusterMgmtDeviceGidsHandle((ClusterMgmtGidsNativeHandler*)a);
    }
    /// <summary>
    /// Only the handle is duplicated here; no bkkh call precedes it.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.NativeBlock117Size8* AssignFqtHandle([In] NativeLayouts.NativeBlock117Size8* @a, [In] NativeLayouts.NativeBlock117Size8* source)
    {
        AssignClusterMgmtDeviceGidsHandle((ClusterMgmtGidsNativeHandler*)a, (ClusterMgmtGidsNativeHandler*)source);
        return a;
    }
    /// <summary>
    /// Reinterprets a as fre and passes it to bmax.
    /// </summary>
    internal static unsafe void ReleaseFquHandle([In] NativeLayouts.NativeBlock64_10* @a)
    {
        bmax((NativeLayouts.fre*)a);
    }
    /// <summary>
    /// Copies through awix under the Wide80Block03 view, destination first, and returns the
    /// destination.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.fqv* AssignFqvHandle([In] NativeLayouts.fqv* @a, [In] NativeLayouts.fqv* source)
    {
        awix((NativeLayouts.Wide80Block03*)a, (NativeLayouts.Wide80Block03*)source);
        return a;
    }
    /// <summary>
    /// Layout16Bytes77, Layout8Bytes65 and NativeBlock119Size8 release through
    /// FreeDeviceMgmtRequestHandle, which frees the GCHandle stored at offset 0 and zeroes that
    /// word.
    /// </summary>
    internal static unsafe void ReleaseFqxHandle([In] NativeLayouts.Layout16Bytes77* @a)
    {
        FreeDeviceMgmtRequestHandle((DeviceMgmtNativeHandler*)a);
    }
    internal static unsafe void ReleaseFqyHandle([In] NativeLayouts.Layout8Bytes65* @a)
    {
        FreeDeviceMgmtRequestHandle((DeviceMgmtNativeHandler*)a);
    }
    /// <summary>
    /// bkkh runs first on the BaseValue view. Then the device-management handle is duplicated into
    /// the first 8 bytes, so the handle write is the one that remains.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.Layout8Bytes65* AssignFqyHandle([In] NativeLayouts.Layout8Bytes65* @a, [In] NativeLayouts.Layout8Bytes65* source)
    {
        bkkh((NativeLayouts.BaseValue*)a, (NativeLayouts.BaseValue*)source);
        AssignDeviceMgmtRequestHandle((DeviceMgmtNativeHandler*)a, (DeviceMgmtNativeHandler*)source);
        return a;
    }
    internal static unsafe void ReleaseFraHandle([In] NativeLayouts.NativeBlock119Size8* @a)
    {
        FreeDeviceMgmtRequestHandle((DeviceMgmtNativeHandler*)a);
    }
    /// <summary>
    /// Only the handle slot is duplicated, with no bkkh step.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.NativeBlock119Size8* AssignFraHandle([In] NativeLayouts.NativeBlock119Size8* @a, [In] NativeLayouts.NativeBlock119Size8* source)
    {
        AssignDeviceMgmtRequestHandle((DeviceMgmtNativeHandler*)a, (DeviceMgmtNativeHandler*)source);
        return a;
    }
    /// <summary>
    /// Reads the first 8 bytes at a as a GCHandle value and returns its target cast to
    /// DeviceMgmtRequestHandler. The handle is not freed, so the slot can be read any number of
    /// times. A slot holding 0 makes the GCHandle conversion throw InvalidOperationException. A
    /// target of another type throws InvalidCastException, and a handle made for null yields null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe GuiClr.App.DeviceMgmtRequestHandler GetDeviceMgmtRequestHandler(DeviceMgmtNativeHandler* @a)
    {
        // The 64-bit read matches the 64-bit write made by the Allocate and Assign helpers for
        // this slot type.
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)a));
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        return (GuiClr.App.DeviceMgmtRequestHandler)@_gch.Target;
    }
    /// <summary>
    /// Frees the handle stored at a and then writes 0 into the slot, so this slot no longer keeps
    /// the delegate alive. A second Free on the same slot reads 0 and throws, because zero cannot
    /// be converted to a GCHandle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeDeviceMgmtRequestHandle(DeviceMgmtNativeHandler* @a)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)a));
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        // Free runs before the slot is zeroed. If it throws, the slot keeps its previous value.
        @_gch.Free();
        *(long*)((void*)a) = (long)0;
    }
    /// <summary>
    /// Gives a its own new handle to r's delegate instead of copying r's handle value, so a and r
    /// can each be freed once, independently. The old content of a is overwritten without being
    /// read, so a should not hold a live handle on entry.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe DeviceMgmtNativeHandler* AssignDeviceMgmtRequestHandle(DeviceMgmtNativeHandler* @a, DeviceMgmtNativeHandler* @r)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)r));
        IntPtr @ptr = default(IntPtr);
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        // For example, if r holds handle H1 to delegate D, then a receives a new handle H2 to D.
        // Freeing H1 later still leaves D reachable through H2.
        @ptr = (IntPtr)(GCHandle.Alloc(@_gch.Target));
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// GCHandle.Alloc with a single argument makes a Normal handle. It keeps t alive until freed
    /// but does not fix its address. The handle's integer value is stored in the first 8 bytes at
    /// a, and a is returned. Calling this twice on one slot without a Free in between leaves the
    /// first handle unreachable from the slot.
    /// </summary>
    internal static unsafe DeviceMgmtNativeHandler* AllocateDeviceMgmtRequestHandle(DeviceMgmtNativeHandler* @a, GuiClr.App.DeviceMgmtRequestHandler @t)
    {
        IntPtr @ptr = (IntPtr)GCHandle.Alloc(t);
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Same read-only lookup as GetDeviceMgmtRequestHandler, for slots filled by
    /// AllocateClusterMgmtDeviceGidsHandle. A zero slot throws on conversion, and a target of
    /// another type fails the cast.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe GuiClr.App.ClusterMgmtDeviceGidsRequestHandler GetClusterMgmtDeviceGidsRequestHandler(ClusterMgmtGidsNativeHandler* @a)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)a));
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        return (GuiClr.App.ClusterMgmtDeviceGidsRequestHandler)@_gch.Target;
    }
    /// <summary>
    /// Frees the device-GIDs handle and zeroes the word. Every Release helper for the device-GIDs
    /// layouts above ends here, so each such layout must be released once only.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeClusterMgmtDeviceGidsHandle(ClusterMgmtGidsNativeHandler* @a)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)a));
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @_gch.Free();
        *(long*)((void*)a) = (long)0;
    }
    /// <summary>
    /// Allocates a second handle to r's target and stores it in a. Afterwards each slot owns its
    /// own handle and needs its own Free.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ClusterMgmtGidsNativeHandler* AssignClusterMgmtDeviceGidsHandle(ClusterMgmtGidsNativeHandler* @a, ClusterMgmtGidsNativeHandler* @r)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)r));
        IntPtr @ptr = default(IntPtr);
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @ptr = (IntPtr)(GCHandle.Alloc(@_gch.Target));
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Wraps t in a new Normal GCHandle and stores its value at offset 0 of a. The slot must later
    /// be cleared through FreeClusterMgmtDeviceGidsHandle or one of the Release helpers that
    /// forward to it.
    /// </summary>
    internal static unsafe ClusterMgmtGidsNativeHandler* AllocateClusterMgmtDeviceGidsHandle(ClusterMgmtGidsNativeHandler* @a, GuiClr.App.ClusterMgmtDeviceGidsRequestHandler @t)
    {
        IntPtr @ptr = (IntPtr)GCHandle.Alloc(t);
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Returns the ClusterMgmtRequestHandler held by the slot without releasing the handle. The
    /// throwing cases are the same as for the other Get helpers: a zero slot, or a target of
    /// another type.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe GuiClr.App.ClusterMgmtRequestHandler GetClusterMgmtRequestHandler(ClusterMgmtNativeHandler* @a)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)a));
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        return (GuiClr.App.ClusterMgmtRequestHandler)@_gch.Target;
    }
    /// <summary>
    /// Shared end point for ReleaseFqj, ReleaseFqk, ReleaseFql and ReleaseFqm. The handle is freed
    /// and the word set to 0, which makes any later Get or Free on the same slot throw.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeClusterMgmtRequestHandle(ClusterMgmtNativeHandler* @a)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)a));
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @_gch.Free();
        *(long*)((void*)a) = (long)0;
    }
    /// <summary>
    /// Duplicates r's delegate into a fresh handle for a. AssignFqlHandle and AssignFqmHandle call
    /// this after their own steps, if any.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ClusterMgmtNativeHandler* AssignClusterMgmtRequestHandle(ClusterMgmtNativeHandler* @a, ClusterMgmtNativeHandler* @r)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)r));
        IntPtr @ptr = default(IntPtr);
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @ptr = (IntPtr)(GCHandle.Alloc(@_gch.Target));
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Stores a Normal GCHandle for t at offset 0 of a and returns a. The ClusterMgmtRequestHandler
    /// then stays alive until the slot is freed.
    /// </summary>
    internal static unsafe ClusterMgmtNativeHandler* AllocateClusterMgmtRequestHandle(ClusterMgmtNativeHandler* @a, GuiClr.App.ClusterMgmtRequestHandler @t)
    {
        IntPtr @ptr = (IntPtr)GCHandle.Alloc(t);
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Runs the same bmbi call as FreeClusterManagerNative but can also release the block, whose
    /// size here is 16 bytes rather than the 248 used by the Rpc dispose helpers. The pointer is
    /// returned whether or not it was freed.
    /// </summary>
    internal static unsafe void* DisposeClusterManagerNative([In] GuiClr.App.ClusterManagerNativeImpl* @a, uint flags)
    {
        // The native part is released first. The 16-byte block is freed only when bit 0 of flags is
        // set, for example flags = 3 frees it and flags = 2 does not.
        bmbi((NativeLayouts.fri*)a);
        if ((flags & 1) != 0)
        {
            delete((void*)a, 16);
        }
        return (void*)a;
    }
    /// <summary>
    /// Cleanup runs through bmeb, then a 16-byte delete follows only when bit 0 of flags is set.
    /// For example, flags = 1 frees the block and flags = 0 does not. The input pointer is returned
    /// either way.
    /// </summary>
    internal static unsafe void* DisposeFqaHandle([In] NativeLayouts.OpaqueBlock16_061* @a, uint flags)
    {
        bmeb(a);
        if ((flags & 1) != 0)
        {
            delete((void*)a, 16);
        }
        return (void*)a;
    }
    /// <summary>
    /// Builds a ViewRequestResultAdapter from dlg and addedArg and returns only its
    /// WrappedDelegate. That delegate's type, ViewRequestResultCb, is the type AllocateFwoHandle
    /// accepts.
    /// </summary>
    internal static GuiClr.App.ViewRequestResultCb WrapViewRequestCallback(GuiClr.App.ViewRequestWithHandlerResultCb @dlg, GuiClr.App.ClusterMgmtRequestHandler @addedArg)
    {
        return new EagleClr.ViewRequestResultAdapter(dlg, addedArg).@WrappedDelegate;
    }
    /// <summary>
    /// Same adapter pattern, with an EagleClr.ErrorHandler as the extra argument. The
    /// AddServerNodeResultHandler it returns matches what AllocateFwmHandle takes.
    /// </summary>
    internal static GuiClr.App.AddServerNodeResultHandler WrapNodeServiceAddResponse(GuiClr.App.NodeServiceAddResponseHandler @dlg, EagleClr.ErrorHandler @addedArg)
    {
        return new EagleClr.AddServerNodeResultAdapter(dlg, addedArg).@WrappedDelegate;
    }
    /// <summary>
    /// Returns a SaveSharedPeerInfoResultHandler, the type AllocateFwlHandle accepts, built from
    /// dlg and an error handler.
    /// </summary>
    internal static GuiClr.App.SaveSharedPeerInfoResultHandler WrapSaveSharedPeerInfoResponse(GuiClr.App.NodeServiceSaveSharedPeerInfoResponseHandler @dlg, EagleClr.ErrorHandler @addedArg)
    {
        return new EagleClr.SaveSharedPeerInfoResultAdapter(dlg, addedArg).@WrappedDelegate;
    }
    /// <summary>
    /// Pairs the forget response delegate with an error handler. The resulting
    /// ForgetClusterResultHandler matches AllocateFwkHandle.
    /// </summary>
    internal static GuiClr.App.ForgetClusterResultHandler WrapForgetResponse(GuiClr.App.NodeServiceForgetResponseHandler @dlg, EagleClr.ErrorHandler @addedArg)
    {
        return new EagleClr.ForgetClusterResultAdapter(dlg, addedArg).@WrappedDelegate;
    }
    /// <summary>
    /// Here the extra argument is a ClusterGid. The DirectoryViewChangedHandler it returns is the
    /// type AllocateFwjHandle accepts.
    /// </summary>
    internal static GuiClr.App.DirectoryViewChangedHandler WrapViewChangedCallback(GuiClr.App.ViewChangedWithClusterCb @dlg, GuiClr.App.ClusterGid @addedArg)
    {
        return new EagleClr.DirectoryViewChangedAdapter(dlg, addedArg).@WrappedDelegate;
    }
    /// <summary>
    /// Takes a ClusterGid as the extra argument and returns a DirectoryViewClosedHandler, the type
    /// AllocateFwiHandle accepts.
    /// </summary>
    internal static GuiClr.App.DirectoryViewClosedHandler WrapViewClosedCallback(GuiClr.App.ViewClosedWithClusterCb @dlg, GuiClr.App.ClusterGid @addedArg)
    {
        return new EagleClr.DirectoryViewClosedAdapter(dlg, addedArg).@WrappedDelegate;
    }
    /// <summary>
    /// Pairs the error callback with a ClusterGid. It returns GuiClr.ErrorHandler, a different type
    /// from the EagleClr.ErrorHandler taken by the other Wrap helpers.
    /// </summary>
    internal static GuiClr.ErrorHandler WrapErrorHandlerCallback(GuiClr.App.ErrorHandlerWithClusterCb @dlg, GuiClr.App.ClusterGid @addedArg)
    {
        return new EagleClr.ErrorHandlerAdapter(dlg, addedArg).@WrappedDelegate;
    }
    /// <summary>
    /// The result type, RemoveInstallerResultHandler, matches AllocateFwdHandle.
    /// </summary>
    internal static GuiClr.App.RemoveInstallerResultHandler WrapRemoveInstallerResponse(GuiClr.App.RemoveInstallerResponseHandler @dlg, EagleClr.ErrorHandler @addedArg)
    {
        return new EagleClr.RemoveInstallerResultAdapter(dlg, addedArg).@WrappedDelegate;
    }
    /// <summary>
    /// The only Wrap helper whose extra argument is an RsuErrorHandler. Its UpgradeResultHandler
    /// result matches AllocateFwcHandle.
    /// </summary>
    internal static GuiClr.App.UpgradeResultHandler WrapUpgradeResponse(GuiClr.App.UpgradeResponseHandler @dlg, EagleClr.RsuErrorHandler @addedArg)
    {
        return new EagleClr.UpgradeResultAdapter(dlg, addedArg).@WrappedDelegate;
    }
    /// <summary>
    /// Returns an AddSiteViewItemResultHandler, which AllocateFvzHandle accepts.
    /// </summary>
    internal static GuiClr.App.AddSiteViewItemResultHandler WrapAddSiteViewItemResponse(GuiClr.App.AddSiteViewItemResponseHandler @dlg, EagleClr.ErrorHandler @addedArg)
    {
        return new EagleClr.AddSiteViewItemResultAdapter(dlg, addedArg).@WrappedDelegate;
    }
    /// <summary>
    /// Frees the fvy slot's handle and zeroes it, with the same rules as
    /// FreeDeviceMgmtRequestHandle. AllocateFvyHandle fills this slot with a
    /// RemoveSiteViewItemCompletedCb.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeFvyHandle(fvy* @a)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)a));
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @_gch.Free();
        *(long*)((void*)a) = (long)0;
    }
    /// <summary>
    /// Gives a a new handle to the delegate held by r. The destination's previous handle is not
    /// freed here.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe fvy* AssignFvyHandle(fvy* @a, fvy* @r)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)r));
        IntPtr @ptr = default(IntPtr);
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @ptr = (IntPtr)(GCHandle.Alloc(@_gch.Target));
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Releases the fvz slot, which holds an AddSiteViewItemResultHandler when filled by
    /// AllocateFvzHandle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeFvzHandle(fvz* @a)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)a));
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @_gch.Free();
        *(long*)((void*)a) = (long)0;
    }
    /// <summary>
    /// Duplicates the fvz handle so that a and r each own one.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe fvz* AssignFvzHandle(fvz* @a, fvz* @r)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)r));
        IntPtr @ptr = default(IntPtr);
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @ptr = (IntPtr)(GCHandle.Alloc(@_gch.Target));
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Releases the fwa slot, which holds a TriggerMacroRpcCompletedCb when filled by
    /// AllocateFwaHandle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeFwaHandle(fwa* @a)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)a));
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @_gch.Free();
        *(long*)((void*)a) = (long)0;
    }
    /// <summary>
    /// Same duplication rule: a new handle for a, and r is left unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe fwa* AssignFwaHandle(fwa* @a, fwa* @r)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)r));
        IntPtr @ptr = default(IntPtr);
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @ptr = (IntPtr)(GCHandle.Alloc(@_gch.Target));
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Releases the fwc slot holding an UpgradeResultHandler and writes 0 back.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeFwcHandle(fwc* @a)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)a));
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @_gch.Free();
        *(long*)((void*)a) = (long)0;
    }
    /// <summary>
    /// Copies the fwc slot's target into a newly allocated handle for a.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe fwc* AssignFwcHandle(fwc* @a, fwc* @r)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)r));
        IntPtr @ptr = default(IntPtr);
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @ptr = (IntPtr)(GCHandle.Alloc(@_gch.Target));
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Releases the fwd slot holding a RemoveInstallerResultHandler.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeFwdHandle(fwd* @a)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)a));
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @_gch.Free();
        *(long*)((void*)a) = (long)0;
    }
    /// <summary>
    /// a ends up with its own handle to r's delegate, so both slots need separate Free calls.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe fwd* AssignFwdHandle(fwd* @a, fwd* @r)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)r));
        IntPtr @ptr = default(IntPtr);
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @ptr = (IntPtr)(GCHandle.Alloc(@_gch.Target));
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Releases the fwf slot, which AllocateFwfHandle fills with a ViewClosedCb.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeFwfHandle(fwf* @a)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)a));
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @_gch.Free();
        *(long*)((void*)a) = (long)0;
    }
    /// <summary>
    /// Duplicates the fwf handle into a.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe fwf* AssignFwfHandle(fwf* @a, fwf* @r)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)r));
        IntPtr @ptr = default(IntPtr);
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @ptr = (IntPtr)(GCHandle.Alloc(@_gch.Target));
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Releases the fwg slot, which AllocateFwgHandle fills with a ViewChangedCb.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeFwgHandle(fwg* @a)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)a));
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @_gch.Free();
        *(long*)((void*)a) = (long)0;
    }
    /// <summary>
    /// Duplicates the fwg handle into a.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe fwg* AssignFwgHandle(fwg* @a, fwg* @r)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)r));
        IntPtr @ptr = default(IntPtr);
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @ptr = (IntPtr)(GCHandle.Alloc(@_gch.Target));
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Releases the fwi slot holding a DirectoryViewClosedHandler, such as one produced by
    /// WrapViewClosedCallback.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeFwiHandle(fwi* @a)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)a));
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @_gch.Free();
        *(long*)((void*)a) = (long)0;
    }
    /// <summary>
    /// Duplicates the fwi handle into a.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe fwi* AssignFwiHandle(fwi* @a, fwi* @r)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)r));
        IntPtr @ptr = default(IntPtr);
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @ptr = (IntPtr)(GCHandle.Alloc(@_gch.Target));
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Releases the fwj slot holding a DirectoryViewChangedHandler.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeFwjHandle(fwj* @a)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)a));
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @_gch.Free();
        *(long*)((void*)a) = (long)0;
    }
    /// <summary>
    /// Duplicates the fwj handle into a.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe fwj* AssignFwjHandle(fwj* @a, fwj* @r)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)r));
        IntPtr @ptr = default(IntPtr);
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @ptr = (IntPtr)(GCHandle.Alloc(@_gch.Target));
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Releases the fwk slot holding a ForgetClusterResultHandler.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeFwkHandle(fwk* @a)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)a));
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @_gch.Free();
        *(long*)((void*)a) = (long)0;
    }
    /// <summary>
    /// Duplicates the fwk handle into a.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe fwk* AssignFwkHandle(fwk* @a, fwk* @r)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)r));
        IntPtr @ptr = default(IntPtr);
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @ptr = (IntPtr)(GCHandle.Alloc(@_gch.Target));
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Releases the fwl slot holding a SaveSharedPeerInfoResultHandler.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeFwlHandle(fwl* @a)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)a));
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @_gch.Free();
        *(long*)((void*)a) = (long)0;
    }
    /// <summary>
    /// Duplicates the fwl handle into a.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe fwl* AssignFwlHandle(fwl* @a, fwl* @r)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)r));
        IntPtr @ptr = default(IntPtr);
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @ptr = (IntPtr)(GCHandle.Alloc(@_gch.Target));
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Releases the fwm slot holding an AddServerNodeResultHandler.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeFwmHandle(fwm* @a)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)a));
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @_gch.Free();
        *(long*)((void*)a) = (long)0;
    }
    /// <summary>
    /// Duplicates the fwm handle into a.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe fwm* AssignFwmHandle(fwm* @a, fwm* @r)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)r));
        IntPtr @ptr = default(IntPtr);
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @ptr = (IntPtr)(GCHandle.Alloc(@_gch.Target));
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Releases the fwn slot holding a DeviceMgmtCbHandler.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeFwnHandle(fwn* @a)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)a));
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @_gch.Free();
        *(long*)((void*)a) = (long)0;
    }
    /// <summary>
    /// Duplicates the fwn handle into a.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe fwn* AssignFwnHandle(fwn* @a, fwn* @r)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)r));
        IntPtr @ptr = default(IntPtr);
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @ptr = (IntPtr)(GCHandle.Alloc(@_gch.Target));
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Releases the fwo slot holding a ViewRequestResultCb.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeFwoHandle(fwo* @a)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)a));
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @_gch.Free();
        *(long*)((void*)a) = (long)0;
    }
    /// <summary>
    /// Duplicates the fwo handle into a.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe fwo* AssignFwoHandle(fwo* @a, fwo* @r)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)r));
        IntPtr @ptr = default(IntPtr);
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @ptr = (IntPtr)(GCHandle.Alloc(@_gch.Target));
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Same free-then-zero sequence for fwp slots. A slot already at 0 throws on conversion.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeFwpHandle(fwp* @a)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)a));
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @_gch.Free();
        *(long*)((void*)a) = (long)0;
    }
    /// <summary>
    /// Same duplication rule for fwp: a fresh handle for a, with r unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe fwp* AssignFwpHandle(fwp* @a, fwp* @r)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)r));
        IntPtr @ptr = default(IntPtr);
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @ptr = (IntPtr)(GCHandle.Alloc(@_gch.Target));
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Same free-then-zero sequence for fwq slots.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeFwqHandle(fwq* @a)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)a));
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @_gch.Free();
        *(long*)((void*)a) = (long)0;
    }
    /// <summary>
    /// Same duplication rule for fwq.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe fwq* AssignFwqHandle(fwq* @a, fwq* @r)
    {
        IntPtr @_addr_1 = (IntPtr)(*(long*)((void*)r));
        IntPtr @ptr = default(IntPtr);
        GCHandle @_gch = default(GCHandle);
        @_gch = (GCHandle)@_addr_1;
        @ptr = (IntPtr)(GCHandle.Alloc(@_gch.Target));
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// The 24-byte size is specific to JobCfg_t, unlike the 16 and 248 bytes used above. The input
    /// pointer is returned whether or not it was freed.
    /// </summary>
    internal static unsafe void* DisposeJobCfg([In] CmnSys.Jobs.JobCfg_t* @a, uint flags)
    {
        // The job configuration contents are always released. Its 24 bytes are freed only when bit
        // 0 of flags is set.
        bmfb(a);
        if ((flags & 1) != 0)
        {
            delete((void*)a, 24);
        }
        return (void*)a;
    }
    /// <summary>
    /// These four methods reinterpret their argument as _Ref_count_base and pass it to bjxg, so
    /// fwr, fwh, fwe and fwb must each begin with that layout. Nothing is deleted directly here.
    /// </summary>
    internal static unsafe void ReleaseFwrRefCount([In] NativeLayouts.fwr* @a)
    {
        bjxg((NativeLayouts._Ref_count_base*)a);
    }
    internal static unsafe void ReleaseFwhRefCount([In] NativeLayouts.fwh* @a)
    {
        bjxg((NativeLayouts._Ref_count_base*)a);
    }
    internal static unsafe void ReleaseFweRefCount([In] NativeLayouts.fwe* @a)
    {
        bjxg((NativeLayouts._Ref_count_base*)a);
    }
    internal static unsafe void ReleaseFwbRefCount([In] NativeLayouts.fwb* @a)
    {
        bjxg((NativeLayouts._Ref_count_base*)a);
    }
    /// <summary>
    /// Stores a Normal GCHandle for the RemoveSiteViewItemCompletedCb at offset 0 of a. It must
    /// later be released with FreeFvyHandle.
    /// </summary>
    internal static unsafe fvy* AllocateFvyHandle(fvy* @a, GuiClr.App.RemoveSiteViewItemCompletedCb @t)
    {
        IntPtr @ptr = (IntPtr)GCHandle.Alloc(t);
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Holds the AddSiteViewItemResultHandler alive until FreeFvzHandle runs on the same slot.
    /// </summary>
    internal static unsafe fvz* AllocateFvzHandle(fvz* @a, GuiClr.App.AddSiteViewItemResultHandler @t)
    {
        IntPtr @ptr = (IntPtr)GCHandle.Alloc(t);
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Fills an fwa slot with a handle to the TriggerMacroRpcCompletedCb. FreeFwaHandle is the
    /// matching release.
    /// </summary>
    internal static unsafe fwa* AllocateFwaHandle(fwa* @a, GuiClr.App.TriggerMacroRpcCompletedCb @t)
    {
        IntPtr @ptr = (IntPtr)GCHandle.Alloc(t);
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Stores a handle to the UpgradeResultHandler, for example the delegate returned by
    /// WrapUpgradeResponse.
    /// </summary>
    internal static unsafe fwc* AllocateFwcHandle(fwc* @a, GuiClr.App.UpgradeResultHandler @t)
    {
        IntPtr @ptr = (IntPtr)GCHandle.Alloc(t);
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Stores a handle to the RemoveInstallerResultHandler, the type WrapRemoveInstallerResponse
    /// returns.
    /// </summary>
    internal static unsafe fwd* AllocateFwdHandle(fwd* @a, GuiClr.App.RemoveInstallerResultHandler @t)
    {
        IntPtr @ptr = (IntPtr)GCHandle.Alloc(t);
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Fills an fwf slot with a ViewClosedCb handle, to be released by FreeFwfHandle.
    /// </summary>
    internal static unsafe fwf* AllocateFwfHandle(fwf* @a, GuiClr.App.ViewClosedCb @t)
    {
        IntPtr @ptr = (IntPtr)GCHandle.Alloc(t);
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Fills an fwg slot with a ViewChangedCb handle, to be released by FreeFwgHandle.
    /// </summary>
    internal static unsafe fwg* AllocateFwgHandle(fwg* @a, GuiClr.App.ViewChangedCb @t)
    {
        IntPtr @ptr = (IntPtr)GCHandle.Alloc(t);
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Accepts the DirectoryViewClosedHandler type that WrapViewClosedCallback produces.
    /// </summary>
    internal static unsafe fwi* AllocateFwiHandle(fwi* @a, GuiClr.App.DirectoryViewClosedHandler @t)
    {
        IntPtr @ptr = (IntPtr)GCHandle.Alloc(t);
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Accepts the DirectoryViewChangedHandler type that WrapViewChangedCallback produces.
    /// </summary>
    internal static unsafe fwj* AllocateFwjHandle(fwj* @a, GuiClr.App.DirectoryViewChangedHandler @t)
    {
        IntPtr @ptr = (IntPtr)GCHandle.Alloc(t);
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Accepts the ForgetClusterResultHandler type that WrapForgetResponse produces.
    /// </summary>
    internal static unsafe fwk* AllocateFwkHandle(fwk* @a, GuiClr.App.ForgetClusterResultHandler @t)
    {
        IntPtr @ptr = (IntPtr)GCHandle.Alloc(t);
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Accepts the SaveSharedPeerInfoResultHandler type that WrapSaveSharedPeerInfoResponse
    /// produces.
    /// </summary>
    internal static unsafe fwl* AllocateFwlHandle(fwl* @a, GuiClr.App.SaveSharedPeerInfoResultHandler @t)
    {
        IntPtr @ptr = (IntPtr)GCHandle.Alloc(t);
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Accepts the AddServerNodeResultHandler type that WrapNodeServiceAddResponse produces.
    /// </summary>
    internal static unsafe fwm* AllocateFwmHandle(fwm* @a, GuiClr.App.AddServerNodeResultHandler @t)
    {
        IntPtr @ptr = (IntPtr)GCHandle.Alloc(t);
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Stores a DeviceMgmtCbHandler handle in an fwn slot. This is separate from the
    /// DeviceMgmtRequestHandler slots handled earlier.
    /// </summary>
    internal static unsafe fwn* AllocateFwnHandle(fwn* @a, GuiClr.App.DeviceMgmtCbHandler @t)
    {
        IntPtr @ptr = (IntPtr)GCHandle.Alloc(t);
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
    /// <summary>
    /// Accepts the ViewRequestResultCb type that WrapViewRequestCallback produces. Each call
    /// allocates a new handle, so a filled slot must be freed before it is filled again.
    /// </summary>
    internal static unsafe fwo* AllocateFwoHandle(fwo* @a, GuiClr.App.ViewRequestResultCb @t)
    {
        IntPtr @ptr = (IntPtr)GCHandle.Alloc(t);
        *(long*)((void*)a) = (long)@ptr.ToPointer();
        return a;
    }
}
