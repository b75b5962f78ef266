/*
 * Links native memory blocks to managed delegates and objects. Each root structure keeps its
 * managed target alive by storing a GCHandle, as a 64-bit value, in its first 8 bytes. The Alloc,
 * Copy, Get and Free helpers create, duplicate, read and release that slot: Alloc or Copy must
 * fill it before Get or Free use it, and Free zeroes it afterwards. The Begin...Invoke helpers
 * hand a delegate, a Control and the native arguments to an invoker object. Teardown helpers
 * either run a destroy routine alone or also delete the block with a fixed byte size when bit 0 of
 * flags is set. The many ReleaseRefCount overloads all forward to ReleaseRefCountBase.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

internal partial class Module1
{
	/// <summary>
	/// Copying a root allocates a second handle to the same target instead of copying the 64-bit
	/// value, so source and destination each own a handle and each is freed once. Copying the raw
	/// value would leave two roots freeing one handle. Whatever a's slot held before is overwritten
	/// without being freed.
	/// </summary>
	[SpecialName]
	internal static unsafe DeviceCmdResultRoot* CopyGcHandle(DeviceCmdResultRoot* a, DeviceCmdResultRoot* r)
	{
		// r's slot must hold a live handle. A zeroed slot, as FreeGcHandle leaves it, is not a
		// valid handle for GCHandle.FromIntPtr.
		GCHandle source = GCHandle.FromIntPtr(new IntPtr(*(long*)r));
		IntPtr copy = GCHandle.ToIntPtr(GCHandle.Alloc(source.Target));
		*(long*)a = copy.ToInt64();
		return a;
	}

	/// <summary>
	/// Freeing releases the handle so the target becomes collectable, then zeroes the slot. Freeing
	/// the same slot a second time would pass zero to GCHandle.FromIntPtr.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandle(NotificationRoot* a)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)a));
		handle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Same duplicate-handle copy as the DeviceCmdResultRoot overload, applied to notification
	/// roots.
	/// </summary>
	[SpecialName]
	internal static unsafe NotificationRoot* CopyGcHandle(NotificationRoot* a, NotificationRoot* r)
	{
		GCHandle source = GCHandle.FromIntPtr(new IntPtr(*(long*)r));
		IntPtr copy = GCHandle.ToIntPtr(GCHandle.Alloc(source.Target));
		*(long*)a = copy.ToInt64();
		return a;
	}

	/// <summary>
	/// Runs the native destructor and then, if bit 0 of flags is set, frees the block. The size
	/// passed to delete must match the block's layout, which is 80 bytes here.
	/// </summary>
	internal static unsafe void* DisposeAndFreePtzPresetTour(Dev.PtzPresetTour_t* a, uint flags)
	{
		// The destroy routine runs first, while the block is still valid memory.
		DestroyPtzPresetTour(a);
		// Only bit 0 of flags is tested. With it clear, the storage belongs to someone else, such as
		// an enclosing object or the stack, and only the destructor runs.
		if ((flags & 1u) != 0u)
		{
			delete((void*)a, 80uL);
		}
		// The address comes back unchanged whether or not it was passed to delete.
		return (void*)a;
	}

	/// <summary>
	/// GCHandle.Alloc without a type gives a normal handle, which keeps the handler reachable while
	/// only native memory refers to it. The handle's IntPtr is stored as a long in the slot. The
	/// slot's previous content is overwritten, so a must be fresh storage or already freed.
	/// </summary>
	internal static unsafe DeviceCmdResultRoot* AllocDeviceCmdResultHandle(DeviceCmdResultRoot* a, GuiClr.App.DeviceCmdResultHandler t)
	{
		IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(t));
		*(long*)a = handle.ToInt64();
		return a;
	}

	/// <summary>
	/// Same handle-in-slot scheme as AllocDeviceCmdResultHandle, for a notification handler.
	/// </summary>
	internal static unsafe NotificationRoot* AllocNotificationHandle(NotificationRoot* a, GuiClr.App.NotificationHandler t)
	{
		IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(t));
		*(long*)a = handle.ToInt64();
		return a;
	}

	/// <summary>
	/// This and each later ReleaseRefCount overload reinterprets its pointer as _Ref_count_base at
	/// the same address and forwards to ReleaseRefCountBase. Every such layout therefore has to
	/// begin with the reference-count base. The overloads differ only in parameter type.
	/// </summary>
	internal static unsafe void ReleaseRefCount(NativeLayouts.Layout24Record22* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.Layout24Record35* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.Layout24Record27* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.Layout24Record23* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.Layout24Record38* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.Layout24Record32* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.Layout24Record33* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.Layout24Record24* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.Layout24Record34* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.Layout24Record28* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.Layout24Record31* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.Layout24Record30* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.Layout24Record29* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.Layout24Record36* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.Layout24Record25* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.Layout24Record26* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.Layout24Record37* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	/// <summary>
	/// Destroys the 64-byte block through its core routine at the same address, then deletes 64
	/// bytes only when bit 0 of flags is set. For example, flags 1 destroys and frees, while flags
	/// 0 or 2 only destroys.
	/// </summary>
	internal static unsafe void* DisposeAndFreeFap(NativeLayouts.NativeBlock64_07* a, uint flags)
	{
		DestroyNativeBlock64Core07((NativeLayouts.NativeBlock64Core07*)a);
		if ((flags & 1u) != 0u)
		{
			delete((void*)a, 64uL);
		}
		return (void*)a;
	}

	/// <summary>
	/// Destroy-only counterpart: nothing is deleted, so storage owned elsewhere stays allocated.
	/// </summary>
	internal static unsafe void DisposeFap(NativeLayouts.NativeBlock64_07* a)
	{
		DestroyNativeBlock64Core07((NativeLayouts.NativeBlock64Core07*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.RefCountedBlockD* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	/// <summary>
	/// Same destroy-then-conditional-delete pattern as DisposeAndFreeFap, using the Core83 destroy
	/// routine and a 64-byte size.
	/// </summary>
	internal static unsafe void* DisposeAndFreeGdf(NativeLayouts.NativeBlock64_83* a, uint flags)
	{
		DestroyNativeBlock64Core83((NativeLayouts.NativeBlock64Core83*)a);
		if ((flags & 1u) != 0u)
		{
			delete((void*)a, 64uL);
		}
		return (void*)a;
	}

	/// <summary>
	/// Destroy-only counterpart of DisposeAndFreeGdf.
	/// </summary>
	internal static unsafe void DisposeGdf(NativeLayouts.NativeBlock64_83* a)
	{
		DestroyNativeBlock64Core83((NativeLayouts.NativeBlock64Core83*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.RefCountedBlockH* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	/// <summary>
	/// Returns its argument unchanged, with no initialization or conversion.
	/// </summary>
	internal static unsafe NativeLayouts.OpaqueBlock017* PassThroughGda(NativeLayouts.OpaqueBlock017* a)
	{
		return a;
	}

	internal static unsafe NativeLayouts.OpaqueBlock018* PassThroughGef(NativeLayouts.OpaqueBlock018* a)
	{
		return a;
	}

	/// <summary>
	/// Assigns through the Wide80Block02 routine at the same address and returns the destination,
	/// so calls can chain.
	/// </summary>
	internal static unsafe NativeLayouts.Wide80Block02Holder* AssignGck2(NativeLayouts.Wide80Block02Holder* a, NativeLayouts.Wide80Block02Holder* source)
	{
		AssignWide80Block02((NativeLayouts.Wide80Block02*)a, (NativeLayouts.Wide80Block02*)source);
		return a;
	}

	/// <summary>
	/// Assigns the base value first, then gives a its own handle to source's target through
	/// CopyBpmGcHandle. Both casts reinterpret the same address as different views of the block.
	/// </summary>
	internal static unsafe NativeLayouts.Layout8Bytes70* AssignGcn2(NativeLayouts.Layout8Bytes70* a, NativeLayouts.Layout8Bytes70* source)
	{
		AssignBaseValue((NativeLayouts.BaseValue*)a, (NativeLayouts.BaseValue*)source);
		CopyBpmGcHandle((DeviceCmdNativeHandler*)a, (DeviceCmdNativeHandler*)source);
		return a;
	}

	/// <summary>
	/// Handle-only form of AssignGcn2, for a block with no base value to assign.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock123Size8* AssignGco2(NativeLayouts.NativeBlock123Size8* a, NativeLayouts.NativeBlock123Size8* source)
	{
		CopyBpmGcHandle((DeviceCmdNativeHandler*)a, (DeviceCmdNativeHandler*)source);
		return a;
	}

	internal static unsafe NativeLayouts.OpaqueBlock093* PassThroughGej(NativeLayouts.OpaqueBlock093* a)
	{
		return a;
	}

	/// <summary>
	/// Reads the handle from the slot and casts its target. The slot must still hold a live handle.
	/// The cast throws InvalidCastException if the target is of another type.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe GuiClr.App.DeviceCmdResultHandler GetDeviceCmdResultHandler(DeviceCmdResultRoot* a)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)a));
		return (GuiClr.App.DeviceCmdResultHandler)handle.Target;
	}

	/// <summary>
	/// Wraps the handler, the Control used for synchronization and the two native arguments in an
	/// invoker. It then starts the invoker either with smart queueing or with plain BeginInvoke;
	/// only useSmartQueueing decides which. The U1 marshalling lets native callers pass a one-byte
	/// bool.
	/// </summary>
	internal static unsafe void BeginDeviceCmdInvoke(GuiClr.App.DeviceCmdResultHandler pDelegate, Control pSynchronizationObject, CmnClient.DeviceMgmt.Service.DevCmdResult_t* param1, DeviceCmdNativeHandler* param2, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
	{
		EagleClr.DeviceCmdResultInvoker proxy = new EagleClr.DeviceCmdResultInvoker(pDelegate, pSynchronizationObject, param1, param2);
		if (useSmartQueueing)
		{
			proxy.BeginInvokeUseSmartQueueing();
		}
		else
		{
			proxy.BeginInvoke();
		}
	}

	/// <summary>
	/// Nulls the caller's variable through the ref. The GCHandle in any root is left alone, so that
	/// handle still needs FreeGcHandle.
	/// </summary>
	internal static void ClearDeviceCmdResultHandler(ref GuiClr.App.DeviceCmdResultHandler pointee)
	{
		pointee = null;
	}

	/// <summary>
	/// Frees the slot's handle, then deletes 8 bytes when bit 0 of flags is set. Eight bytes is
	/// exactly the handle slot, so this block holds nothing besides the handle.
	/// </summary>
	internal static unsafe void* DisposeAndFreeBpm(DeviceCmdNativeHandler* a, uint flags)
	{
		FreeBpmGcHandle(a);
		if ((flags & 1u) != 0u)
		{
			delete((void*)a, 8uL);
		}
		return (void*)a;
	}

	/// <summary>
	/// Same read-and-cast as GetDeviceCmdResultHandler, for notification roots.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe GuiClr.App.NotificationHandler GetNotificationHandler(NotificationRoot* a)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)a));
		return (GuiClr.App.NotificationHandler)handle.Target;
	}

	/// <summary>
	/// Notification counterpart of BeginDeviceCmdInvoke, with a single native argument. The
	/// queueing choice again rests only on useSmartQueueing.
	/// </summary>
	internal static unsafe void BeginNotificationInvoke(GuiClr.App.NotificationHandler pDelegate, Control pSynchronizationObject, NativeLayouts.NativeBlockFourteen* param1, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
	{
		EagleClr.NotificationInvoker proxy = new EagleClr.NotificationInvoker(pDelegate, pSynchronizationObject, param1);
		if (useSmartQueueing)
		{
			proxy.BeginInvokeUseSmartQueueing();
		}
		else
		{
			proxy.BeginInvoke();
		}
	}

	/// <summary>
	/// Drops the caller's reference only; no handle is freed here.
	/// </summary>
	internal static void ClearNotificationHandler(ref GuiClr.App.NotificationHandler pointee)
	{
		pointee = null;
	}

	/// <summary>
	/// Destroys the 16-byte block, and deletes it only when bit 0 of flags is set.
	/// </summary>
	internal static unsafe void* DisposeAndFreeAsk(NativeLayouts.NativeBlockFourteen* a, uint flags)
	{
		DestroyNativeBlockFourteen(a);
		if ((flags & 1u) != 0u)
		{
			delete((void*)a, 16uL);
		}
		return (void*)a;
	}

	/// <summary>
	/// Initializes the storage in place and returns the same pointer, in constructor style. The two
	/// helpers that follow are its matching teardown.
	/// </summary>
	internal static unsafe GuiClr.App.DeviceDiscoveryInfoPrivateImpl* ResetDeviceDiscoveryInfo(GuiClr.App.DeviceDiscoveryInfoPrivateImpl* a)
	{
		InitOpaqueBlock24_06((NativeLayouts.OpaqueBlock24_06*)a);
		return a;
	}

	/// <summary>
	/// Teardown for the 24-byte discovery-info block. The delete size must match that layout.
	/// </summary>
	internal static unsafe void* DisposeAndFreeDeviceDiscoveryInfo(GuiClr.App.DeviceDiscoveryInfoPrivateImpl* a, uint flags)
	{
		DestroyOpaqueBlock24_06((NativeLayouts.OpaqueBlock24_06*)a);
		if ((flags & 1u) != 0u)
		{
			delete((void*)a, 24uL);
		}
		return (void*)a;
	}

	internal static unsafe void DisposeDeviceDiscoveryInfo(GuiClr.App.DeviceDiscoveryInfoPrivateImpl* a)
	{
		DestroyOpaqueBlock24_06((NativeLayouts.OpaqueBlock24_06*)a);
	}

	/// <summary>
	/// Each InitStatic helper stores a new AllocateStaticPointer or AllocateStaticHandle result in
	/// its own static field. Calling one again replaces the stored value.
	/// </summary>
	internal static unsafe void InitStaticPointer1()
	{
		staticPointer1 = AllocateStaticPointer();
	}

	internal static unsafe void InitStaticPointer2()
	{
		staticPointer2 = AllocateStaticPointer();
	}

	internal static unsafe void InitStaticHandle3()
	{
		staticHandle3 = AllocateStaticHandle();
	}

	/// <summary>
	/// Reinterprets the interop result as OpaqueBlock16_109 at the same address and releases it.
	/// </summary>
	internal static unsafe void ReleaseViewRequestResultInterop(CmnSys.Directory.ViewRequestResultInterop* a)
	{
		ReleaseOpaqueBlock16_109((NativeLayouts.OpaqueBlock16_109*)a);
	}

	/// <summary>
	/// Builds a wrapper holding both dlg and addedArg, and returns its WrappedDelegate, which has
	/// the InteropViewRequestResultHandler signature.
	/// </summary>
	internal static GuiClr.App.InteropViewRequestResultHandler WrapViewRequestResultHandler(GuiClr.App.InteropViewRequestCbResultHandler dlg, GuiClr.App.ViewRequestResultHandler addedArg)
	{
		return new EagleClr.ViewRequestResultWrapper(dlg, addedArg).WrappedDelegate;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot, as the NotificationRoot overload does.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeGcHandle(InteropViewRequestResultRoot* a)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)a));
		handle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Gives a its own handle to r's target, so the two roots are freed independently.
	/// </summary>
	[SpecialName]
	internal static unsafe InteropViewRequestResultRoot* CopyGcHandle(InteropViewRequestResultRoot* a, InteropViewRequestResultRoot* r)
	{
		GCHandle source = GCHandle.FromIntPtr(new IntPtr(*(long*)r));
		IntPtr copy = GCHandle.ToIntPtr(GCHandle.Alloc(source.Target));
		*(long*)a = copy.ToInt64();
		return a;
	}

	/// <summary>
	/// Free-and-zero for view-revert roots.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeGcHandle(ViewRevertResultRoot* a)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)a));
		handle.Free();
		*(long*)a = 0L;
	}

	[SpecialName]
	internal static unsafe ViewRevertResultRoot* CopyGcHandle(ViewRevertResultRoot* a, ViewRevertResultRoot* r)
	{
		GCHandle source = GCHandle.FromIntPtr(new IntPtr(*(long*)r));
		IntPtr copy = GCHandle.ToIntPtr(GCHandle.Alloc(source.Target));
		*(long*)a = copy.ToInt64();
		return a;
	}

	/// <summary>
	/// Stores a normal handle to the callback in the slot. Pair it with FreeGcHandle for
	/// ViewRevertResultRoot.
	/// </summary>
	internal static unsafe ViewRevertResultRoot* AllocViewRevertResultHandle(ViewRevertResultRoot* a, GuiClr.App.ViewRevertResultCb t)
	{
		IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(t));
		*(long*)a = handle.ToInt64();
		return a;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandle(ViewOpenResultRoot* a)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)a));
		handle.Free();
		*(long*)a = 0L;
	}

	[SpecialName]
	internal static unsafe ViewOpenResultRoot* CopyGcHandle(ViewOpenResultRoot* a, ViewOpenResultRoot* r)
	{
		GCHandle source = GCHandle.FromIntPtr(new IntPtr(*(long*)r));
		IntPtr copy = GCHandle.ToIntPtr(GCHandle.Alloc(source.Target));
		*(long*)a = copy.ToInt64();
		return a;
	}

	/// <summary>
	/// Same handle-in-slot allocation for the view-open callback.
	/// </summary>
	internal static unsafe ViewOpenResultRoot* AllocViewOpenResultHandle(ViewOpenResultRoot* a, GuiClr.App.ViewOpenResultCb t)
	{
		IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(t));
		*(long*)a = handle.ToInt64();
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeGcHandle(RefClassRoot* a)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)a));
		handle.Free();
		*(long*)a = 0L;
	}

	[SpecialName]
	internal static unsafe RefClassRoot* CopyGcHandle(RefClassRoot* a, RefClassRoot* r)
	{
		GCHandle source = GCHandle.FromIntPtr(new IntPtr(*(long*)r));
		IntPtr copy = GCHandle.ToIntPtr(GCHandle.Alloc(source.Target));
		*(long*)a = copy.ToInt64();
		return a;
	}

	/// <summary>
	/// Keeps the RefClass reachable from native memory through a normal handle stored in the slot.
	/// </summary>
	internal static unsafe RefClassRoot* AllocRefClassHandle(RefClassRoot* a, Owl.RefClass t)
	{
		IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(t));
		*(long*)a = handle.ToInt64();
		return a;
	}

	/// <summary>
	/// Each ReleaseOwl helper reinterprets its wrapper as the matching core at the same address and
	/// releases it. The core must therefore sit at offset zero of the wrapper.
	/// </summary>
	internal static unsafe void ReleaseOwlGhy(Owl.OwlWrapper1* a)
	{
		ReleaseOwlCore1((Owl.OwlCore1*)a);
	}

	internal static unsafe void ReleaseOwlGia(Owl.OwlWrapper2* a)
	{
		ReleaseOwlCore2((Owl.OwlCore2*)a);
	}

	internal static unsafe void ReleaseOwlGic(Owl.OwlWrapper3* a)
	{
		ReleaseOwlCore3((Owl.OwlCore3*)a);
	}

	internal static unsafe void ReleaseOwlGif(Owl.OwlWrapper4* a)
	{
		ReleaseOwlCore4((Owl.OwlCore4*)a);
	}

	/// <summary>
	/// Read-and-cast of the slot's target, with the same live-handle requirement as the other
	/// getters.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe GuiClr.App.ViewRevertResultCb GetViewRevertResultCb(ViewRevertResultRoot* a)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)a));
		return (GuiClr.App.ViewRevertResultCb)handle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe GuiClr.App.ViewOpenResultCb GetViewOpenResultCb(ViewOpenResultRoot* a)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)a));
		return (GuiClr.App.ViewOpenResultCb)handle.Target;
	}

	/// <summary>
	/// The target must actually be an Owl.RefClass, or the cast throws.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Owl.RefClass GetRefClass(RefClassRoot* a)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)a));
		return (Owl.RefClass)handle.Target;
	}

	/// <summary>
	/// Unlike the device-command path, the view invokers also receive the RefClass and always start
	/// with plain BeginInvoke; there is no smart-queueing choice.
	/// </summary>
	internal static unsafe void BeginViewRevertInvoke(Owl.RefClass pRefClass, GuiClr.App.ViewRevertResultCb pDelegate, Control pSynchronizationObject, int* param1)
	{
		new Owl.ViewRevertResultInvoker(pRefClass, pDelegate, pSynchronizationObject, param1).BeginInvoke();
	}

	/// <summary>
	/// Closed-view counterpart, taking the native argument as OpaqueBlock16_104.
	/// </summary>
	internal static unsafe void BeginViewClosedInvoke(Owl.RefClass pRefClass, GuiClr.App.ViewClosedCb pDelegate, Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_104* param1)
	{
		new Owl.ViewClosedInvoker(pRefClass, pDelegate, pSynchronizationObject, param1).BeginInvoke();
	}

	/// <summary>
	/// Changed-view counterpart, taking the native argument as OpaqueBlock16_103.
	/// </summary>
	internal static unsafe void BeginViewChangedInvoke(Owl.RefClass pRefClass, GuiClr.App.ViewChangedCb pDelegate, Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_103* param1)
	{
		new Owl.ViewChangedInvoker(pRefClass, pDelegate, pSynchronizationObject, param1).BeginInvoke();
	}

	/// <summary>
	/// Open-result counterpart, passing the int pointer through unchanged.
	/// </summary>
	internal static unsafe void BeginViewOpenInvoke(Owl.RefClass pRefClass, GuiClr.App.ViewOpenResultCb pDelegate, Control pSynchronizationObject, int* param1)
	{
		new Owl.ViewOpenResultInvoker(pRefClass, pDelegate, pSynchronizationObject, param1).BeginInvoke();
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.RefCountedViewBlock1* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.RefCountedViewBlock2* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.RefCountedViewBlock3* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	/// <summary>
	/// Stores a normal handle to the interop handler. The delegate returned by
	/// WrapViewRequestResultHandler fits this parameter type.
	/// </summary>
	internal static unsafe InteropViewRequestResultRoot* AllocInteropViewRequestHandle(InteropViewRequestResultRoot* a, GuiClr.App.InteropViewRequestResultHandler t)
	{
		IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(t));
		*(long*)a = handle.ToInt64();
		return a;
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.Layout24Record03* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	/// <summary>
	/// ReferenceEquals tests identity only, so any overloaded == operator on Control plays no part.
	/// The result is marshalled as one byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNullControl2(ref Control pointee)
	{
		return object.ReferenceEquals(pointee, null);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNullRefClass(ref Owl.RefClass pointee)
	{
		return object.ReferenceEquals(pointee, null);
	}

	internal static void ClearViewOpenResultCb(ref GuiClr.App.ViewOpenResultCb pointee)
	{
		pointee = null;
	}

	internal static void ClearViewChangedCb2(ref GuiClr.App.ViewChangedCb pointee)
	{
		pointee = null;
	}

	internal static void ClearViewClosedCb2(ref GuiClr.App.ViewClosedCb pointee)
	{
		pointee = null;
	}

	/// <summary>
	/// Exact negation of IsNullRefClass, using the same identity test.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasRefClass(ref Owl.RefClass pointee)
	{
		return !object.ReferenceEquals(pointee, null);
	}

	/// <summary>
	/// Clears the caller's variable only; a handle to the same RefClass in a root keeps it
	/// reachable until freed.
	/// </summary>
	internal static void ClearRefClass(ref Owl.RefClass pointee)
	{
		pointee = null;
	}

	internal static void ClearViewRevertResultCb(ref GuiClr.App.ViewRevertResultCb pointee)
	{
		pointee = null;
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.RefCountedViewBlock4* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.RefCountedViewBlock5* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.RefCountedViewBlock6* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.RefCountedViewBlock7* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	/// <summary>
	/// Read-and-cast for the interop view-request root.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe GuiClr.App.InteropViewRequestResultHandler GetInteropViewRequestResultHandler(InteropViewRequestResultRoot* a)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)a));
		return (GuiClr.App.InteropViewRequestResultHandler)handle.Target;
	}

	/// <summary>
	/// Same invoker pattern as BeginDeviceCmdInvoke: the int pointer and the native block go to the
	/// invoker, and useSmartQueueing picks the start method.
	/// </summary>
	internal static unsafe void BeginInteropViewRequestInvoke(GuiClr.App.InteropViewRequestResultHandler pDelegate, Control pSynchronizationObject, int* param1, NativeLayouts.OpaqueBlock16_109* param2, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
	{
		EagleClr.ViewRequestResultInvoker proxy = new EagleClr.ViewRequestResultInvoker(pDelegate, pSynchronizationObject, param1, param2);
		if (useSmartQueueing)
		{
			proxy.BeginInvokeUseSmartQueueing();
		}
		else
		{
			proxy.BeginInvoke();
		}
	}

	internal static void ClearInteropViewRequestResultHandler(ref GuiClr.App.InteropViewRequestResultHandler pointee)
	{
		pointee = null;
	}

	internal static unsafe void InitStaticPointer4()
	{
		staticPointer4 = AllocateStaticPointer();
	}

	internal static unsafe void InitStaticPointer5()
	{
		staticPointer5 = AllocateStaticPointer();
	}

	internal static unsafe void InitStaticHandle6()
	{
		staticHandle6 = AllocateStaticHandle();
	}

	/// <summary>
	/// Destroy-only helper for the 64-byte block, with no delete.
	/// </summary>
	internal static unsafe void DisposeStdGod(NativeLayouts.NativeBlock64_56* a)
	{
		DestroyNativeBlock64Core56((NativeLayouts.NativeBlock64Core56*)a);
	}

	/// <summary>
	/// Copy form: fills a from source through the Wide88Block08 copy routine. AssignGoe uses the
	/// assign routine instead, for a destination that already holds a value.
	/// </summary>
	[SpecialName]
	internal static unsafe NativeLayouts.NativeStateBlock* CopyGoe(NativeLayouts.NativeStateBlock* a, NativeLayouts.NativeStateBlock* source)
	{
		CopyWide88Block08((NativeLayouts.Wide88Block08*)a, (NativeLayouts.Wide88Block08*)source);
		return a;
	}

	/// <summary>
	/// Each ReleaseGnyBlock overload reinterprets its layout as a NativeResponseHandler at the same
	/// address and frees its handle. The handle slot must therefore be the first 8 bytes of every
	/// one of these layouts, and it is zeroed afterwards.
	/// </summary>
	internal static unsafe void ReleaseGnyBlock(NativeLayouts.Layout24Bytes83* a)
	{
		FreeGcHandle((NativeResponseHandler*)a);
	}

	internal static unsafe void ReleaseGnyBlock(NativeLayouts.Layout16Bytes85* a)
	{
		FreeGcHandle((NativeResponseHandler*)a);
	}

	internal static unsafe void ReleaseGnyBlock(NativeLayouts.Layout8Bytes61* a)
	{
		FreeGcHandle((NativeResponseHandler*)a);
	}

	/// <summary>
	/// Copy form: assigns the base value, then gives a its own handle to source's target. a's old
	/// slot value is overwritten without being freed, so a must be uninitialized storage. AssignGoi
	/// is the form for a live destination.
	/// </summary>
	[SpecialName]
	internal static unsafe NativeLayouts.Layout8Bytes61* CopyGoi(NativeLayouts.Layout8Bytes61* a, NativeLayouts.Layout8Bytes61* source)
	{
		AssignBaseValue((NativeLayouts.BaseValue*)a, (NativeLayouts.BaseValue*)source);
		CopyGcHandle((NativeResponseHandler*)a, (NativeResponseHandler*)source);
		return a;
	}

	internal static unsafe void ReleaseGnyBlock(NativeLayouts.NativeBlock115Size8* a)
	{
		FreeGcHandle((NativeResponseHandler*)a);
	}

	/// <summary>
	/// Handle-only copy form, with the same requirement that a holds no live handle yet.
	/// </summary>
	[SpecialName]
	internal static unsafe NativeLayouts.NativeBlock115Size8* CopyGoj(NativeLayouts.NativeBlock115Size8* a, NativeLayouts.NativeBlock115Size8* source)
	{
		CopyGcHandle((NativeResponseHandler*)a, (NativeResponseHandler*)source);
		return a;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandle(NativeResponseHandler* a)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)a));
		handle.Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Duplicates r's handle, so destination and source are freed independently.
	/// </summary>
	[SpecialName]
	internal static unsafe NativeResponseHandler* CopyGcHandle(NativeResponseHandler* a, NativeResponseHandler* r)
	{
		GCHandle source = GCHandle.FromIntPtr(new IntPtr(*(long*)r));
		IntPtr copy = GCHandle.ToIntPtr(GCHandle.Alloc(source.Target));
		*(long*)a = copy.ToInt64();
		return a;
	}

	/// <summary>
	/// Stores a normal handle to the test-message handler in the slot.
	/// </summary>
	internal static unsafe NativeResponseHandler* AllocCentralStationTestMessageHandle(NativeResponseHandler* a, GuiClr.App.CentralStationTestMessageResponseHandler t)
	{
		IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(t));
		*(long*)a = handle.ToInt64();
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeGcHandle(SendTestMessageResponseRoot* a)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)a));
		handle.Free();
		*(long*)a = 0L;
	}

	[SpecialName]
	internal static unsafe SendTestMessageResponseRoot* CopyGcHandle(SendTestMessageResponseRoot* a, SendTestMessageResponseRoot* r)
	{
		GCHandle source = GCHandle.FromIntPtr(new IntPtr(*(long*)r));
		IntPtr copy = GCHandle.ToIntPtr(GCHandle.Alloc(source.Target));
		*(long*)a = copy.ToInt64();
		return a;
	}

	/// <summary>
	/// Stores a normal handle to the send-test-message handler.
	/// </summary>
	internal static unsafe SendTestMessageResponseRoot* AllocSendTestMessageHandle(SendTestMessageResponseRoot* a, GuiClr.App.SendTestMessageResponseHandler t)
	{
		IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(t));
		*(long*)a = handle.ToInt64();
		return a;
	}

	/// <summary>
	/// Destroys the 64-byte block, and deletes it only when bit 0 of flags is set.
	/// </summary>
	internal static unsafe void* DisposeAndFreeGpg(NativeLayouts.NativeBlock64_54* a, uint flags)
	{
		DestroyNativeBlock64Core54((NativeLayouts.NativeBlock64Core54*)a);
		if ((flags & 1u) != 0u)
		{
			delete((void*)a, 64uL);
		}
		return (void*)a;
	}

	/// <summary>
	/// Destroy-only counterpart of DisposeAndFreeGpg.
	/// </summary>
	internal static unsafe void DisposeGpg(NativeLayouts.NativeBlock64_54* a)
	{
		DestroyNativeBlock64Core54((NativeLayouts.NativeBlock64Core54*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.RefCountedTestBlock1* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.Layout24Record04* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal static unsafe NativeLayouts.OpaqueBlock065* PassThroughGoz(NativeLayouts.OpaqueBlock065* a)
	{
		return a;
	}

	internal static unsafe NativeLayouts.OpaqueBlock064* PassThroughGpi(NativeLayouts.OpaqueBlock064* a)
	{
		return a;
	}

	/// <summary>
	/// Assign form matching CopyGoe. It goes through the Wide88Block08 assign routine on a
	/// destination that already holds a value.
	/// </summary>
	internal static unsafe NativeLayouts.NativeStateBlock* AssignGoe(NativeLayouts.NativeStateBlock* a, NativeLayouts.NativeStateBlock* source)
	{
		AssignWide88Block08((NativeLayouts.Wide88Block08*)a, (NativeLayouts.Wide88Block08*)source);
		return a;
	}

	/// <summary>
	/// Assign form for a live destination. The old slot value is read first, because CopyGcHandle
	/// overwrites it, and freed only after the new handle exists. That order makes self-assignment
	/// work. For example, if a holds H1 and source holds H2, a ends with a new handle H3 to H2's
	/// target, H1 is freed and H2 is untouched. With a == source, H3 is allocated from H1 before H1
	/// is freed.
	/// </summary>
	internal static unsafe NativeLayouts.Layout8Bytes61* AssignGoi(NativeLayouts.Layout8Bytes61* a, NativeLayouts.Layout8Bytes61* source)
	{
		long previous = *(long*)a;
		AssignBaseValue((NativeLayouts.BaseValue*)a, (NativeLayouts.BaseValue*)source);
		CopyGcHandle((NativeResponseHandler*)a, (NativeResponseHandler*)source);
		FreePreviousHandle(previous);
		return a;
	}

	/// <summary>
	/// Zero means the slot held no handle, as FreeGcHandle leaves it, so nothing is freed. Any
	/// other value must be a live handle.
	/// </summary>
	private static void FreePreviousHandle(long previous)
	{
		if (previous != 0L)
		{
			GCHandle.FromIntPtr(new IntPtr(previous)).Free();
		}
	}

	/// <summary>
	/// Handle-only assign, using the same read-old, copy, then free order as AssignGoi.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlock115Size8* AssignGoj(NativeLayouts.NativeBlock115Size8* a, NativeLayouts.NativeBlock115Size8* source)
	{
		long previous = *(long*)a;
		CopyGcHandle((NativeResponseHandler*)a, (NativeResponseHandler*)source);
		FreePreviousHandle(previous);
		return a;
	}

	/// <summary>
	/// Read-and-cast for send-test-message roots.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe GuiClr.App.SendTestMessageResponseHandler GetSendTestMessageResponseHandler(SendTestMessageResponseRoot* a)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)a));
		return (GuiClr.App.SendTestMessageResponseHandler)handle.Target;
	}

	/// <summary>
	/// Same invoker pattern with three native arguments: a result pointer, a server name and a
	/// response-handler block.
	/// </summary>
	internal static unsafe void BeginSendTestMessageInvoke(GuiClr.App.SendTestMessageResponseHandler pDelegate, Control pSynchronizationObject, int* param1, CmnSys.NativeServerName* param2, NativeResponseHandler* param3, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
	{
		EagleClr.SendTestMessageInvoker proxy = new EagleClr.SendTestMessageInvoker(pDelegate, pSynchronizationObject, param1, param2, param3);
		if (useSmartQueueing)
		{
			proxy.BeginInvokeUseSmartQueueing();
		}
		else
		{
			proxy.BeginInvoke();
		}
	}

	/// <summary>
	/// Clears the caller's variable only; any handle slot referring to the handler still has to be
	/// freed.
	/// </summary>
	internal static void ClearSendTestMessageResponseHandler(ref GuiClr.App.SendTestMessageResponseHandler pointee)
	{
		pointee = null;
	}

	/// <summary>
	/// Destroys the 16-byte server-name block, and deletes it when bit 0 of flags is set.
	/// </summary>
	internal static unsafe void* DisposeAndFreeCmnSysUe(CmnSys.NativeServerName* a, uint flags)
	{
		DestroyNativeServerName(a);
		if ((flags & 1u) != 0u)
		{
			delete((void*)a, 16uL);
		}
		return (void*)a;
	}

	/// <summary>
	/// Frees the handle, then deletes the 8-byte block, which is nothing but the slot, when bit 0
	/// of flags is set.
	/// </summary>
	internal static unsafe void* DisposeAndFreeGny(NativeResponseHandler* a, uint flags)
	{
		FreeGcHandle(a);
		if ((flags & 1u) != 0u)
		{
			delete((void*)a, 8uL);
		}
		return (void*)a;
	}

	internal static unsafe void InitStaticPointer7()
	{
		staticPointer7 = AllocateStaticPointer();
	}

	internal static unsafe void InitStaticPointer8()
	{
		staticPointer8 = AllocateStaticPointer();
	}

	internal static unsafe void InitStaticHandle9()
	{
		staticHandle9 = AllocateStaticHandle();
	}

	/// <summary>
	/// Destroys the setup info, then deletes 112 bytes only when bit 0 is set. That size must match
	/// the layout.
	/// </summary>
	internal static unsafe void* DisposeAndFreeSetupInfo(Dev.SetupInfo* a, uint flags)
	{
		DestroySetupInfo(a);
		if ((flags & 1u) != 0u)
		{
			delete((void*)a, 112uL);
		}
		return (void*)a;
	}

	internal static unsafe void ReleaseRefCount(NativeLayouts.RefCountedSetupBlock* a)
	{
		ReleaseRefCountBase((NativeLayouts._Ref_count_base*)a);
	}

	internal static unsafe void InitStaticPointer10()
	{
		staticPointer10 = AllocateStaticPointer();
	}

	internal static unsafe void InitStaticPointer11()
	{
		staticPointer11 = AllocateStaticPointer();
	}

	internal static unsafe void InitStaticHandle12()
	{
		staticHandle12 = AllocateStaticHandle();
	}

	internal static unsafe void InitStaticPointer13()
	{
		staticPointer13 = AllocateStaticPointer();
	}

	internal static unsafe void InitStaticPointer14()
	{
		staticPointer14 = AllocateStaticPointer();
	}

	internal static unsafe void InitStaticHandle15()
	{
		staticHandle15 = AllocateStaticHandle();
	}

	/// <summary>
	/// Initializes the 16-byte storage in place and returns the same pointer.
	/// </summary>
	internal static unsafe GuiClr.App.EventNativeImpl* InitEventNativeImpl(GuiClr.App.EventNativeImpl* a)
	{
		InitOpaqueBlock16_120((NativeLayouts.OpaqueBlock16_120*)a);
		return a;
	}

	/// <summary>
	/// Destroys the 16-byte storage, then deletes it only when bit 0 of flags is set.
	/// </summary>
	internal static unsafe void* DisposeAndFreeEventNativeImpl(GuiClr.App.EventNativeImpl* a, uint flags)
	{
		DestroyOpaqueBlock16_120((NativeLayouts.OpaqueBlock16_120*)a);
		if ((flags & 1u) != 0u)
		{
			delete((void*)a, 16uL);
		}
		return (void*)a;
	}

	/// <summary>
	/// Destroy-only counterpart, for storage this helper does not free.
	/// </summary>
	internal static unsafe void DisposeEventNativeImpl(GuiClr.App.EventNativeImpl* a)
	{
		DestroyOpaqueBlock16_120((NativeLayouts.OpaqueBlock16_120*)a);
	}

	/// <summary>
	/// In-place initialization for the device event category, following the same init/teardown
	/// pairing.
	/// </summary>
	internal static unsafe GuiClr.App.EventCategoryDeviceNativeImpl* InitEventCategoryDeviceNativeImpl(GuiClr.App.EventCategoryDeviceNativeImpl* a)
	{
		InitOpaqueBlock16_126((NativeLayouts.OpaqueBlock16_126*)a);
		return a;
	}

	/// <summary>
	/// Teardown for the 16-byte category block, with the conditional delete.
	/// </summary>
	internal static unsafe void* DisposeAndFreeEventCategoryDeviceNativeImpl(GuiClr.App.EventCategoryDeviceNativeImpl* a, uint flags)
	{
		DestroyOpaqueBlock16_126((NativeLayouts.OpaqueBlock16_126*)a);
		if ((flags & 1u) != 0u)
		{
			delete((void*)a, 16uL);
		}
		return (void*)a;
	}

	internal static unsafe void DisposeEventCategoryDeviceNativeImpl(GuiClr.App.EventCategoryDeviceNativeImpl* a)
	{
		DestroyOpaqueBlock16_126((NativeLayouts.OpaqueBlock16_126*)a);
	}

	/// <summary>
	/// Reinterprets the geometry interop as RecordDawn at the same address and releases it.
	/// </summary>
	internal static unsafe void ReleaseRoiGeometryInterop(Media.IRoiGeometryInterop* a)
	{
		ReleaseRecordDawn((NativeLayouts.RecordDawn*)a);
	}

	/// <summary>
	/// In-place initialization for the face-match-start block. Its teardown follows below.
	/// </summary>
	internal static unsafe GuiClr.App.EventDeviceFaceMatchStartNativeImpl* InitEventDeviceFaceMatchStartNativeImpl(GuiClr.App.EventDeviceFaceMatchStartNativeImpl* a)
	{
		InitOpaqueBlock16_130((NativeLayouts.OpaqueBlock16_130*)a);
		return a;
	}

	/// <summary>
	/// Destroys the block, and deletes 16 bytes only when bit 0 of flags is set.
	/// </summary>
	internal static unsafe void* DisposeAndFreeEventDeviceFaceMatchStartNativeImpl(GuiClr.App.EventDeviceFaceMatchStartNativeImpl* a, uint flags)
	{
		DestroyOpaqueBlock16_130((NativeLayouts.OpaqueBlock16_130*)a);
		if ((flags & 1u) != 0u)
		{
			delete((void*)a, 16uL);
		}
		return (void*)a;
	}

	/// <summary>
	/// Destroy-only teardown for the face-match-start block.
	/// </summary>
	internal static unsafe void DisposeEventDeviceFaceMatchStartNativeImpl(GuiClr.App.EventDeviceFaceMatchStartNativeImpl* a)
	{
		DestroyOpaqueBlock16_130((NativeLayouts.OpaqueBlock16_130*)a);
	}
}
