/*
 * Module1 supplies static helpers for keeping managed login objects and delegates inside
 * fixed-size native blocks, and for passing native callback data to invoker objects. A managed
 * object lives in a slot's first eight bytes as a GCHandle value. Store allocates the handle, Read
 * rebuilds it and casts Target, Copy gives the target slot its own handle to the source's object,
 * and Free releases the handle and zeroes the slot. A slot must be stored or copied before it is
 * read or freed, and each handle freed once. Destroy helpers run an in-place destructor and call
 * delete only when bit 0 of flags is set; Release helpers only destruct; CopyAssign helpers
 * forward to layout-specific copy routines and return the target.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using CmnClient.Login;
using LoginResult_t = CmnClient.LoginResult_t;
using EagleClr;
using GuiClr;
using GuiClr.App;
using NativeLayouts;
using Owl;

internal partial class Module1
{
	/// <summary>
	/// Wraps the model, delegate, control and raw float pointer in a FloatCallInvoker and starts
	/// it; the pointer is passed on without being read here, and there is no smart-queueing choice
	/// on this path.
	/// </summary>
	internal static unsafe void QueueFloatCallback(NativeModelBase pRefClass, FloatHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, float* param1)
	{
		AsyncInvokeBase invoker = new FloatCallInvoker(pRefClass, pDelegate, pSynchronizationObject, param1);
		invoker.BeginInvoke();
	}

	/// <summary>
	/// Same as QueueFloatCallback, but hands two float pointers to a FloatFloatCallInvoker for a
	/// FloatFloatHandler delegate.
	/// </summary>
	internal static unsafe void QueueFloatFloatCallback(NativeModelBase pRefClass, FloatFloatHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, float* param1, float* param2)
	{
		AsyncInvokeBase invoker = new FloatFloatCallInvoker(pRefClass, pDelegate, pSynchronizationObject, param1, param2);
		invoker.BeginInvoke();
	}

	/// <summary>
	/// ReferenceEquals tests identity only, so an overloaded == on NativeModelBase cannot change
	/// the answer; U1 marshals the result as one byte for native callers, and the ref parameter is
	/// only read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsHandleNull(ref NativeModelBase pointee)
	{
		return object.ReferenceEquals(pointee, null);
	}

	/// <summary>
	/// Writes null through ref into the caller's own variable; the delegate is neither invoked nor
	/// disposed, so the object stays alive while any other reference holds it.
	/// </summary>
	internal static void ClearFloatFloatHandler(ref FloatFloatHandler pointee)
	{
		pointee = null;
	}

	internal static void ClearFloatHandler(ref FloatHandler pointee)
	{
		pointee = null;
	}

	/// <summary>
	/// Exact negation of IsHandleNull, using the same identity test.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsHandleSet(ref NativeModelBase pointee)
	{
		return !object.ReferenceEquals(pointee, null);
	}

	internal static void ClearHandle(ref NativeModelBase pointee)
	{
		pointee = null;
	}

	/// <summary>
	/// ActionHandler has no members, so clearing only drops this one reference.
	/// </summary>
	internal static void ClearActionHandler(ref ActionHandler pointee)
	{
		pointee = null;
	}

	/// <summary>
	/// Reinterprets the block as _Ref_count_base* and passes it to DecrementRefCount; nothing
	/// checks that the block really starts with that layout, and the other ReleaseRefCount-style
	/// helpers differ only in pointer type.
	/// </summary>
	internal static unsafe void ReleaseRefCountHug(RefCountBlock01* target)
	{
		DecrementRefCount((_Ref_count_base*)target);
	}

	internal static unsafe void ReleaseRefCountHuh(RefCountBlock02* target)
	{
		DecrementRefCount((_Ref_count_base*)target);
	}

	internal static unsafe void ReleaseRefCountHui(RefCountBlock03* target)
	{
		DecrementRefCount((_Ref_count_base*)target);
	}

	/// <summary>
	/// Returns the same address with no offset or copy, so the call evaluates to its argument; the
	/// other PassThrough helpers behave the same way.
	/// </summary>
	internal static unsafe OpaqueBlock061* PassThroughHhe(OpaqueBlock061* target)
	{
		return target;
	}

	internal static unsafe OpaqueBlock062* PassThroughDit(OpaqueBlock062* target)
	{
		return target;
	}

	internal static unsafe OpaqueBlock060* PassThroughHhg(OpaqueBlock060* target)
	{
		return target;
	}

	/// <summary>
	/// Each call replaces whatever sharedValueA held with a new CreateSharedValue result; the
	/// earlier value is not read.
	/// </summary>
	internal static unsafe void InitAdxg()
	{
		sharedValueA = CreateSharedValue();
	}

	internal static unsafe void InitAdvt()
	{
		sharedValueB = CreateSharedValue();
	}

	/// <summary>
	/// Uses CreateSharedValueAlt instead of CreateSharedValue, as InitAefs does.
	/// </summary>
	internal static unsafe void InitAdwl()
	{
		sharedValueC = CreateSharedValueAlt();
	}

	/// <summary>
	/// Runs the NativeBlockSeven destructor in place; the memory itself is not released.
	/// </summary>
	internal static unsafe void ReleaseLinkInterop(LinkInterop* target)
	{
		DestructNativeBlockSeven((NativeBlockSeven*)target);
	}

	/// <summary>
	/// Destructor with a delete flag: flags 1 runs DestructLinkT and then deletes 56 bytes, while
	/// flags 0 or 2 (bit 0 clear) only destructs. The input pointer is returned in every case.
	/// </summary>
	internal static unsafe void* DestroyLinkT(Link_t* target, uint flags)
	{
		DestructLinkT(target);
		if ((flags & 1u) != 0u)
		{
			delete(target, 56ul);
		}
		return target;
	}

	internal static unsafe void ReleaseRefCountHvn(Layout24Record05* target)
	{
		DecrementRefCount((_Ref_count_base*)target);
	}

	internal static unsafe void InitAeil()
	{
		sharedValueD = CreateSharedValue();
	}

	internal static unsafe void InitAedd()
	{
		sharedValueE = CreateSharedValue();
	}

	internal static unsafe void InitAefs()
	{
		sharedValueF = CreateSharedValueAlt();
	}

	/// <summary>
	/// Destroys the contents through a ContainerBlock01 view; unlike the Destroy helpers, the
	/// storage stays with the caller.
	/// </summary>
	internal static unsafe void ReleaseHwf(NativeBlock64_14* target)
	{
		DestructContainerBlock01((ContainerBlock01*)target);
	}

	internal static unsafe void ReleaseHwi(NativeBlock64_53* target)
	{
		DestructContainerBlock02((ContainerBlock02*)target);
	}

	/// <summary>
	/// Copies the whole block by treating both pointers as Wide88Block05, then returns target so
	/// assignments can chain like a C++ operator=.
	/// </summary>
	[SpecialName]
	internal static unsafe CompositeBlock01* CopyAssignHwg(CompositeBlock01* target, CompositeBlock01* source)
	{
		CopyAssignWide88Block05((Wide88Block05*)target, (Wide88Block05*)source);
		return target;
	}

	[SpecialName]
	internal static unsafe CompositeBlock02* CopyAssignHwj(CompositeBlock02* target, CompositeBlock02* source)
	{
		CopyAssignWide72Block07((Wide72Block07*)target, (Wide72Block07*)source);
		return target;
	}

	/// <summary>
	/// The 8-byte layout is viewed as a login handle slot; its GCHandle is freed and the slot
	/// zeroed.
	/// </summary>
	internal static unsafe void ReleaseHwo(Layout8Bytes67* target)
	{
		FreeGcHandleHhv((LoginHandleSlot*)target);
	}

	/// <summary>
	/// Copies the base part first, then gives target a new GCHandle to source's object; both casts
	/// view the same address, so the base view and the slot overlap at the block's start.
	/// </summary>
	[SpecialName]
	internal static unsafe Layout8Bytes67* CopyAssignHwo(Layout8Bytes67* target, Layout8Bytes67* source)
	{
		AssignBaseValue((BaseValue*)target, (BaseValue*)source);
		CopyGcHandleHhv((LoginHandleSlot*)target, (LoginHandleSlot*)source);
		return target;
	}

	internal static unsafe void ReleaseHwq(NativeBlock121Size8* target)
	{
		FreeGcHandleHhv((LoginHandleSlot*)target);
	}

	/// <summary>
	/// Copies only the handle slot, with no AssignBaseValue step as in CopyAssignHwo.
	/// </summary>
	[SpecialName]
	internal static unsafe NativeBlock121Size8* CopyAssignHwq(NativeBlock121Size8* target, NativeBlock121Size8* source)
	{
		CopyGcHandleHhv((LoginHandleSlot*)target, (LoginHandleSlot*)source);
		return target;
	}

	/// <summary>
	/// Destroys in place through the ContainerBlock03 view.
	/// </summary>
	internal static unsafe void ReleaseHws(NativeBlock64_12* target)
	{
		DestructContainerBlock03((ContainerBlock03*)target);
	}

	/// <summary>
	/// Forwards the copy to the Wide80Block04 routine.
	/// </summary>
	[SpecialName]
	internal static unsafe CompositeBlock03* CopyAssignHwt(CompositeBlock03* target, CompositeBlock03* source)
	{
		CopyAssignWide80Block04((Wide80Block04*)target, (Wide80Block04*)source);
		return target;
	}

	/// <summary>
	/// Only the first eight bytes of this 16-byte layout are treated as a force-logout slot; the
	/// remaining bytes are not touched here.
	/// </summary>
	internal static unsafe void ReleaseHwv(Layout16Bytes78* target)
	{
		FreeGcHandleHhw((ForceLogoutHandleSlot*)target);
	}

	internal static unsafe void ReleaseHww(Layout8Bytes66* target)
	{
		FreeGcHandleHhw((ForceLogoutHandleSlot*)target);
	}

	/// <summary>
	/// Same two-step copy as CopyAssignHwo, but for a force-logout slot.
	/// </summary>
	[SpecialName]
	internal static unsafe Layout8Bytes66* CopyAssignHww(Layout8Bytes66* target, Layout8Bytes66* source)
	{
		AssignBaseValue((BaseValue*)target, (BaseValue*)source);
		CopyGcHandleHhw((ForceLogoutHandleSlot*)target, (ForceLogoutHandleSlot*)source);
		return target;
	}

	internal static unsafe void ReleaseHwx(NativeBlock120Size8* target)
	{
		FreeGcHandleHhw((ForceLogoutHandleSlot*)target);
	}

	/// <summary>
	/// Handle-only copy for the force-logout slot layout.
	/// </summary>
	[SpecialName]
	internal static unsafe NativeBlock120Size8* CopyAssignHwx(NativeBlock120Size8* target, NativeBlock120Size8* source)
	{
		CopyGcHandleHhw((ForceLogoutHandleSlot*)target, (ForceLogoutHandleSlot*)source);
		return target;
	}

	/// <summary>
	/// Destroys in place through the ContainerBlock04 view.
	/// </summary>
	internal static unsafe void ReleaseHwy(NativeBlock64_16* target)
	{
		DestructContainerBlock04((ContainerBlock04*)target);
	}

	/// <summary>
	/// Forwards the copy to the Wide80Block06 routine.
	/// </summary>
	[SpecialName]
	internal static unsafe CompositeBlock04* CopyAssignHwz(CompositeBlock04* target, CompositeBlock04* source)
	{
		CopyAssignWide80Block06((Wide80Block06*)target, (Wide80Block06*)source);
		return target;
	}

	/// <summary>
	/// Frees the reauth handle in the first eight bytes of the 16-byte layout.
	/// </summary>
	internal static unsafe void ReleaseHxb(Layout16Bytes80* target)
	{
		FreeGcHandleHhx((ReauthHandleSlot*)target);
	}

	internal static unsafe void ReleaseHxc(Layout8Bytes69* target)
	{
		FreeGcHandleHhx((ReauthHandleSlot*)target);
	}

	/// <summary>
	/// Copies the base part first, then a fresh reauth handle.
	/// </summary>
	[SpecialName]
	internal static unsafe Layout8Bytes69* CopyAssignHxc(Layout8Bytes69* target, Layout8Bytes69* source)
	{
		AssignBaseValue((BaseValue*)target, (BaseValue*)source);
		CopyGcHandleHhx((ReauthHandleSlot*)target, (ReauthHandleSlot*)source);
		return target;
	}

	internal static unsafe void ReleaseHxd(NativeBlock122Size8* target)
	{
		FreeGcHandleHhx((ReauthHandleSlot*)target);
	}

	/// <summary>
	/// Handle-only copy for the reauth slot layout.
	/// </summary>
	[SpecialName]
	internal static unsafe NativeBlock122Size8* CopyAssignHxd(NativeBlock122Size8* target, NativeBlock122Size8* source)
	{
		CopyGcHandleHhx((ReauthHandleSlot*)target, (ReauthHandleSlot*)source);
		return target;
	}

	/// <summary>
	/// Rebuilds the handle from the stored 64-bit value, frees it, then zeroes the slot. A second
	/// free then passes zero to GCHandle.FromIntPtr, which throws InvalidOperationException rather
	/// than releasing another object's handle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeGcHandleHxi(InfoReadyHandleSlot* slot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)slot));
		handle.Free();
		*(long*)slot = 0L;
	}

	/// <summary>
	/// Allocates a second Normal handle to the source's Target, so the slots own independent
	/// handles. Example: source holds H1 to X; target gets H2 to X; freeing H1 leaves H2 resolving
	/// X. The target's previous eight bytes are overwritten without being read.
	/// </summary>
	[SpecialName]
	internal static unsafe InfoReadyHandleSlot* CopyGcHandleHxi(InfoReadyHandleSlot* slot, InfoReadyHandleSlot* source)
	{
		GCHandle sourceHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
		*(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target)).ToInt64();
		return slot;
	}

	/// <summary>
	/// Resolves the stored handle and casts its Target. A zero slot throws in FromIntPtr, and an
	/// object of another type throws InvalidCastException.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ReauthProperties ReadReauthProperties(ReauthHandleSlot* slot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)slot));
		return (ReauthProperties)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandleHhx(ReauthHandleSlot* slot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)slot));
		handle.Free();
		*(long*)slot = 0L;
	}

	[SpecialName]
	internal static unsafe ReauthHandleSlot* CopyGcHandleHhx(ReauthHandleSlot* slot, ReauthHandleSlot* source)
	{
		GCHandle sourceHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
		*(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target)).ToInt64();
		return slot;
	}

	/// <summary>
	/// GCHandle.Alloc makes a Normal handle that keeps value reachable while native memory holds
	/// only the slot; the handle is written as a long, so the slot needs at least eight bytes.
	/// </summary>
	internal static unsafe ReauthHandleSlot* StoreReauthProperties(ReauthHandleSlot* slot, ReauthProperties value)
	{
		*(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToInt64();
		return slot;
	}

	/// <summary>
	/// Force-logout counterpart of ReadReauthProperties, with the same failure cases.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ForceLogoutProperties ReadForceLogoutProperties(ForceLogoutHandleSlot* slot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)slot));
		return (ForceLogoutProperties)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandleHhw(ForceLogoutHandleSlot* slot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)slot));
		handle.Free();
		*(long*)slot = 0L;
	}

	[SpecialName]
	internal static unsafe ForceLogoutHandleSlot* CopyGcHandleHhw(ForceLogoutHandleSlot* slot, ForceLogoutHandleSlot* source)
	{
		GCHandle sourceHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
		*(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target)).ToInt64();
		return slot;
	}

	/// <summary>
	/// Allocates a handle for the force-logout object; it stays alive until FreeGcHandleHhw.
	/// </summary>
	internal static unsafe ForceLogoutHandleSlot* StoreForceLogoutProperties(ForceLogoutHandleSlot* slot, ForceLogoutProperties value)
	{
		*(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToInt64();
		return slot;
	}

	/// <summary>
	/// Login counterpart of ReadReauthProperties.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe LoginProperties ReadLoginProperties(LoginHandleSlot* slot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)slot));
		return (LoginProperties)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeGcHandleHhv(LoginHandleSlot* slot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)slot));
		handle.Free();
		*(long*)slot = 0L;
	}

	[SpecialName]
	internal static unsafe LoginHandleSlot* CopyGcHandleHhv(LoginHandleSlot* slot, LoginHandleSlot* source)
	{
		GCHandle sourceHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
		*(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target)).ToInt64();
		return slot;
	}

	/// <summary>
	/// Allocates a handle for the login object; it stays alive until FreeGcHandleHhv.
	/// </summary>
	internal static unsafe LoginHandleSlot* StoreLoginProperties(LoginHandleSlot* slot, LoginProperties value)
	{
		*(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToInt64();
		return slot;
	}

	/// <summary>
	/// Uses InvokeProxyBase, which offers smart queueing; the flag selects
	/// BeginInvokeUseSmartQueueing or plain BeginInvoke. The slot pointer is handed on unread, and
	/// no model object is involved, unlike the float path.
	/// </summary>
	internal static unsafe void QueueInfoReadyCallback(InfoReadyHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, LoginHandleSlot* param1, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
	{
		InvokeProxyBase invoker = new InfoReadyInvoker(pDelegate, pSynchronizationObject, param1);
		if (useSmartQueueing)
		{
			invoker.BeginInvokeUseSmartQueueing();
		}
		else
		{
			invoker.BeginInvoke();
		}
	}

	/// <summary>
	/// Flags 1 destructs and deletes 16 bytes; flags 0 destructs only.
	/// </summary>
	internal static unsafe void* DestroyHxl(Pair16Block01* target, uint flags)
	{
		DestructPair16Block01(target);
		if ((flags & 1u) != 0u)
		{
			delete(target, 16ul);
		}
		return target;
	}

	/// <summary>
	/// Same pattern as DestroyHxl, for Pair16Block02.
	/// </summary>
	internal static unsafe void* DestroyHxt(Pair16Block02* target, uint flags)
	{
		DestructPair16Block02(target);
		if ((flags & 1u) != 0u)
		{
			delete(target, 16ul);
		}
		return target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandleIbu(ReauthCbSlot* slot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)slot));
		handle.Free();
		*(long*)slot = 0L;
	}

	[SpecialName]
	internal static unsafe ReauthCbSlot* CopyGcHandleIbu(ReauthCbSlot* slot, ReauthCbSlot* source)
	{
		GCHandle sourceHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
		*(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target)).ToInt64();
		return slot;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeGcHandleIbv(ForceLogoutCbSlot* slot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)slot));
		handle.Free();
		*(long*)slot = 0L;
	}

	[SpecialName]
	internal static unsafe ForceLogoutCbSlot* CopyGcHandleIbv(ForceLogoutCbSlot* slot, ForceLogoutCbSlot* source)
	{
		GCHandle sourceHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
		*(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target)).ToInt64();
		return slot;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandleIbw(LoginCbSlot* slot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)slot));
		handle.Free();
		*(long*)slot = 0L;
	}

	[SpecialName]
	internal static unsafe LoginCbSlot* CopyGcHandleIbw(LoginCbSlot* slot, LoginCbSlot* source)
	{
		GCHandle sourceHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
		*(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target)).ToInt64();
		return slot;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandleIbz(AccessChangeSlot* slot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)slot));
		handle.Free();
		*(long*)slot = 0L;
	}

	[SpecialName]
	internal static unsafe AccessChangeSlot* CopyGcHandleIbz(AccessChangeSlot* slot, AccessChangeSlot* source)
	{
		GCHandle sourceHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
		*(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target)).ToInt64();
		return slot;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandleIca(SessionUpdateSlot* slot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)slot));
		handle.Free();
		*(long*)slot = 0L;
	}

	[SpecialName]
	internal static unsafe SessionUpdateSlot* CopyGcHandleIca(SessionUpdateSlot* slot, SessionUpdateSlot* source)
	{
		GCHandle sourceHandle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
		*(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target)).ToInt64();
		return slot;
	}

	/// <summary>
	/// The handle keeps the delegate from being collected while only the native slot refers to it.
	/// </summary>
	internal static unsafe InfoReadyHandleSlot* StoreInfoReadyHandler(InfoReadyHandleSlot* slot, InfoReadyHandler value)
	{
		*(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToInt64();
		return slot;
	}

	/// <summary>
	/// Flags 1 destructs and frees 64 bytes; flags 0 leaves the storage in place.
	/// </summary>
	internal static unsafe void* DestroyIby(NativeBlock64_22* target, uint flags)
	{
		DestructContainerBlock05((ContainerBlock05*)target);
		if ((flags & 1u) != 0u)
		{
			delete(target, 64ul);
		}
		return target;
	}

	/// <summary>
	/// Same destructor as DestroyIby, without any delete.
	/// </summary>
	internal static unsafe void ReleaseIby(NativeBlock64_22* target)
	{
		DestructContainerBlock05((ContainerBlock05*)target);
	}

	internal static void ClearInfoReadyHandler(ref InfoReadyHandler pointee)
	{
		pointee = null;
	}

	internal static unsafe void ReleaseRefCountIbx(RefCountBlock04* target)
	{
		DecrementRefCount((_Ref_count_base*)target);
	}

	/// <summary>
	/// Frees the slot's handle, then deletes the whole 8-byte slot when bit 0 of flags is set.
	/// </summary>
	internal static unsafe void* DestroyHhv(LoginHandleSlot* target, uint flags)
	{
		FreeGcHandleHhv(target);
		if ((flags & 1u) != 0u)
		{
			delete(target, 8ul);
		}
		return target;
	}

	/// <summary>
	/// The 16-byte layout is destroyed as a Pair16Block01, as in ReleaseIcl; Ick and Icm use
	/// Pair16Block02.
	/// </summary>
	internal static unsafe void ReleaseIcj(Layout16Bytes103* target)
	{
		DestructPair16Block01((Pair16Block01*)target);
	}

	internal static unsafe void ReleaseIck(Layout16Bytes94* target)
	{
		DestructPair16Block02((Pair16Block02*)target);
	}

	internal static unsafe void ReleaseIcl(Blob16Long11* target)
	{
		DestructPair16Block01((Pair16Block01*)target);
	}

	internal static unsafe void ReleaseIcm(Blob16Long02* target)
	{
		DestructPair16Block02((Pair16Block02*)target);
	}

	/// <summary>
	/// Stores the callback delegate behind a Normal handle; the next four Store helpers do the same
	/// for their slot types.
	/// </summary>
	internal static unsafe ReauthCbSlot* StoreReauthCbHandler(ReauthCbSlot* slot, ReauthCbHandler value)
	{
		*(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToInt64();
		return slot;
	}

	internal static unsafe ForceLogoutCbSlot* StoreForceLogoutCbHandler(ForceLogoutCbSlot* slot, ForceLogoutCbHandler value)
	{
		*(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToInt64();
		return slot;
	}

	internal static unsafe LoginCbSlot* StoreLoginCbHandler(LoginCbSlot* slot, LoginCbHandler value)
	{
		*(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToInt64();
		return slot;
	}

	internal static unsafe AccessChangeSlot* StoreAccessChangeHandler(AccessChangeSlot* slot, AccessChangeHandler value)
	{
		*(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToInt64();
		return slot;
	}

	internal static unsafe SessionUpdateSlot* StoreSessionUpdateHandler(SessionUpdateSlot* slot, SessionUpdateHandler value)
	{
		*(long*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToInt64();
		return slot;
	}

	/// <summary>
	/// Forwards to the CompositeBlock07 copy and returns target.
	/// </summary>
	[SpecialName]
	internal static unsafe CompositeBlock05* CopyAssignIcg(CompositeBlock05* target, CompositeBlock05* source)
	{
		CopyAssignCompositeBlock07((CompositeBlock07*)target, (CompositeBlock07*)source);
		return target;
	}

	[SpecialName]
	internal static unsafe CompositeBlock06* CopyAssignIcf(CompositeBlock06* target, CompositeBlock06* source)
	{
		CopyAssignCompositeBlock08((CompositeBlock08*)target, (CompositeBlock08*)source);
		return target;
	}

	/// <summary>
	/// Destroy-with-flag pattern over ContainerBlock06, deleting 64 bytes when bit 0 is set.
	/// </summary>
	internal static unsafe void* DestroyIcq(NativeBlock64_15* target, uint flags)
	{
		DestructContainerBlock06((ContainerBlock06*)target);
		if ((flags & 1u) != 0u)
		{
			delete(target, 64ul);
		}
		return target;
	}

	internal static unsafe void* DestroyIcs(NativeBlock64_11* target, uint flags)
	{
		DestructContainerBlock07((ContainerBlock07*)target);
		if ((flags & 1u) != 0u)
		{
			delete(target, 64ul);
		}
		return target;
	}

	/// <summary>
	/// Uses ReleaseAwd as the destructor step instead of a Destruct routine directly.
	/// </summary>
	internal static unsafe void* DestroyAwd(ContainerBlock11* target, uint flags)
	{
		ReleaseAwd(target);
		if ((flags & 1u) != 0u)
		{
			delete(target, 64ul);
		}
		return target;
	}

	internal static unsafe void* DestroyIcv(NativeBlock64_13* target, uint flags)
	{
		DestructContainerBlock08((ContainerBlock08*)target);
		if ((flags & 1u) != 0u)
		{
			delete(target, 64ul);
		}
		return target;
	}

	/// <summary>
	/// Destructs ContainerBlock06 in place without freeing; Ics and Icv below do the same for their
	/// own containers.
	/// </summary>
	internal static unsafe void ReleaseIcq(NativeBlock64_15* target)
	{
		DestructContainerBlock06((ContainerBlock06*)target);
	}

	internal static unsafe void ReleaseIcs(NativeBlock64_11* target)
	{
		DestructContainerBlock07((ContainerBlock07*)target);
	}

	internal static unsafe void ReleaseIcv(NativeBlock64_13* target)
	{
		DestructContainerBlock08((ContainerBlock08*)target);
	}

	/// <summary>
	/// Copies the base part before the Pair16Block02 part, over the same address.
	/// </summary>
	[SpecialName]
	internal static unsafe Layout16Bytes94* CopyAssignIck(Layout16Bytes94* target, Layout16Bytes94* source)
	{
		AssignBaseValue((BaseValue*)target, (BaseValue*)source);
		CopyAssignPair16Block02((Pair16Block02*)target, (Pair16Block02*)source);
		return target;
	}

	[SpecialName]
	internal static unsafe Layout16Bytes103* CopyAssignIcj(Layout16Bytes103* target, Layout16Bytes103* source)
	{
		AssignBaseValue((BaseValue*)target, (BaseValue*)source);
		CopyAssignPair16Block01((Pair16Block01*)target, (Pair16Block01*)source);
		return target;
	}

	/// <summary>
	/// Pair-only copy, with no base step.
	/// </summary>
	[SpecialName]
	internal static unsafe Blob16Long02* CopyAssignIcm(Blob16Long02* target, Blob16Long02* source)
	{
		CopyAssignPair16Block02((Pair16Block02*)target, (Pair16Block02*)source);
		return target;
	}

	[SpecialName]
	internal static unsafe Blob16Long11* CopyAssignIcl(Blob16Long11* target, Blob16Long11* source)
	{
		CopyAssignPair16Block01((Pair16Block01*)target, (Pair16Block01*)source);
		return target;
	}

	/// <summary>
	/// Hands the block to DecrementRefCount after the same unchecked cast as the other
	/// ReleaseRefCount helpers.
	/// </summary>
	internal static unsafe void ReleaseIcu(RefCountBlock05* target)
	{
		DecrementRefCount((_Ref_count_base*)target);
	}

	internal static unsafe void ReleaseIct(RefCountBlock06* target)
	{
		DecrementRefCount((_Ref_count_base*)target);
	}

	internal static unsafe void ReleaseIcr(RefCountBlock07* target)
	{
		DecrementRefCount((_Ref_count_base*)target);
	}

	internal static unsafe void ReleaseIcp(RefCountBlock08* target)
	{
		DecrementRefCount((_Ref_count_base*)target);
	}

	/// <summary>
	/// Flags 1 destructs and deletes 16 bytes.
	/// </summary>
	internal static unsafe void* DestroyAyz(OpaqueBlock16_053* target, uint flags)
	{
		DestructOpaqueBlock16_053(target);
		if ((flags & 1u) != 0u)
		{
			delete(target, 16ul);
		}
		return target;
	}

	internal static unsafe OpaqueBlock063* PassThroughHyy(OpaqueBlock063* target)
	{
		return target;
	}

	/// <summary>
	/// Destroy-with-flag over ContainerBlock09, deleting 64 bytes when bit 0 is set.
	/// </summary>
	internal static unsafe void* DestroyHza(NativeBlock64_21* target, uint flags)
	{
		DestructContainerBlock09((ContainerBlock09*)target);
		if ((flags & 1u) != 0u)
		{
			delete(target, 64ul);
		}
		return target;
	}

	internal static unsafe void* DestroyHzb(NativeBlock64_80* target, uint flags)
	{
		DestructContainerBlock10((ContainerBlock10*)target);
		if ((flags & 1u) != 0u)
		{
			delete(target, 64ul);
		}
		return target;
	}

	/// <summary>
	/// Destructs in place only.
	/// </summary>
	internal static unsafe void ReleaseHza(NativeBlock64_21* target)
	{
		DestructContainerBlock09((ContainerBlock09*)target);
	}

	internal static unsafe void ReleaseHzb(NativeBlock64_80* target)
	{
		DestructContainerBlock10((ContainerBlock10*)target);
	}

	internal static unsafe void ReleaseIdm(RefCountBlock09* target)
	{
		DecrementRefCount((_Ref_count_base*)target);
	}

	internal static unsafe void ReleaseIdl(RefCountBlock10* target)
	{
		DecrementRefCount((_Ref_count_base*)target);
	}

	internal static unsafe OpaqueBlock025* PassThroughHyw(OpaqueBlock025* target)
	{
		return target;
	}

	internal static unsafe OpaqueBlock021* PassThroughHyx(OpaqueBlock021* target)
	{
		return target;
	}

	internal static unsafe OpaqueBlock023* PassThroughHyz(OpaqueBlock023* target)
	{
		return target;
	}

	internal static unsafe OpaqueBlock032* PassThroughIce(OpaqueBlock032* target)
	{
		return target;
	}

	internal static unsafe OpaqueBlock026* PassThroughIdf(OpaqueBlock026* target)
	{
		return target;
	}

	/// <summary>
	/// Same shape as CopyAssignHwz, but calls the Alt copy routine and carries no SpecialName.
	/// </summary>
	internal static unsafe CompositeBlock04* CopyAssignHwzAlt(CompositeBlock04* target, CompositeBlock04* source)
	{
		CopyAssignWide80Block06Alt((Wide80Block06*)target, (Wide80Block06*)source);
		return target;
	}

	internal static unsafe OpaqueBlock022* PassThroughIdg(OpaqueBlock022* target)
	{
		return target;
	}

	internal static unsafe CompositeBlock03* CopyAssignHwtAlt(CompositeBlock03* target, CompositeBlock03* source)
	{
		CopyAssignWide80Block04Alt((Wide80Block04*)target, (Wide80Block04*)source);
		return target;
	}

	internal static unsafe CompositeBlock02* CopyAssignHwjAlt(CompositeBlock02* target, CompositeBlock02* source)
	{
		CopyAssignWide72Block07Alt((Wide72Block07*)target, (Wide72Block07*)source);
		return target;
	}

	internal static unsafe OpaqueBlock024* PassThroughIdh(OpaqueBlock024* target)
	{
		return target;
	}

	internal static unsafe CompositeBlock01* CopyAssignHwgAlt(CompositeBlock01* target, CompositeBlock01* source)
	{
		CopyAssignWide88Block05Alt((Wide88Block05*)target, (Wide88Block05*)source);
		return target;
	}

	/// <summary>
	/// Body matches CopyAssignHwo: the base part, then a new login handle.
	/// </summary>
	internal static unsafe Layout8Bytes67* CopyAssignHwoAlt(Layout8Bytes67* target, Layout8Bytes67* source)
	{
		AssignBaseValue((BaseValue*)target, (BaseValue*)source);
		CopyGcHandleHhv((LoginHandleSlot*)target, (LoginHandleSlot*)source);
		return target;
	}

	internal static unsafe Layout8Bytes69* CopyAssignHxcAlt(Layout8Bytes69* target, Layout8Bytes69* source)
	{
		AssignBaseValue((BaseValue*)target, (BaseValue*)source);
		CopyGcHandleHhx((ReauthHandleSlot*)target, (ReauthHandleSlot*)source);
		return target;
	}

	internal static unsafe Layout8Bytes66* CopyAssignHwwAlt(Layout8Bytes66* target, Layout8Bytes66* source)
	{
		AssignBaseValue((BaseValue*)target, (BaseValue*)source);
		CopyGcHandleHhw((ForceLogoutHandleSlot*)target, (ForceLogoutHandleSlot*)source);
		return target;
	}

	/// <summary>
	/// Handle-only copy, matching CopyAssignHwq.
	/// </summary>
	internal static unsafe NativeBlock121Size8* CopyAssignHwqAlt(NativeBlock121Size8* target, NativeBlock121Size8* source)
	{
		CopyGcHandleHhv((LoginHandleSlot*)target, (LoginHandleSlot*)source);
		return target;
	}

	internal static unsafe NativeBlock122Size8* CopyAssignHxdAlt(NativeBlock122Size8* target, NativeBlock122Size8* source)
	{
		CopyGcHandleHhx((ReauthHandleSlot*)target, (ReauthHandleSlot*)source);
		return target;
	}

	internal static unsafe NativeBlock120Size8* CopyAssignHwxAlt(NativeBlock120Size8* target, NativeBlock120Size8* source)
	{
		CopyGcHandleHhw((ForceLogoutHandleSlot*)target, (ForceLogoutHandleSlot*)source);
		return target;
	}

	/// <summary>
	/// Casts the handle Target to InfoReadyHandler; a zero slot throws in FromIntPtr.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe InfoReadyHandler ReadInfoReadyHandler(InfoReadyHandleSlot* slot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)slot));
		return (InfoReadyHandler)handle.Target;
	}

	internal static unsafe OpaqueBlock031* PassThroughIdp(OpaqueBlock031* target)
	{
		return target;
	}

	internal static unsafe OpaqueBlock090* PassThroughIdq(OpaqueBlock090* target)
	{
		return target;
	}

	/// <summary>
	/// Resolves the reauth callback delegate stored by StoreReauthCbHandler.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ReauthCbHandler ReadReauthCbHandler(ReauthCbSlot* slot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)slot));
		return (ReauthCbHandler)handle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe ForceLogoutCbHandler ReadForceLogoutCbHandler(ForceLogoutCbSlot* slot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)slot));
		return (ForceLogoutCbHandler)handle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe LoginCbHandler ReadLoginCbHandler(LoginCbSlot* slot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)slot));
		return (LoginCbHandler)handle.Target;
	}

	/// <summary>
	/// Passes the result pointer and reauth slot to ReauthInvoker unread; the flag picks the
	/// queueing mode.
	/// </summary>
	internal static unsafe void QueueReauthCallback(ReauthCbHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, ReauthResult_t* param1, ReauthHandleSlot* param2, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
	{
		InvokeProxyBase invoker = new ReauthInvoker(pDelegate, pSynchronizationObject, param1, param2);
		if (useSmartQueueing)
		{
			invoker.BeginInvokeUseSmartQueueing();
		}
		else
		{
			invoker.BeginInvoke();
		}
	}

	internal static unsafe void QueueForceLogoutCallback(ForceLogoutCbHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, ForceLogoutResult_t* param1, ForceLogoutHandleSlot* param2, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
	{
		InvokeProxyBase invoker = new ForceLogoutInvoker(pDelegate, pSynchronizationObject, param1, param2);
		if (useSmartQueueing)
		{
			invoker.BeginInvokeUseSmartQueueing();
		}
		else
		{
			invoker.BeginInvoke();
		}
	}

	/// <summary>
	/// LoginInvoker also receives a bool pointer, which is handed on without being read here.
	/// </summary>
	internal static unsafe void QueueLoginCallback(LoginCbHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, LoginResult_t* param1, LoginHandleSlot* param2, bool* param3, [MarshalAs(UnmanagedType.U1)] bool useSmartQueueing)
	{
		InvokeProxyBase invoker = new LoginInvoker(pDelegate, pSynchronizationObject, param1, param2, param3);
		if (useSmartQueueing)
		{
			invoker.BeginInvokeUseSmartQueueing();
		}
		else
		{
			invoker.BeginInvoke();
		}
	}

	/// <summary>
	/// Nulls the caller's variable only; the delegate's GCHandles in any slot are unaffected.
	/// </summary>
	internal static void ClearLoginCbHandler(ref LoginCbHandler pointee)
	{
		pointee = null;
	}

	internal static void ClearForceLogoutCbHandler(ref ForceLogoutCbHandler pointee)
	{
		pointee = null;
	}

	internal static void ClearReauthCbHandler(ref ReauthCbHandler pointee)
	{
		pointee = null;
	}

	/// <summary>
	/// Frees the force-logout handle, then deletes the 8-byte slot if bit 0 is set.
	/// </summary>
	internal static unsafe void* DestroyHhw(ForceLogoutHandleSlot* target, uint flags)
	{
		FreeGcHandleHhw(target);
		if ((flags & 1u) != 0u)
		{
			delete(target, 8ul);
		}
		return target;
	}

	/// <summary>
	/// Same destroy pattern for a reauth slot.
	/// </summary>
	internal static unsafe void* DestroyHhx(ReauthHandleSlot* target, uint flags)
	{
		FreeGcHandleHhx(target);
		if ((flags & 1u) != 0u)
		{
			delete(target, 8ul);
		}
		return target;
	}

	/// <summary>
	/// Casts the stored Target to AccessChangeHandler.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe AccessChangeHandler ReadAccessChangeHandler(AccessChangeSlot* slot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)slot));
		return (AccessChangeHandler)handle.Target;
	}

	/// <summary>
	/// Casts the stored Target to SessionUpdateHandler; a zero slot throws in FromIntPtr.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe SessionUpdateHandler ReadSessionUpdateHandler(SessionUpdateSlot* slot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)slot));
		return (SessionUpdateHandler)handle.Target;
	}
}
