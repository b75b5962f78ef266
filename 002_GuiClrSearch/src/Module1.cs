/*
 * Provides static cleanup, copy, lookup and callback-start helpers for native layout structures
 * and the managed objects they reference. Most methods view the pointer they receive as a related
 * base layout and pass it to a short-named helper, so several wrapper types share one release or
 * copy routine. The Delete methods run such a release and then return the block's fixed-size
 * memory through delete, but only when bit 0 of flags is set. A second group keeps GCHandle values
 * in 8-byte slots inside native memory: Assign methods allocate a handle, Get methods read its
 * target, and Free methods release it and zero the slot, so every allocated handle needs one
 * matching Free. The remaining methods fill static fields from kna or knb, test or clear managed
 * references, and start Owl callback invokers.
 */
using GuiClr.App;
using GuiClr.Search;
using Interop.Layouts;
using NativeLayouts;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;


internal partial class Module1
{
	/// <summary>
	/// Stores the result of kna in the static csk. Cjx, Edl, Dlz, Ggk, Gfc, Gol and Gjq do the same
	/// with kna, while Cni, Dst, Gfu and Glm take their value from knb instead.
	/// </summary>
	internal static unsafe void AssignCskDefault()
	{
		csk = kna();
	}

	internal static unsafe void AssignCjxDefault()
	{
		cjx = kna();
	}

	internal static unsafe void AssignCniDefault()
	{
		cni = knb();
	}

	/// <summary>
	/// The Kl, Kp and Kt pointers are all viewed as NativeKtBase._Bxty and released through kfa.
	/// The Km, Kq and Ku variants below go through kfe with the NativeKuBase._Bxty view instead.
	/// </summary>
	internal static unsafe void ReleaseKlBase(NativeKlBase* f)
	{
		kfa((NativeKtBase._Bxty*)f);
	}

	internal static unsafe void ReleaseKmBase(NativeKmBase* f)
	{
		kfe((NativeKuBase._Bxty*)f);
	}

	internal static unsafe void ReleaseKpBase(NativeKpBase* f)
	{
		kfa((NativeKtBase._Bxty*)f);
	}

	internal static unsafe void ReleaseKqBase(NativeKqBase* f)
	{
		kfe((NativeKuBase._Bxty*)f);
	}

	internal static unsafe void ReleaseKtBase(NativeKtBase* f)
	{
		kfa((NativeKtBase._Bxty*)f);
	}

	internal static unsafe void ReleaseKuBase(NativeKuBase* f)
	{
		kfe((NativeKuBase._Bxty*)f);
	}

	/// <summary>
	/// Runs klq on the block, then frees its 16 bytes only when bit 0 of flags is set; with flags 0
	/// the contents are torn down but the memory stays allocated. The same address is returned
	/// either way, so after a freeing call it must not be dereferenced. The later Delete methods
	/// follow this shape with other helpers and sizes of 16, 24, 40 or 64 bytes.
	/// </summary>
	internal static unsafe void* DeleteCpBlock(NativeCpBlock* f, uint flags)
	{
		klq(f);
		// Only bit 0 is tested, so flags 3 frees the block and flags 2 does not.
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 16ul);
		}
		return (void*)f;
	}

	/// <summary>
	/// Views the block as _Ref_count_base and hands it to kku; ResetBkjBlock, ResetBkkBlock and
	/// ResetBklBlock go through the same call.
	/// </summary>
	internal static unsafe void ReleaseRefCountedBlock(NativeRefCountedBlock* f)
	{
		kku((_Ref_count_base*)f);
	}

	internal static unsafe void* DeleteNgBlock(NativeNgBlock* f, uint flags)
	{
		kmw(f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 16ul);
		}
		return (void*)f;
	}

	internal static unsafe void* DeleteNkBlock(NativeNkBlock* f, uint flags)
	{
		kmx(f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 16ul);
		}
		return (void*)f;
	}

	internal static unsafe void* DeleteNoBlock(NativeNoBlock* f, uint flags)
	{
		kmy(f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 16ul);
		}
		return (void*)f;
	}

	internal static unsafe void AssignEdlDefault()
	{
		edl = kna();
	}

	internal static unsafe void AssignDlzDefault()
	{
		dlz = kna();
	}

	internal static unsafe void AssignDstDefault()
	{
		dst = knb();
	}

	internal static unsafe boost.container.ContainerHandle* AssignContainerHandle(boost.container.ContainerHandle* f, boost.container.ContainerHandle* source)
	{
		return f;
	}

	/// <summary>
	/// Passes the iterator to kok under the boost.filesystem.path type, so kok works on the
	/// iterator's leading bytes as if they were a path.
	/// </summary>
	internal static unsafe void ResetPathIterator(boost.filesystem.path.iterator* f)
	{
		kok((boost.filesystem.path*)f);
	}

	/// <summary>
	/// ResetEagleBtb and ResetEagleBtc end in the same koi call on the Eagle.Bits view.
	/// </summary>
	internal static unsafe void ResetEagleBits(Eagle.EagleBitsBase* f)
	{
		koi((Eagle.Bits*)f);
	}

	/// <summary>
	/// Copies through kol and returns the destination; AssignEagleBtb and AssignEagleBtc use onx
	/// instead, so the two assign paths run separate routines.
	/// </summary>
	internal static unsafe Eagle.EagleBitsBase* AssignEagleBits(Eagle.EagleBitsBase* f, Eagle.EagleBitsBase* source)
	{
		kol((Eagle.Bits*)f, (Eagle.Bits*)source);
		return f;
	}

	/// <summary>
	/// This and AssignExceptionPtr both run ony on the destination and differ only in whether the
	/// source arrives as a bare ExceptionImpl or as another exception_ptr. CloneExceptionPtr uses
	/// kpi instead.
	/// </summary>
	internal static unsafe boost.exception_ptr* AssignExceptionFromImpl(boost.exception_ptr* f, boost.ExceptionImpl* ptr)
	{
		ony((boost.ExceptionImpl*)f, ptr);
		return f;
	}

	internal static unsafe boost.exception_ptr* AssignExceptionPtr(boost.exception_ptr* f, boost.exception_ptr* source)
	{
		ony((boost.ExceptionImpl*)f, (boost.ExceptionImpl*)source);
		return f;
	}

	internal static unsafe boost.exception_ptr* CloneExceptionPtr(boost.exception_ptr* f, boost.exception_ptr* source)
	{
		kpi((boost.ExceptionImpl*)f, (boost.ExceptionImpl*)source);
		return f;
	}

	/// <summary>
	/// All five future and promise error kinds below share kks on their logic_error view.
	/// </summary>
	internal static unsafe void ResetFutureError(boost.future_error* f)
	{
		kks((logic_error*)f);
	}

	internal static unsafe void ResetBrokenPromise(boost.broken_promise* f)
	{
		kks((logic_error*)f);
	}

	internal static unsafe void ResetFutureAlreadyRetrieved(boost.future_already_retrieved* f)
	{
		kks((logic_error*)f);
	}

	internal static unsafe void ResetPromiseAlreadySatisfied(boost.promise_already_satisfied* f)
	{
		kks((logic_error*)f);
	}

	internal static unsafe void ResetPromiseMoved(boost.promise_moved* f)
	{
		kks((logic_error*)f);
	}

	/// <summary>
	/// Copies only the first 4 bytes of other into f, treating the id as a single int; any bytes
	/// past those are left as they were.
	/// </summary>
	internal static unsafe boost.thread.id* AssignThreadId(boost.thread.id* f, boost.thread.id* other)
	{
		*(int*)f = *(int*)other;
		return f;
	}

	internal static unsafe boost.detail.AioHandle* AssignAioHandle(boost.detail.AioHandle* f, boost.detail.AioHandle* other)
	{
		// Both sides are viewed as AmiBlock and copied by kph before f is returned.
		kph((AmiBlock*)f, (AmiBlock*)other);
		return f;
	}

	/// <summary>
	/// Zeroes the first 8-byte word and returns f; IsFunctionBaseEmpty treats exactly this zero
	/// word as empty.
	/// </summary>
	internal static unsafe boost.function_base* ClearFunctionBase(boost.function_base* f)
	{
		*(long*)f = 0L;
		return f;
	}

	/// <summary>
	/// MarshalAs U1 makes the bool cross to native callers as a single byte; every bool-returning
	/// method here carries it.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsFunctionBaseEmpty(boost.function_base* f)
	{
		return *(long*)f == 0L;
	}

	/// <summary>
	/// Tests bit 0 of the first word: 0x1001 gives true and 0x1000 gives false. The (byte)(uint)
	/// narrowing keeps only the low byte, which still holds bit 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsFunctionBaseHeapStored(boost.function_base* f)
	{
		return ((byte)(uint)(*(long*)f) & 1) != 0;
	}

	internal static unsafe void ResetBadFunctionCall(boost.bad_function_call* f)
	{
		kdx((runtime_error*)f);
	}

	/// <summary>
	/// Ajd, Ajg and Ajj all reset through kex on the NativeBuBase view; their Delete forms further
	/// down add a 40-byte free.
	/// </summary>
	internal static unsafe void ResetAjdBlock(NativeAjdBlock* f)
	{
		kex((NativeBuBase*)f);
	}

	internal static unsafe void ResetAjgBlock(NativeAjgBlock* f)
	{
		kex((NativeBuBase*)f);
	}

	internal static unsafe void ResetAjjBlock(NativeAjjBlock* f)
	{
		kex((NativeBuBase*)f);
	}

	/// <summary>
	/// Reinterprets the address under the Native layout type; nothing is copied or checked, and
	/// ViewDeviceGid and ViewQueryGid do the same for their types.
	/// </summary>
	internal static unsafe CmnSys.ClusterGidNative* ViewClusterGid(CmnSys.ClusterGidInterop* f)
	{
		return (CmnSys.ClusterGidNative*)f;
	}

	internal static unsafe CmnSys.DeviceGidNative* ViewDeviceGid(CmnSys.DeviceGidInterop* f)
	{
		return (CmnSys.DeviceGidNative*)f;
	}

	internal static unsafe CmnSys.QueryGidNative* ViewQueryGid(CmnSys.QueryGidInterop* f)
	{
		return (CmnSys.QueryGidNative*)f;
	}

	/// <summary>
	/// QueryGidNative, GidNativeAkv and QueryGidInterop all reset through kvh on the GidNative
	/// view, while DeviceGidInterop and AppearanceId_t go through kln.
	/// </summary>
	internal static unsafe void ResetQueryGidNative(CmnSys.QueryGidNative* f)
	{
		kvh((CmnSys.GidNative*)f);
	}

	internal static unsafe void ResetGidNativeAkv(CmnSys.GidNativeAkv* f)
	{
		kvh((CmnSys.GidNative*)f);
	}

	/// <summary>
	/// Hands the destination to klt as a RoiGeometryNative together with the new pointer, then
	/// returns the destination so calls can be chained.
	/// </summary>
	internal static unsafe Media.IRoiGeometryInterop* AssignRoiGeometry(Media.IRoiGeometryInterop* f, RoiGeometryNative* pointer)
	{
		klt((RoiGeometryNative*)f, pointer);
		return f;
	}

	internal static unsafe void ResetAppearanceId(CmnClient.Models.AppearanceId_t* f)
	{
		kln((CmnSys.DeviceGidNative*)f);
	}

	internal static unsafe void ResetQueryGid(CmnSys.QueryGidInterop* f)
	{
		kvh((CmnSys.GidNative*)f);
	}

	internal static unsafe void ResetRoiGeometry(Media.IRoiGeometryInterop* f)
	{
		kls((RoiGeometryNative*)f);
	}

	internal static unsafe void ResetDeviceGid(CmnSys.DeviceGidInterop* f)
	{
		kln((CmnSys.DeviceGidNative*)f);
	}

	internal static unsafe void ResetAmeBlock(boost.AmeBlock* f)
	{
		ikw(f);
	}

	/// <summary>
	/// Zeroes p's first 8-byte word before ilg copies f into it, so ilg starts from a destination
	/// whose word reads as zero rather than from whatever p held. AssignAmeBlock below does the
	/// same without the cast.
	/// </summary>
	internal static unsafe boost.AipBlock* AssignAipBlock(boost.AipBlock* p, boost.AipBlock* f)
	{
		*(long*)p = 0L;
		ilg((boost.AmeBlock*)p, (boost.AmeBlock*)f);
		return p;
	}

	internal static unsafe void ReleaseEagleAei(Eagle.EagleAeiBlock* f)
	{
	}

	/// <summary>
	/// Each of these four resets uses its own helper on a different base layout: Apt goes to kra,
	/// Apw to krb, Apx to krc and Apy to krd.
	/// </summary>
	internal static unsafe void ResetAptBlock(NativeAptBlock* f)
	{
		kra((NativeAqxBlock*)f);
	}

	internal static unsafe void ResetApwBlock(NativeApwBlock* f)
	{
		krb((NativeArbBlock*)f);
	}

	internal static unsafe void ResetApxBlock(NativeApxBlock* f)
	{
		krc((NativeAreBlock*)f);
	}

	internal static unsafe void ResetApyBlock(NativeApyBlock* f)
	{
		krd((NativeArhBlock*)f);
	}

	internal static unsafe boost.AmeBlock* AssignAmeBlock(boost.AmeBlock* p, boost.AmeBlock* f)
	{
		*(long*)p = 0L;
		ilg(p, f);
		return p;
	}

	/// <summary>
	/// The first word holds an address with bit 0 used as a flag; ANDing with -2, which has every
	/// bit set except the lowest, clears it, so 0x2001 yields 0x2000 and 0x2000 stays 0x2000.
	/// </summary>
	internal static unsafe boost.detail.function.FunctionArpBlock* GetAmeDetailPointer(boost.AmeBlock* f)
	{
		return (boost.detail.function.FunctionArpBlock*)(*(long*)f & -2L);
	}

	internal static unsafe void ResetAtgBlock(NativeAtgBlock* f)
	{
		krh((NativeAtiBlock*)f);
	}

	internal static unsafe void* DeleteAduBlock(NativeAduBlock* f, uint flags)
	{
		kqo(f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 16ul);
		}
		return (void*)f;
	}

	internal static unsafe void ResetAwoBlock(boost.AwoBlock* f)
	{
		kri((boost.optional_detail.OptionalAwvBlock*)f);
	}

	/// <summary>
	/// Returns true when an appearance is present; IsSearchResultNotNull applies the same test to
	/// ISearchResult.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSearchAppearanceNotNull(ref ISearchResultAppearance pointee)
	{
		return !object.ReferenceEquals(pointee, null);
	}

	internal static unsafe void ResetOffsetSeparator(boost.offset_separator* f)
	{
		kpp((Block24AC*)f);
	}

	internal static unsafe void* DeleteAdyBlock(NativeAdyBlock* f, uint flags)
	{
		ksw(f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 16ul);
		}
		return (void*)f;
	}

	/// <summary>
	/// Unlike the 16-byte blocks, Ajj, Ajg and Ajd free 40 bytes after kex; ResetAjjBlock performs
	/// the same teardown without freeing.
	/// </summary>
	internal static unsafe void* DeleteAjjBlock(NativeAjjBlock* f, uint flags)
	{
		kex((NativeBuBase*)f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 40ul);
		}
		return (void*)f;
	}

	internal static unsafe void* DeleteAjgBlock(NativeAjgBlock* f, uint flags)
	{
		kex((NativeBuBase*)f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 40ul);
		}
		return (void*)f;
	}

	internal static unsafe void* DeleteAjdBlock(NativeAjdBlock* f, uint flags)
	{
		kex((NativeBuBase*)f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 40ul);
		}
		return (void*)f;
	}

	/// <summary>
	/// Bbo, Bbs and Bbw each pair with a Reset form below that calls the same helper (ksu, kst or
	/// kss); only the Delete form may free the 64 bytes.
	/// </summary>
	internal static unsafe void* DeleteBboBlock(NativeBboBlock* f, uint flags)
	{
		ksu((NativeBehBlock*)f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 64ul);
		}
		return (void*)f;
	}

	internal static unsafe void* DeleteBbsBlock(NativeBbsBlock* f, uint flags)
	{
		kst((NativeBegBlock*)f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 64ul);
		}
		return (void*)f;
	}

	internal static unsafe void* DeleteBbwBlock(NativeBbwBlock* f, uint flags)
	{
		kss((NativeBefBlock*)f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 64ul);
		}
		return (void*)f;
	}

	internal static unsafe void* DeleteBbyBlock(NativeBbyBlock* f, uint flags)
	{
		ksx(f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 16ul);
		}
		return (void*)f;
	}

	internal static unsafe void ResetBboBlock(NativeBboBlock* f)
	{
		ksu((NativeBehBlock*)f);
	}

	internal static unsafe void ResetBbsBlock(NativeBbsBlock* f)
	{
		kst((NativeBegBlock*)f);
	}

	internal static unsafe void ResetBbwBlock(NativeBbwBlock* f)
	{
		kss((NativeBefBlock*)f);
	}

	/// <summary>
	/// Reads the handle stored in the slot's first 8 bytes, frees it and zeroes the slot. A zero
	/// slot cannot be converted back into a GCHandle, so a second Free or a Get on the same slot
	/// throws InvalidOperationException rather than reaching a released handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandleBcw(GcHandleBcw* f)
	{
		IntPtr pointer = new IntPtr(*(long*)f);
		GCHandle handle = (GCHandle)pointer;
		// Freeing comes before the zeroing; once cleared, the slot no longer names the released
		// handle.
		handle.Free();
		*(long*)f = 0L;
	}

	/// <summary>
	/// Allocates a second, independent Normal handle to the same target, so f and source each own a
	/// handle and each needs its own Free. Whatever handle f held before is overwritten without
	/// being freed, so f should be empty or already freed.
	/// </summary>
	internal static unsafe GcHandleBcw* AssignGcHandleBcw(GcHandleBcw* f, GcHandleBcw* source)
	{
		IntPtr pointer = new IntPtr(*(long*)source);
		GCHandle handle = (GCHandle)pointer;
		IntPtr copy = (IntPtr)GCHandle.Alloc(handle.Target);
		*(long*)f = copy.ToInt64();
		return f;
	}

	/// <summary>
	/// Allocates a Normal handle that keeps the handler alive and reachable from native memory
	/// until FreeGcHandleBcw runs. A null handler still yields a handle whose Target is null, and
	/// GetFacetCapabilitiesHandler then returns null.
	/// </summary>
	internal static unsafe GcHandleBcw* AssignFacetCapabilitiesHandler(GcHandleBcw* f, FacetCapabilitiesResultHandler handler)
	{
		IntPtr pointer = (IntPtr)GCHandle.Alloc(handler);
		*(long*)f = pointer.ToInt64();
		return f;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeGcHandleBcv(GcHandleBcv* f)
	{
		IntPtr pointer = new IntPtr(*(long*)f);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(long*)f = 0L;
	}

	internal static unsafe GcHandleBcv* AssignGcHandleBcv(GcHandleBcv* f, GcHandleBcv* source)
	{
		IntPtr pointer = new IntPtr(*(long*)source);
		GCHandle handle = (GCHandle)pointer;
		IntPtr copy = (IntPtr)GCHandle.Alloc(handle.Target);
		*(long*)f = copy.ToInt64();
		return f;
	}

	/// <summary>
	/// Same allocation rules as AssignFacetCapabilitiesHandler; the matching release is
	/// FreeGcHandleBcv.
	/// </summary>
	internal static unsafe GcHandleBcv* AssignAppearanceSearchHandler(GcHandleBcv* f, AppearanceSearchResultsWithCancelHandler handler)
	{
		IntPtr pointer = (IntPtr)GCHandle.Alloc(handler);
		*(long*)f = pointer.ToInt64();
		return f;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeGcHandleBcu(GcHandleBcu* f)
	{
		IntPtr pointer = new IntPtr(*(long*)f);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(long*)f = 0L;
	}

	internal static unsafe GcHandleBcu* AssignGcHandleBcu(GcHandleBcu* f, GcHandleBcu* source)
	{
		IntPtr pointer = new IntPtr(*(long*)source);
		GCHandle handle = (GCHandle)pointer;
		IntPtr copy = (IntPtr)GCHandle.Alloc(handle.Target);
		*(long*)f = copy.ToInt64();
		return f;
	}

	/// <summary>
	/// Same allocation rules as AssignFacetCapabilitiesHandler; the matching release is
	/// FreeGcHandleBcu.
	/// </summary>
	internal static unsafe GcHandleBcu* AssignAppearanceInfoHandler(GcHandleBcu* f, AppearanceInfoWithCancelHandler handler)
	{
		IntPtr pointer = (IntPtr)GCHandle.Alloc(handler);
		*(long*)f = pointer.ToInt64();
		return f;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandleBct(GcHandleBct* f)
	{
		IntPtr pointer = new IntPtr(*(long*)f);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(long*)f = 0L;
	}

	internal static unsafe GcHandleBct* AssignGcHandleBct(GcHandleBct* f, GcHandleBct* source)
	{
		IntPtr pointer = new IntPtr(*(long*)source);
		GCHandle handle = (GCHandle)pointer;
		IntPtr copy = (IntPtr)GCHandle.Alloc(handle.Target);
		*(long*)f = copy.ToInt64();
		return f;
	}

	/// <summary>
	/// Same allocation rules as AssignFacetCapabilitiesHandler; the matching release is
	/// FreeGcHandleBct.
	/// </summary>
	internal static unsafe GcHandleBct* AssignOwlHandler(GcHandleBct* f, Owl.RefCountedModel handler)
	{
		IntPtr pointer = (IntPtr)GCHandle.Alloc(handler);
		*(long*)f = pointer.ToInt64();
		return f;
	}

	/// <summary>
	/// The three Owl resets each use a separate helper and view: Bdc goes to iof, Bde to ioj and
	/// Bdg to iop.
	/// </summary>
	internal static unsafe void ResetOwlBdc(Owl.OwlBdcBlock* f)
	{
		iof((Owl.OwlBdbBlock*)f);
	}

	internal static unsafe void ResetOwlBde(Owl.OwlBdeBlock* f)
	{
		ioj((Owl.OwlBddBlock*)f);
	}

	internal static unsafe void ResetOwlBdg(Owl.OwlBdgBlock* f)
	{
		iop((Owl.OwlBdfBlock*)f);
	}

	/// <summary>
	/// Casts the stored handle's Target without freeing or changing the handle; a target of another
	/// type fails the cast with InvalidCastException.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe FacetCapabilitiesResultHandler GetFacetCapabilitiesHandler(GcHandleBcw* f)
	{
		IntPtr pointer = new IntPtr(*(long*)f);
		GCHandle handle = (GCHandle)pointer;
		return (FacetCapabilitiesResultHandler)handle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe AppearanceSearchResultsWithCancelHandler GetAppearanceSearchHandler(GcHandleBcv* f)
	{
		IntPtr pointer = new IntPtr(*(long*)f);
		GCHandle handle = (GCHandle)pointer;
		return (AppearanceSearchResultsWithCancelHandler)handle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe AppearanceInfoWithCancelHandler GetAppearanceInfoHandler(GcHandleBcu* f)
	{
		IntPtr pointer = new IntPtr(*(long*)f);
		GCHandle handle = (GCHandle)pointer;
		return (AppearanceInfoWithCancelHandler)handle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe Owl.RefCountedModel GetOwlHandler(GcHandleBct* f)
	{
		IntPtr pointer = new IntPtr(*(long*)f);
		GCHandle handle = (GCHandle)pointer;
		return (Owl.RefCountedModel)handle.Target;
	}

	/// <summary>
	/// Builds an OwlFacetInvoker from the model, delegate, control and both native arguments, then
	/// calls BeginInvoke through its CallbackInvoker type. The invoker is not kept, so nothing here
	/// can wait on it or cancel it.
	/// </summary>
	internal static unsafe void BeginFacetCapabilitiesInvoke(Owl.RefCountedModel pRefClass, FacetCapabilitiesResultHandler pDelegate, Control pSynchronizationObject, CmnSys.QueryGidNative* param1, Block24P* param2)
	{
		((Owl.CallbackInvoker)new Owl.OwlFacetInvoker(pRefClass, pDelegate, pSynchronizationObject, param1, param2)).BeginInvoke();
	}

	/// <summary>
	/// Same start pattern with OwlSearchInvoker and an Adt block as the second argument.
	/// </summary>
	internal static unsafe void BeginAppearanceSearchInvoke(Owl.RefCountedModel pRefClass, AppearanceSearchResultsWithCancelHandler pDelegate, Control pSynchronizationObject, CmnSys.QueryGidNative* param1, NativeAdtBlock* param2)
	{
		((Owl.CallbackInvoker)new Owl.OwlSearchInvoker(pRefClass, pDelegate, pSynchronizationObject, param1, param2)).BeginInvoke();
	}

	/// <summary>
	/// Same start pattern with OwlAppearanceInvoker and an AppearanceInfo_t as the second argument.
	/// </summary>
	internal static unsafe void BeginAppearanceInfoInvoke(Owl.RefCountedModel pRefClass, AppearanceInfoWithCancelHandler pDelegate, Control pSynchronizationObject, CmnSys.QueryGidNative* param1, CmnSys.Query.AppearanceInfo_t* param2)
	{
		((Owl.CallbackInvoker)new Owl.OwlAppearanceInvoker(pRefClass, pDelegate, pSynchronizationObject, param1, param2)).BeginInvoke();
	}

	internal static unsafe void ResetBjgBlock(NativeBjgBlock* f)
	{
		kuj((NativeAqrBlock*)f);
	}

	/// <summary>
	/// Returns true when the control is null, the opposite sense of the NotNull and Has checks in
	/// this class.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsControlNull(ref Control pointee)
	{
		return object.ReferenceEquals(pointee, null);
	}

	/// <summary>
	/// IsOwlHandlerNull and HasOwlHandler test the same reference and give opposite results.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsOwlHandlerNull(ref Owl.RefCountedModel pointee)
	{
		return object.ReferenceEquals(pointee, null);
	}

	/// <summary>
	/// Clears the caller's variable through ref; the handler object and any GCHandle that points to
	/// it are left untouched.
	/// </summary>
	internal static void ClearAppearanceInfoHandler(ref AppearanceInfoWithCancelHandler pointee)
	{
		pointee = null;
	}

	internal static void ClearAppearanceSearchHandler(ref AppearanceSearchResultsWithCancelHandler pointee)
	{
		pointee = null;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasOwlHandler(ref Owl.RefCountedModel pointee)
	{
		return !object.ReferenceEquals(pointee, null);
	}

	internal static void ClearOwlHandler(ref Owl.RefCountedModel pointee)
	{
		pointee = null;
	}

	internal static void ClearFacetCapabilitiesHandler(ref FacetCapabilitiesResultHandler pointee)
	{
		pointee = null;
	}

	/// <summary>
	/// kon tears the tag down before an optional 64-byte free.
	/// </summary>
	internal static unsafe void* DeleteFacetTag(Media.FacetTag_t* f, uint flags)
	{
		kon(f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 64ul);
		}
		return (void*)f;
	}

	internal static unsafe void* DeleteDeviceGidNative(CmnSys.DeviceGidNative* f, uint flags)
	{
		kln(f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 16ul);
		}
		return (void*)f;
	}

	internal static unsafe void* DeleteQueryGidNative(CmnSys.QueryGidNative* f, uint flags)
	{
		kvh((CmnSys.GidNative*)f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 16ul);
		}
		return (void*)f;
	}

	internal static unsafe void* DeleteAdtBlock(NativeAdtBlock* f, uint flags)
	{
		kum(f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 16ul);
		}
		return (void*)f;
	}

	/// <summary>
	/// kqi runs first; this is the only 24-byte free among the Delete methods.
	/// </summary>
	internal static unsafe void* DeleteAeaBlock(Block24P* f, uint flags)
	{
		kqi(f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 24ul);
		}
		return (void*)f;
	}

	internal static unsafe void* DeleteAebBlock(NativeAebBlock* f, uint flags)
	{
		kqv(f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 16ul);
		}
		return (void*)f;
	}

	internal static unsafe void ResetBkjBlock(NativeBkjBlock* f)
	{
		kku((_Ref_count_base*)f);
	}

	internal static unsafe void ResetBkkBlock(NativeBkkBlock* f)
	{
		kku((_Ref_count_base*)f);
	}

	internal static unsafe void ResetBklBlock(NativeBklBlock* f)
	{
		kku((_Ref_count_base*)f);
	}

	/// <summary>
	/// Returns f unchanged under the same type; ViewBfyBlock and ViewBfzBlock do the same.
	/// </summary>
	internal static unsafe NativeBfxBlock* ViewBfxBlock(NativeBfxBlock* f)
	{
		return f;
	}

	internal static unsafe NativeBfyBlock* ViewBfyBlock(NativeBfyBlock* f)
	{
		return f;
	}

	internal static unsafe NativeBfzBlock* ViewBfzBlock(NativeBfzBlock* f)
	{
		return f;
	}

	/// <summary>
	/// Both sp_counted variants reach knw through the sp_counted_base view.
	/// </summary>
	internal static unsafe void ResetSpCountedBlu(boost.detail.SpCountedBlu* f)
	{
		knw((boost.detail.sp_counted_base*)f);
	}

	internal static unsafe void ResetSpCountedBlv(boost.detail.SpCountedBlv* f)
	{
		knw((boost.detail.sp_counted_base*)f);
	}

	/// <summary>
	/// Runs kvl and returns f, while ReleaseEventNative and DeleteEventNative use kvk. The same
	/// split appears for the category-device event (kvp against kvo) and the face-match-start event
	/// (kwf against kwe).
	/// </summary>
	internal static unsafe EventNativeImpl* ResetEventNative(EventNativeImpl* f)
	{
		kvl((NativeAlqBlock*)f);
		return f;
	}

	internal static unsafe void* DeleteEventNative(EventNativeImpl* f, uint flags)
	{
		kvk((NativeAlqBlock*)f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 16ul);
		}
		return (void*)f;
	}

	internal static unsafe void ReleaseEventNative(EventNativeImpl* f)
	{
		kvk((NativeAlqBlock*)f);
	}

	internal static unsafe EventCategoryDeviceNativeImpl* ResetEventCategoryDevice(EventCategoryDeviceNativeImpl* f)
	{
		kvp((NativeBrfBlock*)f);
		return f;
	}

	internal static unsafe void* DeleteEventCategoryDevice(EventCategoryDeviceNativeImpl* f, uint flags)
	{
		kvo((NativeBrfBlock*)f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 16ul);
		}
		return (void*)f;
	}

	internal static unsafe void ReleaseEventCategoryDevice(EventCategoryDeviceNativeImpl* f)
	{
		kvo((NativeBrfBlock*)f);
	}

	internal static unsafe void ResetFaceGid(CmnSys.FaceGidInterop* f)
	{
		kvu((CmnSys.FaceGidNative*)f);
	}

	internal static unsafe EventDeviceFaceMatchStartNativeImpl* ResetEventFaceMatchStart(EventDeviceFaceMatchStartNativeImpl* f)
	{
		kwf((NativeBrpBlock*)f);
		return f;
	}

	internal static unsafe void* DeleteEventFaceMatchStart(EventDeviceFaceMatchStartNativeImpl* f, uint flags)
	{
		kwe((NativeBrpBlock*)f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 16ul);
		}
		return (void*)f;
	}

	internal static unsafe void ReleaseEventFaceMatchStart(EventDeviceFaceMatchStartNativeImpl* f)
	{
		kwe((NativeBrpBlock*)f);
	}

	internal static unsafe void AssignGgkDefault()
	{
		ggk = kna();
	}

	internal static unsafe void AssignGfcDefault()
	{
		gfc = kna();
	}

	internal static unsafe void AssignGfuDefault()
	{
		gfu = knb();
	}

	internal static unsafe void AssignGolDefault()
	{
		gol = kna();
	}

	internal static unsafe void AssignGjqDefault()
	{
		gjq = kna();
	}

	internal static unsafe void AssignGlmDefault()
	{
		glm = knb();
	}

	internal static unsafe void ResetBsyBlock(NativeBsyBlock* f)
	{
		kxx((NativeBtjBlock*)f);
	}

	internal static unsafe void ResetAnalyticsRegion(Dev.Analytics.Region_t* f)
	{
		kzo((Block24I*)f);
	}

	internal static unsafe void ResetBszBlock(boost.BszBlock* f)
	{
		kxr((boost.optional_detail.OptionalBtfBlock*)f);
	}

	internal static unsafe void ResetBtaBlock(boost.BtaBlock* f)
	{
		kxq((boost.optional_detail.OptionalBteBlock*)f);
	}

	internal static unsafe void ResetEagleBtb(Eagle.EagleBtbBlock* f)
	{
		koi((Eagle.Bits*)f);
	}

	internal static unsafe void ResetEagleBtc(Eagle.EagleBtcBlock* f)
	{
		koi((Eagle.Bits*)f);
	}

	internal static unsafe void ResetSearchString(CmnSys.TextTransact.SearchString_t* f)
	{
		kem((NativeBvBlock*)f);
	}

	internal static unsafe void ResetAlarmGid(CmnSys.AlarmGidInterop* f)
	{
		kxi((CmnSys.AlarmGidNative*)f);
	}

	internal static unsafe void ResetServerGid(CmnSys.ServerGidInterop* f)
	{
		kwx((CmnSys.ServerGidNative*)f);
	}

	internal static unsafe void ResetTextSourceGid(CmnSys.TextSourceGidInterop* f)
	{
		kxf((CmnSys.TextSourceGidNative*)f);
	}

	internal static unsafe void ResetLprWatchListGid(CmnSys.LprWatchListGidInterop* f)
	{
		kxk((CmnSys.LprWatchListGidNative*)f);
	}

	/// <summary>
	/// The one-argument kzp leaves f cleared; CloneAnalyticsRegion calls the two-argument kzp with
	/// a source, and AssignAnalyticsRegion copies through ooc instead.
	/// </summary>
	internal static unsafe Dev.Analytics.Region_t* ClearAnalyticsRegion(Dev.Analytics.Region_t* f)
	{
		kzp((Block24I*)f);
		return f;
	}

	internal static unsafe Dev.Analytics.Region_t* CloneAnalyticsRegion(Dev.Analytics.Region_t* f, Dev.Analytics.Region_t* source)
	{
		kzp((Block24I*)f, (Block24I*)source);
		return f;
	}

	internal static unsafe Eagle.EagleBtcBlock* AssignEagleBtc(Eagle.EagleBtcBlock* f, Eagle.EagleBtcBlock* source)
	{
		onx((Eagle.Bits*)f, (Eagle.Bits*)source);
		return f;
	}

	internal static unsafe Eagle.EagleBtbBlock* AssignEagleBtb(Eagle.EagleBtbBlock* f, Eagle.EagleBtbBlock* source)
	{
		onx((Eagle.Bits*)f, (Eagle.Bits*)source);
		return f;
	}

	internal static unsafe Dev.Analytics.Region_t* AssignAnalyticsRegion(Dev.Analytics.Region_t* f, Dev.Analytics.Region_t* source)
	{
		ooc((Block24I*)f, (Block24I*)source);
		return f;
	}

	internal static unsafe void* DeleteBsqBlock(NativeBsqBlock* f, uint flags)
	{
		kzr(f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 16ul);
		}
		return (void*)f;
	}

	/// <summary>
	/// Passes 0 as the second argument of lcm and returns its answer; IsAebSet does the same with
	/// lcn.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsBsqEmpty(NativeBsqBlock* pointee)
	{
		return lcm(pointee, 0L);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSearchResultNotNull(ref ISearchResult pointee)
	{
		return !object.ReferenceEquals(pointee, null);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAebSet(NativeAebBlock* pointee)
	{
		return lcn(pointee, 0L);
	}

	/// <summary>
	/// lcz tears the uuid down before an optional 16-byte free.
	/// </summary>
	internal static unsafe void* DeleteEagleUuid(Eagle.Uuid* f, uint flags)
	{
		lcz(f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 16ul);
		}
		return (void*)f;
	}

	/// <summary>
	/// The Vy, Wg, Wk and Wo blocks free 64 bytes after lby, lbx, lbw or lbz; the Release forms
	/// below run the same helper without freeing.
	/// </summary>
	internal static unsafe void* DeleteVyBlock(NativeVyBlock* f, uint flags)
	{
		lby((NativeYdBlock*)f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 64ul);
		}
		return (void*)f;
	}

	internal static unsafe void* DeleteWgBlock(NativeWgBlock* f, uint flags)
	{
		lbx((NativeYbBlock*)f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 64ul);
		}
		return (void*)f;
	}

	internal static unsafe void* DeleteWkBlock(NativeWkBlock* f, uint flags)
	{
		lbw((NativeYaBlock*)f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 64ul);
		}
		return (void*)f;
	}

	internal static unsafe void* DeleteWoBlock(NativeWoBlock* f, uint flags)
	{
		lbz((NativeXzBlock*)f);
		if ((flags & 1u) != 0u)
		{
			delete((void*)f, 64ul);
		}
		return (void*)f;
	}

	internal static unsafe void ReleaseVyBlock(NativeVyBlock* f)
	{
		lby((NativeYdBlock*)f);
	}

	internal static unsafe void ReleaseWgBlock(NativeWgBlock* f)
	{
		lbx((NativeYbBlock*)f);
	}

	internal static unsafe void ReleaseWkBlock(NativeWkBlock* f)
	{
		lbw((NativeYaBlock*)f);
	}

	internal static unsafe void ReleaseWoBlock(NativeWoBlock* f)
	{
		lbz((NativeXzBlock*)f);
	}

	/// <summary>
	/// Follows the same slot protocol as FreeGcHandleBcw: free the stored handle, then zero the
	/// 8-byte slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeGcHandleBwt(GcHandleBwt* f)
	{
		IntPtr pointer = new IntPtr(*(long*)f);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(long*)f = 0L;
	}

	/// <summary>
	/// As with AssignGcHandleBcw, the new handle is independent of the source's, and any handle
	/// already in f is overwritten unfreed.
	/// </summary>
	internal static unsafe GcHandleBwt* AssignGcHandleBwt(GcHandleBwt* f, GcHandleBwt* source)
	{
		IntPtr pointer = new IntPtr(*(long*)source);
		GCHandle handle = (GCHandle)pointer;
		IntPtr copy = (IntPtr)GCHandle.Alloc(handle.Target);
		*(long*)f = copy.ToInt64();
		return f;
	}

	/// <summary>
	/// Roots the error handler until FreeGcHandleBwt releases the slot.
	/// </summary>
	internal static unsafe GcHandleBwt* AssignErrorHandler(GcHandleBwt* f, GuiClr.ErrorHandler handler)
	{
		IntPtr pointer = (IntPtr)GCHandle.Alloc(handler);
		*(long*)f = pointer.ToInt64();
		return f;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeGcHandleBws(GcHandleBws* f)
	{
		IntPtr pointer = new IntPtr(*(long*)f);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(long*)f = 0L;
	}

	internal static unsafe GcHandleBws* AssignGcHandleBws(GcHandleBws* f, GcHandleBws* source)
	{
		IntPtr pointer = new IntPtr(*(long*)source);
		GCHandle handle = (GCHandle)pointer;
		IntPtr copy = (IntPtr)GCHandle.Alloc(handle.Target);
		*(long*)f = copy.ToInt64();
		return f;
	}

	/// <summary>
	/// Roots the uuid error handler until FreeGcHandleBws releases the slot.
	/// </summary>
	internal static unsafe GcHandleBws* AssignUuidErrorHandler(GcHandleBws* f, GuiClr.UuidErrorHandler handler)
	{
		IntPtr pointer = (IntPtr)GCHandle.Alloc(handler);
		*(long*)f = pointer.ToInt64();
		return f;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeGcHandleBwr(GcHandleBwr* f)
	{
		IntPtr pointer = new IntPtr(*(long*)f);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(long*)f = 0L;
	}

	internal static unsafe GcHandleBwr* AssignGcHandleBwr(GcHandleBwr* f, GcHandleBwr* source)
	{
		IntPtr pointer = new IntPtr(*(long*)source);
		GCHandle handle = (GCHandle)pointer;
		IntPtr copy = (IntPtr)GCHandle.Alloc(handle.Target);
		*(long*)f = copy.ToInt64();
		return f;
	}

	/// <summary>
	/// Roots the bool handler until FreeGcHandleBwr releases the slot; no Get method for this slot
	/// type appears here.
	/// </summary>
	internal static unsafe GcHandleBwr* AssignBoolHandler(GcHandleBwr* f, GuiClr.BoolHandler handler)
	{
		IntPtr pointer = (IntPtr)GCHandle.Alloc(handler);
		*(long*)f = pointer.ToInt64();
		return f;
	}
}
