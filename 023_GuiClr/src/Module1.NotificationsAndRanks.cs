internal partial class Module1
{
	/// <summary>
	/// Wraps the handler, the control used for marshalling and both native arguments in one
	/// AccessChangeInvokeProxy, then starts it asynchronously. The pending call belongs to the
	/// proxy, so this method returns without waiting for the handler or seeing its result.
	/// </summary>
	internal unsafe static void QueueAccessChangeInvoke(GuiClr.App.AccessChangeHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, CmnSys.ClusterGidNative* param1, NativeLayouts.NativeBlockOneHundred* param2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool useSmartQueueing)
	{
		EagleClr.AccessChangeInvokeProxy proxy = new EagleClr.AccessChangeInvokeProxy(pDelegate, pSynchronizationObject, param1, param2);
		// The flag picks one of the proxy's two start paths. True calls
		// BeginInvokeUseSmartQueueing and false calls the plain BeginInvoke; exactly one of them
		// runs on every call.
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
	/// Same shape as QueueAccessChangeInvoke, but with a single native argument, which is handed to
	/// the proxy as the raw pointer it arrived as.
	/// </summary>
	internal unsafe static void QueueSessionUpdateInvoke(GuiClr.App.SessionUpdateHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_054* param1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool useSmartQueueing)
	{
		EagleClr.SessionUpdateInvokeProxy proxy = new EagleClr.SessionUpdateInvokeProxy(pDelegate, pSynchronizationObject, param1);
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
	/// Only nulls the caller's variable. The delegate object and any other reference to it, such as
	/// one rooted in a GCHandle slot below, are left alone.
	/// </summary>
	internal static void ClearSessionUpdateHandler(ref GuiClr.App.SessionUpdateHandler pointee)
	{
		pointee = null;
	}

	/// <summary>
	/// Null-out counterpart for AccessChangeHandler variables; like ClearSessionUpdateHandler, it
	/// disposes nothing.
	/// </summary>
	internal static void ClearAccessChangeHandler(ref GuiClr.App.AccessChangeHandler pointee)
	{
		pointee = null;
	}

	/// <summary>
	/// Destructor-style helper. It runs bnod on the block, then frees its 16 bytes only when bit 0
	/// of flags is set. With flags 1 the block is torn down and freed; with flags 0 it is torn down
	/// but its memory stays with the caller. The same pointer comes back in both cases, so after a
	/// freeing call the result must not be dereferenced.
	/// </summary>
	internal unsafe static void* DestroySessionUpdateData(NativeLayouts.OpaqueBlock16_054* block, uint flags)
	{
		bnod(block);
		// Only the lowest bit counts. For example, flags 3 frees because 3 & 1 = 1, and flags 2
		// does not because 2 & 1 = 0.
		if ((flags & 0b1) != 0u)
		{
			delete(block, 16uL);
		}
		return block;
	}

	/// <summary>
	/// Same teardown-then-optional-free pattern as DestroySessionUpdateData, using blco and a
	/// 16-byte delete.
	/// </summary>
	internal unsafe static void* DestroyAccessChangeData(NativeLayouts.NativeBlockOneHundred* block, uint flags)
	{
		blco(block);
		if ((flags & 0b1) != 0u)
		{
			delete(block, 16uL);
		}
		return block;
	}

	/// <summary>
	/// Stores a fresh bjxa result in afcv. Every ReinitializeSlotA method follows this pattern for
	/// its own field, while the B-numbered methods call bjxb instead.
	/// </summary>
	internal unsafe static void ReinitializeSlotA1()
	{
		afcv = bjxa();
	}

	internal unsafe static void ReinitializeSlotA2()
	{
		afbl = bjxa();
	}

	/// <summary>
	/// First of the bjxb-based slots. Each Reinitialize method writes only its own static field, so
	/// one slot can be reset without touching the others.
	/// </summary>
	internal unsafe static void ReinitializeSlotB1()
	{
		afcd = bjxb();
	}

	internal unsafe static void ReinitializeSlotA3()
	{
		afgw = bjxa();
	}

	internal unsafe static void ReinitializeSlotA4()
	{
		affm = bjxa();
	}

	internal unsafe static void ReinitializeSlotB2()
	{
		afge = bjxb();
	}

	internal unsafe static void ReinitializeSlotA5()
	{
		afkt = bjxa();
	}

	internal unsafe static void ReinitializeSlotA6()
	{
		afjr = bjxa();
	}

	internal unsafe static void ReinitializeSlotB3()
	{
		afki = bjxb();
	}

	internal unsafe static void ReinitializeSlotA7()
	{
		afuk = bjxa();
	}

	internal unsafe static void ReinitializeSlotA8()
	{
		afqr = bjxa();
	}

	internal unsafe static void ReinitializeSlotB4()
	{
		afsi = bjxb();
	}

	/// <summary>
	/// Ignores its argument and never reads through the pointer, so any value, including null,
	/// gives false.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool ReturnFalseForRuleClientProxy(GuiClr.App.RuleClientActionsInterfaceProxy* proxy)
	{
		return false;
	}

	/// <summary>
	/// Empty body: any pointer, including null, is accepted and has no effect.
	/// </summary>
	internal unsafe static void NoOpRuleClientActions(CmnSys.Rules.RuleClientActionsInterface* actions)
	{
	}

	/// <summary>
	/// Also empty; the pointer is neither read nor stored.
	/// </summary>
	internal unsafe static void NoOpRuleActions(CmnSys.Rules.RuleActionsInterface* actions)
	{
	}

	/// <summary>
	/// Runs bmls on the manager viewed as a Layout16Bytes19 and returns the same pointer, so calls
	/// can be chained. This is a different routine from the bmlr that ReleaseNotificationManager
	/// and DestroyNotificationManager call.
	/// </summary>
	internal unsafe static GuiClr.App.NotificationManagerNativeImpl* ReleaseNotificationManagerBase(GuiClr.App.NotificationManagerNativeImpl* manager)
	{
		bmls((NativeLayouts.Layout16Bytes19*)manager);
		return manager;
	}

	/// <summary>
	/// Reads the first 8 bytes at handleRef as the GCHandle value a Set call stored there, and
	/// returns that handle's object cast to FocusAttentionNotificationHandler. After
	/// FreeFocusAttentionHandle has zeroed the slot, converting 0 back to a GCHandle throws
	/// InvalidOperationException. A target of another delegate type makes the cast throw
	/// InvalidCastException.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal unsafe static GuiClr.App.FocusAttentionNotificationHandler GetFocusAttentionHandler(FocusAttentionHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		return (GuiClr.App.FocusAttentionNotificationHandler)handle.Target;
	}

	/// <summary>
	/// Frees the GCHandle in the slot so the handler can be collected, then writes 0 so the slot no
	/// longer holds the dead handle value. A second Free on the same slot throws, because it
	/// converts that 0 back into a GCHandle.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static void FreeFocusAttentionHandle(FocusAttentionHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		// Free must run before the slot is zeroed. Zeroing first would discard the only copy of
		// the handle and leave the handler rooted for good.
		handle.Free();
		*(long*)handleRef = 0L;
	}

	/// <summary>
	/// Allocates a GCHandle for the handler and stores it in the first pointer-sized field of
	/// target. That handle keeps the handler reachable from native memory even when no managed
	/// field refers to it. Whatever the slot held before is overwritten without being freed, so
	/// each Set must be matched by one Free.
	/// </summary>
	internal unsafe static FocusAttentionHandleRef* SetFocusAttentionHandle(FocusAttentionHandleRef* target, GuiClr.App.FocusAttentionNotificationHandler handler)
	{
		// GCHandle.Alloc without a type argument makes a Normal handle. The object stays alive but
		// may move, which is acceptable because native code gets only the handle, never the
		// object's address.
		System.Runtime.InteropServices.GCHandle value = System.Runtime.InteropServices.GCHandle.Alloc(handler);
		*(void**)target = (void*)(System.IntPtr)value;
		return target;
	}

	/// <summary>
	/// Same read-and-cast lookup as GetFocusAttentionHandler, for slots filled by
	/// SetVideoIntercomHandle. A zeroed slot throws rather than returning null.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal unsafe static GuiClr.App.VideoIntercomNotificationHandler GetVideoIntercomHandler(VideoIntercomHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		return (GuiClr.App.VideoIntercomNotificationHandler)handle.Target;
	}

	/// <summary>
	/// Frees the video intercom handler's GCHandle, then zeroes its slot. Each
	/// SetVideoIntercomHandle needs exactly one of these calls.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal unsafe static void FreeVideoIntercomHandle(VideoIntercomHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		handle.Free();
		*(long*)handleRef = 0L;
	}

	/// <summary>
	/// Roots the handler in a new GCHandle and writes it into target. The returned pointer is
	/// target itself, not a copy.
	/// </summary>
	internal unsafe static VideoIntercomHandleRef* SetVideoIntercomHandle(VideoIntercomHandleRef* target, GuiClr.App.VideoIntercomNotificationHandler handler)
	{
		System.Runtime.InteropServices.GCHandle value = System.Runtime.InteropServices.GCHandle.Alloc(handler);
		*(void**)target = (void*)(System.IntPtr)value;
		return target;
	}

	/// <summary>
	/// Lookup for play-sound slots. If the handle is live but its object was stored as null, the
	/// cast gives null rather than throwing.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal unsafe static GuiClr.App.PlaySoundNotificationHandler GetPlaySoundHandler(PlaySoundHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		return (GuiClr.App.PlaySoundNotificationHandler)handle.Target;
	}

	/// <summary>
	/// Releases the play-sound handle and clears the slot, in the same free-then-zero order as the
	/// other Free helpers.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal unsafe static void FreePlaySoundHandle(PlaySoundHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		handle.Free();
		*(long*)handleRef = 0L;
	}

	/// <summary>
	/// Stores a new strong handle for the play-sound handler in target, overwriting the slot's
	/// previous value.
	/// </summary>
	internal unsafe static PlaySoundHandleRef* SetPlaySoundHandle(PlaySoundHandleRef* target, GuiClr.App.PlaySoundNotificationHandler handler)
	{
		System.Runtime.InteropServices.GCHandle value = System.Runtime.InteropServices.GCHandle.Alloc(handler);
		*(void**)target = (void*)(System.IntPtr)value;
		return target;
	}

	/// <summary>
	/// Lookup for open-live slots; it relies on the slot holding a live handle of this delegate
	/// type.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal unsafe static GuiClr.App.OpenLiveNotificationHandler GetOpenLiveHandler(OpenLiveHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		return (GuiClr.App.OpenLiveNotificationHandler)handle.Target;
	}

	/// <summary>
	/// Frees and zeroes an open-live slot; the handler becomes collectable once no other reference
	/// holds it.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static void FreeOpenLiveHandle(OpenLiveHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		handle.Free();
		*(long*)handleRef = 0L;
	}

	/// <summary>
	/// Roots the open-live handler and records its handle in target.
	/// </summary>
	internal unsafe static OpenLiveHandleRef* SetOpenLiveHandle(OpenLiveHandleRef* target, GuiClr.App.OpenLiveNotificationHandler handler)
	{
		System.Runtime.InteropServices.GCHandle value = System.Runtime.InteropServices.GCHandle.Alloc(handler);
		*(void**)target = (void*)(System.IntPtr)value;
		return target;
	}

	/// <summary>
	/// Lookup for open-saved-view slots, through the same 8-byte read and GCHandle conversion.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal unsafe static GuiClr.App.OpenSavedViewNotificationHandler GetOpenSavedViewHandler(OpenSavedViewHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		return (GuiClr.App.OpenSavedViewNotificationHandler)handle.Target;
	}

	/// <summary>
	/// Frees and zeroes an open-saved-view slot.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static void FreeOpenSavedViewHandle(OpenSavedViewHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		handle.Free();
		*(long*)handleRef = 0L;
	}

	/// <summary>
	/// Roots the open-saved-view handler in a fresh GCHandle written into target.
	/// </summary>
	internal unsafe static OpenSavedViewHandleRef* SetOpenSavedViewHandle(OpenSavedViewHandleRef* target, GuiClr.App.OpenSavedViewNotificationHandler handler)
	{
		System.Runtime.InteropServices.GCHandle value = System.Runtime.InteropServices.GCHandle.Alloc(handler);
		*(void**)target = (void*)(System.IntPtr)value;
		return target;
	}

	/// <summary>
	/// Lookup for event slots, returning the EventNotificationHandler rooted by
	/// SetEventNotificationHandle.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal unsafe static GuiClr.App.EventNotificationHandler GetEventNotificationHandler(EventHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		return (GuiClr.App.EventNotificationHandler)handle.Target;
	}

	/// <summary>
	/// Frees and zeroes an event slot; any later Get on that slot throws until a new Set fills it.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static void FreeEventNotificationHandle(EventHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		handle.Free();
		*(long*)handleRef = 0L;
	}

	/// <summary>
	/// Roots the event handler and stores its handle in target.
	/// </summary>
	internal unsafe static EventHandleRef* SetEventNotificationHandle(EventHandleRef* target, GuiClr.App.EventNotificationHandler handler)
	{
		System.Runtime.InteropServices.GCHandle value = System.Runtime.InteropServices.GCHandle.Alloc(handler);
		*(void**)target = (void*)(System.IntPtr)value;
		return target;
	}

	/// <summary>
	/// Calls bnrh on the block reinterpreted as OpaqueBlock16N02. Unlike the Destroy helpers, no
	/// delete follows.
	/// </summary>
	internal unsafe static void ReleaseNotificationBlock(NativeLayouts.NativeBlock16Item058* block)
	{
		bnrh((NativeLayouts.OpaqueBlock16N02*)block);
	}

	/// <summary>
	/// Tears the manager down through bmlr, then frees 16 bytes if bit 0 of flags is set.
	/// ReleaseNotificationManager runs the same bmlr step but never frees.
	/// </summary>
	internal unsafe static void* DestroyNotificationManager(GuiClr.App.NotificationManagerNativeImpl* manager, uint flags)
	{
		bmlr((NativeLayouts.Layout16Bytes19*)manager);
		if ((flags & 0b1) != 0u)
		{
			delete(manager, 16uL);
		}
		return manager;
	}

	internal unsafe static void ReleaseNotificationManager(GuiClr.App.NotificationManagerNativeImpl* manager)
	{
		bmlr((NativeLayouts.Layout16Bytes19*)manager);
	}

	/// <summary>
	/// Null-safe: a null player is skipped, but the variable is set to null either way, so calling
	/// it a second time does nothing harmful.
	/// </summary>
	internal static void DisposeAndClearSoundPlayer(ref System.Media.SoundPlayer pointee)
	{
		System.Media.SoundPlayer soundPlayer = pointee;
		if (soundPlayer != null)
		{
			soundPlayer.Dispose();
		}
		pointee = null;
	}

	/// <summary>
	/// Label_t teardown through bnpx. When bit 0 of flags is set, 104 bytes are passed to delete,
	/// unlike the 16 used for the smaller blocks here.
	/// </summary>
	internal unsafe static void* DestroyAnalyticsLabel(CmnSys.Analytics.Label_t* label, uint flags)
	{
		bnpx(label);
		if ((flags & 0b1) != 0u)
		{
			delete(label, 104uL);
		}
		return label;
	}

	/// <summary>
	/// Runs bnst on the block viewed as ilu; nothing is freed in this method.
	/// </summary>
	internal unsafe static void ReleaseSharedBlockA(NativeLayouts.OpaqueBlock16_012* block)
	{
		bnst((NativeLayouts.ilu*)block);
	}

	/// <summary>
	/// RuleActionResult teardown through bnuj, with a 48-byte delete when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DestroyRuleActionResult(CmnSys.Rules.RuleActionResult* result, uint flags)
	{
		bnuj(result);
		if ((flags & 0b1) != 0u)
		{
			delete(result, 48uL);
		}
		return result;
	}

	/// <summary>
	/// Hands the block to bjxg as a _Ref_count_base. ReleaseRefCountedBlockB, ReleaseRefCountedIvg,
	/// ReleaseRefCountedIzu and ReleaseRefCountedIzt do the same for their own layouts.
	/// </summary>
	internal unsafe static void ReleaseRefCountedBlockA(NativeLayouts.Layout24Record06* block)
	{
		bjxg((NativeLayouts._Ref_count_base*)block);
	}

	internal unsafe static void ReinitializeSlotA9()
	{
		aggg = bjxa();
	}

	internal unsafe static void ReinitializeSlotA10()
	{
		agdo = bjxa();
	}

	internal unsafe static void ReinitializeSlotB5()
	{
		agev = bjxb();
	}

	/// <summary>
	/// Disposes the permission data if there is any, and always nulls the reference, in the same
	/// pattern as DisposeAndClearSoundPlayer.
	/// </summary>
	internal static void DisposeAndClearClusterPermission(ref GuiClr.App.ClusterPermissionData pointee)
	{
		GuiClr.App.ClusterPermissionData clusterPermissionData = pointee;
		if (clusterPermissionData != null)
		{
			clusterPermissionData.Dispose();
		}
		pointee = null;
	}

	/// <summary>
	/// Builds a ViewChangedCallbackWrapper around the handler and the ErrorHandler, and returns its
	/// WrappedDelegate. The caller gets a ViewRequestResultCb, not the handler it passed in.
	/// </summary>
	internal static GuiClr.App.ViewRequestResultCb WrapViewChangedWithCallback(GuiClr.App.ViewChangedWithCbHandler dlg, EagleClr.ErrorHandler addedArg)
	{
		return new EagleClr.ViewChangedCallbackWrapper(dlg, addedArg).WrappedDelegate;
	}

	/// <summary>
	/// Free for license slots, in the same free-then-zero order as the notification handles.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal unsafe static void FreeLicenseHandle(LicenseHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		handle.Free();
		*(long*)handleRef = 0L;
	}

	/// <summary>
	/// Copy-assignment for license slots. Rather than copying the handle value, which would leave
	/// both slots sharing one handle, it allocates a new GCHandle to the same object. Source and
	/// target can then each be freed once, on their own.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static LicenseHandleRef* AssignLicenseHandle(LicenseHandleRef* target, LicenseHandleRef* source)
	{
		long targetHandle = *(long*)source;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		// Source's handle is used only to reach its Target, and source's slot is left as it was.
		// Whatever target held is overwritten.
		System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(handle.Target);
		*(void**)target = (void*)value;
		return target;
	}

	/// <summary>
	/// Free for access slots; it must be paired with SetAccessUpdateHandle or AssignAccessHandle.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static void FreeAccessHandle(AccessHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		handle.Free();
		*(long*)handleRef = 0L;
	}

	/// <summary>
	/// Copy-assignment for access slots. It gives target its own handle to source's object, exactly
	/// as AssignLicenseHandle does.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static AccessHandleRef* AssignAccessHandle(AccessHandleRef* target, AccessHandleRef* source)
	{
		long targetHandle = *(long*)source;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(handle.Target);
		*(void**)target = (void*)value;
		return target;
	}

	/// <summary>
	/// Roots a LicenseUpdateHandler in a new handle stored in target.
	/// </summary>
	internal unsafe static LicenseHandleRef* SetLicenseUpdateHandle(LicenseHandleRef* target, GuiClr.App.LicenseUpdateHandler handler)
	{
		System.Runtime.InteropServices.GCHandle value = System.Runtime.InteropServices.GCHandle.Alloc(handler);
		*(void**)target = (void*)(System.IntPtr)value;
		return target;
	}

	/// <summary>
	/// Roots an AccessUpdateHandler in a new handle stored in target.
	/// </summary>
	internal unsafe static AccessHandleRef* SetAccessUpdateHandle(AccessHandleRef* target, GuiClr.App.AccessUpdateHandler handler)
	{
		System.Runtime.InteropServices.GCHandle value = System.Runtime.InteropServices.GCHandle.Alloc(handler);
		*(void**)target = (void*)(System.IntPtr)value;
		return target;
	}

	/// <summary>
	/// Teardown for a 64-byte block through bnvp, with a 64-byte delete when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DestroySharedBlockB(NativeLayouts.NativeBlock64_74* block, uint flags)
	{
		bnvp((NativeLayouts.iok*)block);
		if ((flags & 0b1) != 0u)
		{
			delete(block, 64uL);
		}
		return block;
	}

	/// <summary>
	/// Runs the same bnvp call as DestroySharedBlockB but never deletes, so the memory stays with
	/// the caller.
	/// </summary>
	internal unsafe static void ReleaseSharedBlockB(NativeLayouts.NativeBlock64_74* block)
	{
		bnvp((NativeLayouts.iok*)block);
	}

	/// <summary>
	/// Reinterprets ioj as _Ref_count_base for bjxg.
	/// </summary>
	internal unsafe static void ReleaseRefCountedBlockB(NativeLayouts.ioj* block)
	{
		bjxg((NativeLayouts._Ref_count_base*)block);
	}

	/// <summary>
	/// Returns its argument unchanged; null in gives null out.
	/// </summary>
	internal unsafe static NativeLayouts.OpaqueBlock084* PassThroughIolPointer(NativeLayouts.OpaqueBlock084* block)
	{
		return block;
	}

	/// <summary>
	/// Lookup for license slots, written by SetLicenseUpdateHandle or AssignLicenseHandle.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal unsafe static GuiClr.App.LicenseUpdateHandler GetLicenseUpdateHandler(LicenseHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		return (GuiClr.App.LicenseUpdateHandler)handle.Target;
	}

	/// <summary>
	/// Lookup for access slots, written by SetAccessUpdateHandle or AssignAccessHandle.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal unsafe static GuiClr.App.AccessUpdateHandler GetAccessUpdateHandler(AccessHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		return (GuiClr.App.AccessUpdateHandler)handle.Target;
	}

	/// <summary>
	/// Queues a license update with one native argument of type OpaqueBlock16_038, the same type
	/// DestroyLicenseData tears down.
	/// </summary>
	internal unsafe static void QueueLicenseUpdateInvoke(GuiClr.App.LicenseUpdateHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_038* param1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool useSmartQueueing)
	{
		EagleClr.LicenseUpdateInvokeProxy proxy = new EagleClr.LicenseUpdateInvokeProxy(pDelegate, pSynchronizationObject, param1);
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
	/// Queues an access update with one OpaqueBlock16_043 argument, choosing the start path the
	/// same way.
	/// </summary>
	internal unsafe static void QueueAccessUpdateInvoke(GuiClr.App.AccessUpdateHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_043* param1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool useSmartQueueing)
	{
		EagleClr.AccessUpdateInvokeProxy proxy = new EagleClr.AccessUpdateInvokeProxy(pDelegate, pSynchronizationObject, param1);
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
	/// Nulls the caller's AccessUpdateHandler variable without freeing any GCHandle that also roots
	/// it.
	/// </summary>
	internal static void ClearAccessUpdateHandler(ref GuiClr.App.AccessUpdateHandler pointee)
	{
		pointee = null;
	}

	/// <summary>
	/// Nulls the caller's LicenseUpdateHandler variable only.
	/// </summary>
	internal static void ClearLicenseUpdateHandler(ref GuiClr.App.LicenseUpdateHandler pointee)
	{
		pointee = null;
	}

	/// <summary>
	/// License data teardown through bnvr, with a 16-byte delete on bit 0.
	/// </summary>
	internal unsafe static void* DestroyLicenseData(NativeLayouts.OpaqueBlock16_038* block, uint flags)
	{
		bnvr(block);
		if ((flags & 0b1) != 0u)
		{
			delete(block, 16uL);
		}
		return block;
	}

	/// <summary>
	/// Resets agoy from bjxa, like the other A slots.
	/// </summary>
	internal unsafe static void ReinitializeSlotA11()
	{
		agoy = bjxa();
	}

	internal unsafe static void ReinitializeSlotA12()
	{
		agmv = bjxa();
	}

	/// <summary>
	/// Resets agny from bjxb.
	/// </summary>
	internal unsafe static void ReinitializeSlotB6()
	{
		agny = bjxb();
	}

	internal unsafe static void ReinitializeSlotA13()
	{
		agvy = bjxa();
	}

	internal unsafe static void ReinitializeSlotA14()
	{
		agtm = bjxa();
	}

	internal unsafe static void ReinitializeSlotB7()
	{
		aguu = bjxb();
	}

	/// <summary>
	/// Runs the one-argument bklo on the manager and returns it. AssignRankManager uses the
	/// two-argument bklo, while ReleaseRankManager and DestroyRankManager use bkln.
	/// </summary>
	internal unsafe static GuiClr.App.RankManagerNativeImpl* ReleaseRankManagerBase(GuiClr.App.RankManagerNativeImpl* manager)
	{
		bklo((NativeLayouts.OpaqueBlock16_044*)manager);
		return manager;
	}

	internal unsafe static void ReleaseRankManager(GuiClr.App.RankManagerNativeImpl* manager)
	{
		bkln((NativeLayouts.OpaqueBlock16_044*)manager);
	}

	/// <summary>
	/// Assignment helper. It passes both managers to bklo as OpaqueBlock16_044 and returns the
	/// target, so it can be chained like an assignment expression.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static GuiClr.App.RankManagerNativeImpl* AssignRankManager(GuiClr.App.RankManagerNativeImpl* manager, GuiClr.App.RankManagerNativeImpl* other)
	{
		bklo((NativeLayouts.OpaqueBlock16_044*)manager, (NativeLayouts.OpaqueBlock16_044*)other);
		return manager;
	}

	/// <summary>
	/// Rank manager teardown through bkln, then a 16-byte delete when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DestroyRankManager(GuiClr.App.RankManagerNativeImpl* manager, uint flags)
	{
		bkln((NativeLayouts.OpaqueBlock16_044*)manager);
		if ((flags & 0b1) != 0u)
		{
			delete(manager, 16uL);
		}
		return manager;
	}

	/// <summary>
	/// Like WrapViewChangedWithCallback, but produces a RankViewRequestResultCb from a
	/// RankViewRequestWithHandlerResultCb and the ErrorHandler.
	/// </summary>
	internal static GuiClr.App.RankViewRequestResultCb WrapRankViewRequestWithCallback(GuiClr.App.RankViewRequestWithHandlerResultCb dlg, EagleClr.ErrorHandler addedArg)
	{
		return new EagleClr.RankViewRequestCallbackWrapper(dlg, addedArg).WrappedDelegate;
	}

	/// <summary>
	/// Frees and zeroes a rank-view-request slot.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static void FreeRankViewRequestHandle(RankViewRequestHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		handle.Free();
		*(long*)handleRef = 0L;
	}

	/// <summary>
	/// Gives target a separate handle to the same RankViewRequestResultCb as source, so each slot
	/// is freed on its own.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static RankViewRequestHandleRef* AssignRankViewRequestHandle(RankViewRequestHandleRef* target, RankViewRequestHandleRef* source)
	{
		long targetHandle = *(long*)source;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(handle.Target);
		*(void**)target = (void*)value;
		return target;
	}

	/// <summary>
	/// Frees and zeroes a rank-view-closed slot.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal unsafe static void FreeRankViewClosedHandle(RankViewClosedHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		handle.Free();
		*(long*)handleRef = 0L;
	}

	/// <summary>
	/// Copy-assignment for rank-view-closed slots, through a fresh handle to source's object.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static RankViewClosedHandleRef* AssignRankViewClosedHandle(RankViewClosedHandleRef* target, RankViewClosedHandleRef* source)
	{
		long targetHandle = *(long*)source;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(handle.Target);
		*(void**)target = (void*)value;
		return target;
	}

	/// <summary>
	/// Frees and zeroes a rank-view-changed slot.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static void FreeRankViewChangedHandle(RankViewChangedHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		handle.Free();
		*(long*)handleRef = 0L;
	}

	/// <summary>
	/// Copy-assignment for rank-view-changed slots, through a fresh handle.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static RankViewChangedHandleRef* AssignRankViewChangedHandle(RankViewChangedHandleRef* target, RankViewChangedHandleRef* source)
	{
		long targetHandle = *(long*)source;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(handle.Target);
		*(void**)target = (void*)value;
		return target;
	}

	/// <summary>
	/// Roots the rank-view-request callback, usually a wrapper delegate from
	/// WrapRankViewRequestWithCallback, in target.
	/// </summary>
	internal unsafe static RankViewRequestHandleRef* SetRankViewRequestHandle(RankViewRequestHandleRef* target, GuiClr.App.RankViewRequestResultCb handler)
	{
		System.Runtime.InteropServices.GCHandle value = System.Runtime.InteropServices.GCHandle.Alloc(handler);
		*(void**)target = (void*)(System.IntPtr)value;
		return target;
	}

	/// <summary>
	/// Roots the rank-view-closed handler in target.
	/// </summary>
	internal unsafe static RankViewClosedHandleRef* SetRankViewClosedHandle(RankViewClosedHandleRef* target, GuiClr.App.RankViewClosedHandler handler)
	{
		System.Runtime.InteropServices.GCHandle value = System.Runtime.InteropServices.GCHandle.Alloc(handler);
		*(void**)target = (void*)(System.IntPtr)value;
		return target;
	}

	/// <summary>
	/// Roots the rank-view-changed handler in target.
	/// </summary>
	internal unsafe static RankViewChangedHandleRef* SetRankViewChangedHandle(RankViewChangedHandleRef* target, GuiClr.App.RankViewChangedHandler handler)
	{
		System.Runtime.InteropServices.GCHandle value = System.Runtime.InteropServices.GCHandle.Alloc(handler);
		*(void**)target = (void*)(System.IntPtr)value;
		return target;
	}

	/// <summary>
	/// Lookup for rank-view-request slots; it throws on a zeroed slot.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal unsafe static GuiClr.App.RankViewRequestResultCb GetRankViewRequestHandler(RankViewRequestHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		return (GuiClr.App.RankViewRequestResultCb)handle.Target;
	}

	/// <summary>
	/// Lookup for rank-view-closed slots.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal unsafe static GuiClr.App.RankViewClosedHandler GetRankViewClosedHandler(RankViewClosedHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		return (GuiClr.App.RankViewClosedHandler)handle.Target;
	}

	/// <summary>
	/// Lookup for rank-view-changed slots.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal unsafe static GuiClr.App.RankViewChangedHandler GetRankViewChangedHandler(RankViewChangedHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		return (GuiClr.App.RankViewChangedHandler)handle.Target;
	}

	/// <summary>
	/// Takes two native arguments, an int pointer and an OpaqueBlock16_109 pointer, and hands both
	/// to the proxy unchanged.
	/// </summary>
	internal unsafe static void QueueRankViewRequestInvoke(GuiClr.App.RankViewRequestResultCb pDelegate, System.Windows.Forms.Control pSynchronizationObject, int* param1, NativeLayouts.OpaqueBlock16_109* param2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool useSmartQueueing)
	{
		EagleClr.RankViewRequestInvokeProxy proxy = new EagleClr.RankViewRequestInvokeProxy(pDelegate, pSynchronizationObject, param1, param2);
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
	/// Queues a rank-view-closed call with one OpaqueBlock16_104 argument.
	/// </summary>
	internal unsafe static void QueueRankViewClosedInvoke(GuiClr.App.RankViewClosedHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_104* param1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool useSmartQueueing)
	{
		EagleClr.RankViewClosedInvokeProxy proxy = new EagleClr.RankViewClosedInvokeProxy(pDelegate, pSynchronizationObject, param1);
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
	/// Queues a rank-view-changed call with one OpaqueBlock16_103 argument.
	/// </summary>
	internal unsafe static void QueueRankViewChangedInvoke(GuiClr.App.RankViewChangedHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, NativeLayouts.OpaqueBlock16_103* param1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool useSmartQueueing)
	{
		EagleClr.RankViewChangedInvokeProxy proxy = new EagleClr.RankViewChangedInvokeProxy(pDelegate, pSynchronizationObject, param1);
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
	/// The three rank Clear methods only null the caller's variable.
	/// </summary>
	internal static void ClearRankViewChangedHandler(ref GuiClr.App.RankViewChangedHandler pointee)
	{
		pointee = null;
	}

	internal static void ClearRankViewClosedHandler(ref GuiClr.App.RankViewClosedHandler pointee)
	{
		pointee = null;
	}

	internal static void ClearRankViewRequestHandler(ref GuiClr.App.RankViewRequestResultCb pointee)
	{
		pointee = null;
	}

	/// <summary>
	/// Resets ahdf from bjxa.
	/// </summary>
	internal unsafe static void ReinitializeSlotA15()
	{
		ahdf = bjxa();
	}

	internal unsafe static void ReinitializeSlotA16()
	{
		ahcl = bjxa();
	}

	/// <summary>
	/// Resets ahcs from bjxb.
	/// </summary>
	internal unsafe static void ReinitializeSlotB8()
	{
		ahcs = bjxb();
	}

	internal unsafe static void ReinitializeSlotA17()
	{
		ahip = bjxa();
	}

	internal unsafe static void ReinitializeSlotA18()
	{
		ahgm = bjxa();
	}

	internal unsafe static void ReinitializeSlotB9()
	{
		ahhp = bjxb();
	}

	/// <summary>
	/// Reinterprets the block as NativeBlock130 and returns bnwz's DateTimeZone pointer. Nothing is
	/// checked here, so a null input is passed straight to bnwz.
	/// </summary>
	internal unsafe static Eagle.DateTimeZone* ResolveDateTimeZone(NativeLayouts.NativeBlockOneHundredTwentyFour* pointee)
	{
		return bnwz((NativeLayouts.NativeBlock130*)pointee);
	}

	internal unsafe static void ReinitializeSlotA19()
	{
		ahnb = bjxa();
	}

	internal unsafe static void ReinitializeSlotA20()
	{
		ahmf = bjxa();
	}

	internal unsafe static void ReinitializeSlotB10()
	{
		ahmo = bjxb();
	}

	/// <summary>
	/// Teardown through bnyh, with a 16-byte delete on bit 0.
	/// </summary>
	internal unsafe static void* DestroyIscBlock(NativeLayouts.NativeBlockFortyFour* block, uint flags)
	{
		bnyh(block);
		if ((flags & 0b1) != 0u)
		{
			delete(block, 16uL);
		}
		return block;
	}

	internal unsafe static void ReinitializeSlotA21()
	{
		ahut = bjxa();
	}

	internal unsafe static void ReinitializeSlotA22()
	{
		ahsq = bjxa();
	}

	internal unsafe static void ReinitializeSlotB11()
	{
		ahtt = bjxb();
	}

	/// <summary>
	/// Uses ReferenceEquals so that no == or != overload on Gid can change the answer. True means
	/// the variable holds an object; the ref parameter is read but never written.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool HasGidValue(ref GuiClr.App.Gid pointee)
	{
		return !object.ReferenceEquals(pointee, null);
	}

	internal unsafe static void ReinitializeSlotA23()
	{
		aifx = bjxa();
	}

	internal unsafe static void ReinitializeSlotA24()
	{
		aief = bjxa();
	}

	internal unsafe static void ReinitializeSlotB12()
	{
		aifa = bjxb();
	}

	/// <summary>
	/// Reinterprets ivg as _Ref_count_base for bjxg.
	/// </summary>
	internal unsafe static void ReleaseRefCountedIvg(NativeLayouts.ivg* block)
	{
		bjxg((NativeLayouts._Ref_count_base*)block);
	}

	/// <summary>
	/// EntryHolder teardown through bodt, with a 16-byte delete on bit 0.
	/// </summary>
	internal unsafe static void* DestroySiteViewEntryHolder(CmnSys.SiteViews.EntryHolder* holder, uint flags)
	{
		bodt(holder);
		if ((flags & 0b1) != 0u)
		{
			delete(holder, 16uL);
		}
		return holder;
	}

	internal unsafe static void ReinitializeSlotA25()
	{
		aimx = bjxa();
	}

	internal unsafe static void ReinitializeSlotA26()
	{
		aijm = bjxa();
	}

	internal unsafe static void ReinitializeSlotB13()
	{
		aile = bjxb();
	}

	/// <summary>
	/// Teardown through boel, with a 16-byte delete on bit 0.
	/// </summary>
	internal unsafe static void* DestroyIvuBlock(NativeLayouts.ivu* block, uint flags)
	{
		boel(block);
		if ((flags & 0b1) != 0u)
		{
			delete(block, 16uL);
		}
		return block;
	}

	/// <summary>
	/// Returns bofa's answer for the data, with a second argument of 0. CheckCcjFlag makes the
	/// identical call, so the two always agree.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool TestCcjFlag(NativeLayouts.SiteViewData* pointee)
	{
		return bofa(pointee, 0L);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool CheckCcjFlag(NativeLayouts.SiteViewData* pointee)
	{
		return bofa(pointee, 0L);
	}

	/// <summary>
	/// PartB teardown through boer. ReleaseIwiBlock and ReleaseIwiBlockB run boer on other layouts
	/// without deleting.
	/// </summary>
	internal unsafe static void* DestroyIwiBlock(NativeLayouts.PartB* block, uint flags)
	{
		boer(block);
		if ((flags & 0b1) != 0u)
		{
			delete(block, 16uL);
		}
		return block;
	}

	/// <summary>
	/// PartA teardown through boet. ReleaseIwkBlock and ReleaseIwkBlockB are its non-deleting
	/// counterparts.
	/// </summary>
	internal unsafe static void* DestroyIwkBlock(NativeLayouts.PartA* block, uint flags)
	{
		boet(block);
		if ((flags & 0b1) != 0u)
		{
			delete(block, 16uL);
		}
		return block;
	}

	/// <summary>
	/// Frees and zeroes a site-view-id slot.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal unsafe static void FreeIzvHandle(InteropSiteViewIdHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		handle.Free();
		*(long*)handleRef = 0L;
	}

	/// <summary>
	/// Gives target its own handle to source's site-view-id handler.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static InteropSiteViewIdHandleRef* AssignIzvHandle(InteropSiteViewIdHandleRef* target, InteropSiteViewIdHandleRef* source)
	{
		long targetHandle = *(long*)source;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(handle.Target);
		*(void**)target = (void*)value;
		return target;
	}

	/// <summary>
	/// Frees and zeroes a site-view slot.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal unsafe static void FreeIzwHandle(InteropSiteViewHandleRef* handleRef)
	{
		long targetHandle = *(long*)handleRef;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		handle.Free();
		*(long*)handleRef = 0L;
	}

	/// <summary>
	/// Gives target its own handle to source's site-view handler.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static InteropSiteViewHandleRef* AssignIzwHandle(InteropSiteViewHandleRef* target, InteropSiteViewHandleRef* source)
	{
		long targetHandle = *(long*)source;
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)targetHandle;
		System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(handle.Target);
		*(void**)target = (void*)value;
		return target;
	}

	/// <summary>
	/// SiteViewData teardown through blbq, with a 16-byte delete on bit 0.
	/// </summary>
	internal unsafe static void* DestroyCcjBlock(NativeLayouts.SiteViewData* block, uint flags)
	{
		blbq(block);
		if ((flags & 0b1) != 0u)
		{
			delete(block, 16uL);
		}
		return block;
	}

	internal unsafe static void ReleaseRefCountedIzu(NativeLayouts.izu* block)
	{
		bjxg((NativeLayouts._Ref_count_base*)block);
	}

	internal unsafe static void ReleaseRefCountedIzt(NativeLayouts.izt* block)
	{
		bjxg((NativeLayouts._Ref_count_base*)block);
	}

	/// <summary>
	/// Reinterprets the 16-byte layout as PartB so the same boer routine as DestroyIwiBlock
	/// applies.
	/// </summary>
	internal unsafe static void ReleaseIwiBlock(NativeLayouts.Layout16Bytes93* block)
	{
		boer((NativeLayouts.PartB*)block);
	}

	/// <summary>
	/// Reinterprets the layout as PartA for boet.
	/// </summary>
	internal unsafe static void ReleaseIwkBlock(NativeLayouts.Layout16Bytes105* block)
	{
		boet((NativeLayouts.PartA*)block);
	}

	internal unsafe static void ReleaseIwiBlockB(NativeLayouts.Blob16Long01* block)
	{
		boer((NativeLayouts.PartB*)block);
	}

	internal unsafe static void ReleaseIwkBlockB(NativeLayouts.Blob16Long13* block)
	{
		boet((NativeLayouts.PartA*)block);
	}

	/// <summary>
	/// Roots an InteropSiteViewIdHandler in target; FreeIzvHandle releases it.
	/// </summary>
	internal unsafe static InteropSiteViewIdHandleRef* SetInteropSiteViewIdHandle(InteropSiteViewIdHandleRef* target, GuiClr.App.InteropSiteViewIdHandler handler)
	{
		System.Runtime.InteropServices.GCHandle value = System.Runtime.InteropServices.GCHandle.Alloc(handler);
		*(void**)target = (void*)(System.IntPtr)value;
		return target;
	}

	/// <summary>
	/// Roots an InteropSiteViewHandler in target; FreeIzwHandle releases it.
	/// </summary>
	internal unsafe static InteropSiteViewHandleRef* SetInteropSiteViewHandle(InteropSiteViewHandleRef* target, GuiClr.App.InteropSiteViewHandler handler)
	{
		System.Runtime.InteropServices.GCHandle value = System.Runtime.InteropServices.GCHandle.Alloc(handler);
		*(void**)target = (void*)(System.IntPtr)value;
		return target;
	}

	/// <summary>
	/// Passes target and other to bewc as jab pointers and returns target. AssignIzyHandle does the
	/// same through bewd and jaa.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static NativeLayouts.izz* AssignIzzHandle(NativeLayouts.izz* target, NativeLayouts.izz* other)
	{
		bewc((NativeLayouts.jab*)target, (NativeLayouts.jab*)other);
		return target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static NativeLayouts.izy* AssignIzyHandle(NativeLayouts.izy* target, NativeLayouts.izy* other)
	{
		bewd((NativeLayouts.jaa*)target, (NativeLayouts.jaa*)other);
		return target;
	}
}
