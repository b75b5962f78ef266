/*
 * Connects native objects to managed UI code. The ReleaseHandle methods free GC handles held as
 * 32-bit values in slots and zero those slots. Callback objects carry two such handles: a delegate
 * at offset 12 and a view control at offset 8. The Invoke methods unwrap both and pass them, with
 * the shared ViewControlSync control, to an invoker's BeginInvoke. The Delete and Destroy methods
 * run member cleanup and may free memory, the Init methods fill static fields, and the application
 * methods start the player and wait out shutdown while pumping Windows messages.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

internal partial class Module1
{
	/// <summary>
	/// Frees the handle whose 32-bit value sits in the slot, then zeroes the slot. Turning a zero
	/// value back into a GCHandle throws InvalidOperationException, so a second release of the same
	/// slot throws instead of freeing twice. Every ReleaseHandle method in this class follows this
	/// pattern.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void ReleaseHandleLq(GcHandleCell* handle)
	{
		IntPtr intPtr = new IntPtr(*(int*)handle);
		GCHandle gchandle = (GCHandle)intPtr;
		gchandle.Free();
		*(int*)handle = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static void ReleaseHandleLr(GcHandleSlot* handle)
	{
		IntPtr intPtr = new IntPtr(*(int*)handle);
		GCHandle gchandle = (GCHandle)intPtr;
		gchandle.Free();
		*(int*)handle = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static void ReleaseHandleLs(GcHandleBox* handle)
	{
		IntPtr intPtr = new IntPtr(*(int*)handle);
		GCHandle gchandle = (GCHandle)intPtr;
		gchandle.Free();
		*(int*)handle = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static void ReleaseHandleLt(GcHandleToken* handle)
	{
		IntPtr intPtr = new IntPtr(*(int*)handle);
		GCHandle gchandle = (GCHandle)intPtr;
		gchandle.Free();
		*(int*)handle = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static void ReleaseHandleLu(GcHandleTicket* handle)
	{
		IntPtr intPtr = new IntPtr(*(int*)handle);
		GCHandle gchandle = (GCHandle)intPtr;
		gchandle.Free();
		*(int*)handle = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static void ReleaseHandleLv(GcHandleCookie* handle)
	{
		IntPtr intPtr = new IntPtr(*(int*)handle);
		GCHandle gchandle = (GCHandle)intPtr;
		gchandle.Free();
		*(int*)handle = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static void ReleaseHandleLw(GcHandleLease* handle)
	{
		IntPtr intPtr = new IntPtr(*(int*)handle);
		GCHandle gchandle = (GCHandle)intPtr;
		gchandle.Free();
		*(int*)handle = 0;
	}

	/// <summary>
	/// Each Dispose forwarder reinterprets the pointer as the paired type and passes it to the
	/// matching Module1 routine. No work happens here.
	/// </summary>
	internal unsafe static void DisposeLx(ViewerUi.lx* target)
	{
		Module1.cey((ViewerUi.ly*)target);
	}

	internal unsafe static void DisposeLz(ViewerUi.lz* target)
	{
		Module1.cfc((ViewerUi.ma*)target);
	}

	internal unsafe static void DisposeMb(ViewerUi.mb* target)
	{
		Module1.cff((ViewerUi.mc*)target);
	}

	internal unsafe static void DisposeMd(ViewerUi.md* target)
	{
		Module1.cfi((ViewerUi.me*)target);
	}

	internal unsafe static void DisposeMf(ViewerUi.mf* target)
	{
		Module1.cfl((ViewerUi.mg*)target);
	}

	internal unsafe static void DisposeMh(ViewerUi.mh* target)
	{
		Module1.cfo((ViewerUi.mi*)target);
	}

	internal unsafe static void DisposeMj(ViewerUi.mj* target)
	{
		Module1.cfr((ViewerUi.mk*)target);
	}

	internal unsafe static void DisposeMl(ViewerUi.ml* target)
	{
		Module1.cfu((ViewerUi.mm*)target);
	}

	internal unsafe static void DisposeMn(ViewerUi.mn* target)
	{
		Module1.cfx((ViewerUi.mo*)target);
	}

	/// <summary>
	/// Reads two GC handles as 32-bit values from the callback object: the delegate at offset 12
	/// and the receiving view control at offset 8. Both handles are only read, never freed, so they
	/// stay valid for later calls. The delegate, the target, the shared sync control and the status
	/// list are packed into an invoker, and its BeginInvoke does the delivery.
	/// </summary>
	internal unsafe static void InvokeShutdownStatusCallback(ViewerUi.lx* callback, std.ht* statusList)
	{
		IntPtr intPtr = new IntPtr(*(int*)((IntPtr)callback + 12));
		GCHandle gchandle = (GCHandle)intPtr;
		// This cast throws InvalidCastException if the handle at offset 12 points to something
		// other than this delegate type. The view-control cast below behaves the same way.
		GuiClr.Client.ViewControls.InteropServerStatusPtrListCb interopServerStatusPtrListCb = (GuiClr.Client.ViewControls.InteropServerStatusPtrListCb)gchandle.Target;
		IntPtr intPtr2 = new IntPtr(*(int*)((IntPtr)callback + 8));
		GCHandle gchandle2 = (GCHandle)intPtr2;
		object target = gchandle2.Target;
		// Every invoker gets the same static control from ViewControlSync.SyncObject, not one
		// control per view.
		System.Windows.Forms.Control syncObject = ViewerUi.ViewControlSync.SyncObject;
		new ViewerUi.ServerStatusPtrListInvoker((ViewerUi.ViewControlBase)target, interopServerStatusPtrListCb, syncObject, statusList).BeginInvoke();
	}

	/// <summary>
	/// Uses the same layout as the status callback, with the delegate at offset 12 and the view
	/// control at 8. The id and tab pointers are passed to the invoker unchanged.
	/// </summary>
	internal unsafe static void InvokeViewTabCallback(ViewerUi.mb* callback, Eagle.Uuid2* id, boost.hx* tab)
	{
		IntPtr intPtr = new IntPtr(*(int*)((IntPtr)callback + 12));
		GCHandle gchandle = (GCHandle)intPtr;
		GuiClr.Client.ViewControls.InteropViewTabCb interopViewTabCb = (GuiClr.Client.ViewControls.InteropViewTabCb)gchandle.Target;
		IntPtr intPtr2 = new IntPtr(*(int*)((IntPtr)callback + 8));
		GCHandle gchandle2 = (GCHandle)intPtr2;
		object target = gchandle2.Target;
		System.Windows.Forms.Control syncObject = ViewerUi.ViewControlSync.SyncObject;
		new ViewerUi.ViewTabInvoker((ViewerUi.ViewControlBase)target, interopViewTabCb, syncObject, id, tab).BeginInvoke();
	}

	/// <summary>
	/// Uses the same two-handle layout but carries no payload; only the delegate and the view
	/// control reach the invoker.
	/// </summary>
	internal unsafe static void InvokeVoidCallback(ViewerUi.mf* callback)
	{
		IntPtr intPtr = new IntPtr(*(int*)((IntPtr)callback + 12));
		GCHandle gchandle = (GCHandle)intPtr;
		GuiClr.VoidHandler voidHandler = (GuiClr.VoidHandler)gchandle.Target;
		IntPtr intPtr2 = new IntPtr(*(int*)((IntPtr)callback + 8));
		GCHandle gchandle2 = (GCHandle)intPtr2;
		object target = gchandle2.Target;
		System.Windows.Forms.Control syncObject = ViewerUi.ViewControlSync.SyncObject;
		new ViewerUi.VoidInvoker((ViewerUi.ViewControlBase)target, voidHandler, syncObject).BeginInvoke();
	}

	internal unsafe static void InvokeUuidCallback(ViewerUi.mh* callback, Eagle.Uuid2* id)
	{
		IntPtr intPtr = new IntPtr(*(int*)((IntPtr)callback + 12));
		GCHandle gchandle = (GCHandle)intPtr;
		GuiClr.UuidHandler uuidHandler = (GuiClr.UuidHandler)gchandle.Target;
		IntPtr intPtr2 = new IntPtr(*(int*)((IntPtr)callback + 8));
		GCHandle gchandle2 = (GCHandle)intPtr2;
		object target = gchandle2.Target;
		System.Windows.Forms.Control syncObject = ViewerUi.ViewControlSync.SyncObject;
		new ViewerUi.UuidInvoker((ViewerUi.ViewControlBase)target, uuidHandler, syncObject, id).BeginInvoke();
	}

	/// <summary>
	/// The first four bytes hold the raw pointer and are copied as they are. The count object at
	/// offset 4 is handed to cvj. Returning destination lets assignments chain.
	/// </summary>
	[SpecialName]
	internal unsafe static boost.gw* CopyAssignSharedRef(boost.gw* destination, boost.gw* source)
	{
		*(int*)destination = *(int*)source;
		Module1.cvj((boost.detail.shared_count*)((IntPtr)destination + 4), (boost.detail.shared_count*)((IntPtr)source + 4));
		return destination;
	}

	/// <summary>
	/// Runs cvi on the count at offset 4, then frees the object's memory only when bit 0 of flags
	/// is set. Passing 0 destroys the object in place; passing 1 also deletes it. The pointer is
	/// returned in both cases, and the other Delete methods below share this shape.
	/// </summary>
	internal unsafe static void* DeleteSharedRefHz(boost.hz* self, uint flags)
	{
		Module1.cvi((boost.detail.shared_count*)((IntPtr)self + 4));
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)self);
		}
		return (void*)self;
	}

	internal unsafe static void* DeleteDeviceId(Dev.DeviceId* self, uint flags)
	{
		Module1.dlc(self);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)self);
		}
		return (void*)self;
	}

	internal unsafe static void* DeleteSharedRefIa(boost.ia* self, uint flags)
	{
		Module1.cvi((boost.detail.shared_count*)((IntPtr)self + 4));
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)self);
		}
		return (void*)self;
	}

	internal unsafe static void* DeleteSharedRefHx(boost.hx* self, uint flags)
	{
		Module1.cvi((boost.detail.shared_count*)((IntPtr)self + 4));
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)self);
		}
		return (void*)self;
	}

	internal unsafe static void* DeleteSharedRefIm(boost.im* self, uint flags)
	{
		Module1.cvi((boost.detail.shared_count*)((IntPtr)self + 4));
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)self);
		}
		return (void*)self;
	}

	internal unsafe static void* DeleteSharedRefIk(boost.ik* self, uint flags)
	{
		Module1.cvi((boost.detail.shared_count*)((IntPtr)self + 4));
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Each ReleaseCounted method only reinterprets its argument as sp_counted_base and passes it
	/// to cwu.
	/// </summary>
	internal unsafe static void ReleaseCountedMr(boost.detail.mr* counted)
	{
		Module1.cwu((boost.detail.sp_counted_base*)counted);
	}

	internal unsafe static void ReleaseCountedMs(boost.detail.ms* counted)
	{
		Module1.cwu((boost.detail.sp_counted_base*)counted);
	}

	internal unsafe static void ReleaseCountedMt(boost.detail.mt* counted)
	{
		Module1.cwu((boost.detail.sp_counted_base*)counted);
	}

	internal unsafe static void ReleaseCountedMu(boost.detail.mu* counted)
	{
		Module1.cwu((boost.detail.sp_counted_base*)counted);
	}

	internal unsafe static void ReleaseCountedMv(boost.detail.mv* counted)
	{
		Module1.cwu((boost.detail.sp_counted_base*)counted);
	}

	internal unsafe static void ReleaseCountedMw(boost.detail.mw* counted)
	{
		Module1.cwu((boost.detail.sp_counted_base*)counted);
	}

	internal unsafe static void ReleaseCountedMx(boost.detail.mx* counted)
	{
		Module1.cwu((boost.detail.sp_counted_base*)counted);
	}

	internal unsafe static void ReleaseCountedMy(boost.detail.my* counted)
	{
		Module1.cwu((boost.detail.sp_counted_base*)counted);
	}

	internal unsafe static void ReleaseCountedMz(boost.detail.mz* counted)
	{
		Module1.cwu((boost.detail.sp_counted_base*)counted);
	}

	/// <summary>
	/// Each Init method stores the result of ddc or ddd in its static field. Calling one again
	/// overwrites the stored value.
	/// </summary>
	internal unsafe static void InitAvd()
	{
		Module1.avd = Module1.ddc();
	}

	internal unsafe static void InitAwg()
	{
		Module1.awg = Module1.ddc();
	}

	internal unsafe static void InitAvv()
	{
		Module1.avv = Module1.ddd();
	}

	/// <summary>
	/// Does the same count cleanup as the Delete methods but does not free the owner.
	/// </summary>
	internal unsafe static void ReleaseSharedCount(boost.ew* owner)
	{
		Module1.cvi((boost.detail.shared_count*)((IntPtr)owner + 4));
	}

	internal unsafe static void InitAwx()
	{
		Module1.awx = Module1.ddc();
	}

	internal unsafe static void InitAxv()
	{
		Module1.axv = Module1.ddc();
	}

	internal unsafe static void InitAxh()
	{
		Module1.axh = Module1.ddd();
	}

	internal unsafe static void InitAyr()
	{
		Module1.ayr = Module1.ddc();
	}

	internal unsafe static void InitAzp()
	{
		Module1.azp = Module1.ddc();
	}

	internal unsafe static void InitAzb()
	{
		Module1.azb = Module1.ddd();
	}

	internal unsafe static void InitBav()
	{
		Module1.bav = Module1.ddc();
	}

	internal unsafe static void InitBcu()
	{
		Module1.bcu = Module1.ddc();
	}

	internal unsafe static void InitBce()
	{
		Module1.bce = Module1.ddd();
	}

	internal unsafe static void DestroyPc(std.pc* target)
	{
		Module1.dmk((std.pi*)target);
	}

	/// <summary>
	/// The pointer at offset 4 is cleaned up by ddf and deleted only when it is non-null. The slot
	/// is zeroed in every case, so a repeated call finds null and does nothing.
	/// </summary>
	internal unsafe static void ReleaseMainWindow(ViewerUi.pj* owner)
	{
		GuiClr.Player.MainWindowNativeImpl* ptr = *(GuiClr.Player.MainWindowNativeImpl**)((IntPtr)owner + 4);
		if (ptr != null)
		{
			Module1.ddf((Eagle.Uuid2*)ptr);
			Module1.delete((void*)ptr);
		}
		*(int*)((IntPtr)owner + 4) = 0;
	}

	internal unsafe static void* DeleteDeviceAddress(CmnSys.DeviceAddress* self, uint flags)
	{
		Module1.ddl(self);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// The node's value sits at offset 8. It is cleaned up with dne, the routine DestroyPk applies
	/// to a standalone value, before the optional delete.
	/// </summary>
	internal unsafe static void* DeleteNodePd(std.pd._Node* self, uint flags)
	{
		boost.pk* ptr = (boost.pk*)((IntPtr)self + 8);
		Module1.dne((boost.po*)ptr);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)self);
		}
		return (void*)self;
	}

	internal unsafe static void* DeleteNodePe(std.pe._Node* self, uint flags)
	{
		boost.pl* ptr = (boost.pl*)((IntPtr)self + 8);
		Module1.dnf((boost.pp*)ptr);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)self);
		}
		return (void*)self;
	}

	internal unsafe static void* DeleteNodePg(std.pg._Node* self, uint flags)
	{
		boost.pm* ptr = (boost.pm*)((IntPtr)self + 8);
		Module1.dng((boost.pq*)ptr);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)self);
		}
		return (void*)self;
	}

	internal unsafe static void* DeleteNodePh(std.ph._Node* self, uint flags)
	{
		boost.pn* ptr = (boost.pn*)((IntPtr)self + 8);
		Module1.dnh((boost.pr*)ptr);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// These are in-place counterparts of the node deleters: they run the same cleanup on a value
	/// outside a node and never free memory.
	/// </summary>
	internal unsafe static void DestroyPk(boost.pk* target)
	{
		Module1.dne((boost.po*)target);
	}

	internal unsafe static void DestroyPl(boost.pl* target)
	{
		Module1.dnf((boost.pp*)target);
	}

	internal unsafe static void DestroyPm(boost.pm* target)
	{
		Module1.dng((boost.pq*)target);
	}

	internal unsafe static void DestroyPn(boost.pn* target)
	{
		Module1.dnh((boost.pr*)target);
	}

	[DebuggerStepThrough]
	internal unsafe static void ReleaseHandleQo(NativeGcHandleB* handle)
	{
		IntPtr intPtr = new IntPtr(*(int*)handle);
		GCHandle gchandle = (GCHandle)intPtr;
		gchandle.Free();
		*(int*)handle = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static void ReleaseHandleQn(NativeGcHandleA* handle)
	{
		IntPtr intPtr = new IntPtr(*(int*)handle);
		GCHandle gchandle = (GCHandle)intPtr;
		gchandle.Free();
		*(int*)handle = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static void ReleaseHandleQp(NativeGcHandleC* handle)
	{
		IntPtr intPtr = new IntPtr(*(int*)handle);
		GCHandle gchandle = (GCHandle)intPtr;
		gchandle.Free();
		*(int*)handle = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static void ReleaseHandleQq(NativeGcHandleD* handle)
	{
		IntPtr intPtr = new IntPtr(*(int*)handle);
		GCHandle gchandle = (GCHandle)intPtr;
		gchandle.Free();
		*(int*)handle = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static void ReleaseHandleQr(NativeGcHandleE* handle)
	{
		IntPtr intPtr = new IntPtr(*(int*)handle);
		GCHandle gchandle = (GCHandle)intPtr;
		gchandle.Free();
		*(int*)handle = 0;
	}

	internal unsafe static void DisposeQs(ViewerUi.qs* target)
	{
		Module1.col((ViewerUi.qt*)target);
	}

	internal unsafe static void DisposeQu(ViewerUi.qu* target)
	{
		Module1.cop((ViewerUi.qv*)target);
	}

	internal unsafe static void DisposeQw(ViewerUi.qw* target)
	{
		Module1.cos((ViewerUi.qx*)target);
	}

	internal unsafe static void DisposeQy(ViewerUi.qy* target)
	{
		Module1.cov((ViewerUi.qz*)target);
	}

	internal unsafe static void DisposeRa(ViewerUi.ra* target)
	{
		Module1.coy((ViewerUi.rb*)target);
	}

	/// <summary>
	/// Uses the same two-handle layout as the earlier callbacks, but the target is cast to
	/// ViewControlBase2. Both time pointers go to the invoker unchanged.
	/// </summary>
	internal unsafe static void InvokeSysTimeCallback(ViewerUi.qs* callback, Eagle.SysTime* start, Eagle.SysTime* end)
	{
		IntPtr intPtr = new IntPtr(*(int*)((IntPtr)callback + 12));
		GCHandle gchandle = (GCHandle)intPtr;
		GuiClr.SysTimeTimeHandler sysTimeTimeHandler = (GuiClr.SysTimeTimeHandler)gchandle.Target;
		IntPtr intPtr2 = new IntPtr(*(int*)((IntPtr)callback + 8));
		GCHandle gchandle2 = (GCHandle)intPtr2;
		object target = gchandle2.Target;
		System.Windows.Forms.Control syncObject = ViewerUi.ViewControlSync.SyncObject;
		new ViewerUi.SysTimeInvoker((ViewerUi.ViewControlBase2)target, sysTimeTimeHandler, syncObject, start, end).BeginInvoke();
	}

	internal unsafe static void InvokeUuidTimeCallback(ViewerUi.qu* callback, Eagle.Uuid2* id, Eagle.SysTime* time)
	{
		IntPtr intPtr = new IntPtr(*(int*)((IntPtr)callback + 12));
		GCHandle gchandle = (GCHandle)intPtr;
		GuiClr.UuidTimeHandler uuidTimeHandler = (GuiClr.UuidTimeHandler)gchandle.Target;
		IntPtr intPtr2 = new IntPtr(*(int*)((IntPtr)callback + 8));
		GCHandle gchandle2 = (GCHandle)intPtr2;
		object target = gchandle2.Target;
		System.Windows.Forms.Control syncObject = ViewerUi.ViewControlSync.SyncObject;
		new ViewerUi.UuidTimeInvoker((ViewerUi.ViewControlBase2)target, uuidTimeHandler, syncObject, id, time).BeginInvoke();
	}

	/// <summary>
	/// Follows the same pattern; the delegate here is the timeline buffer callback, and the buffer
	/// pointer goes to the invoker as it is.
	/// </summary>
	internal unsafe static void InvokeTimelineBufferCallback(ViewerUi.qw* callback, boost.DataGraphicsBuffer* buffer)
	{
		IntPtr intPtr = new IntPtr(*(int*)((IntPtr)callback + 12));
		GCHandle gchandle = (GCHandle)intPtr;
		GuiClr.InteropTimelineDataGraphicsBufferCb interopTimelineDataGraphicsBufferCb = (GuiClr.InteropTimelineDataGraphicsBufferCb)gchandle.Target;
		IntPtr intPtr2 = new IntPtr(*(int*)((IntPtr)callback + 8));
		GCHandle gchandle2 = (GCHandle)intPtr2;
		object target = gchandle2.Target;
		System.Windows.Forms.Control syncObject = ViewerUi.ViewControlSync.SyncObject;
		new ViewerUi.DataGraphicsBufferInvoker((ViewerUi.ViewControlBase2)target, interopTimelineDataGraphicsBufferCb, syncObject, buffer).BeginInvoke();
	}

	internal unsafe static void InvokeVoidTimeCallback(ViewerUi.ra* callback)
	{
		IntPtr intPtr = new IntPtr(*(int*)((IntPtr)callback + 12));
		GCHandle gchandle = (GCHandle)intPtr;
		GuiClr.VoidHandler voidHandler = (GuiClr.VoidHandler)gchandle.Target;
		IntPtr intPtr2 = new IntPtr(*(int*)((IntPtr)callback + 8));
		GCHandle gchandle2 = (GCHandle)intPtr2;
		object target = gchandle2.Target;
		System.Windows.Forms.Control syncObject = ViewerUi.ViewControlSync.SyncObject;
		new ViewerUi.VoidInvoker2((ViewerUi.ViewControlBase2)target, voidHandler, syncObject).BeginInvoke();
	}

	internal unsafe static void ReleaseCountedRc(boost.detail.rc* counted)
	{
		Module1.cwu((boost.detail.sp_counted_base*)counted);
	}

	internal unsafe static void ReleaseCountedRd(boost.detail.rd* counted)
	{
		Module1.cwu((boost.detail.sp_counted_base*)counted);
	}

	internal unsafe static void ReleaseCountedRe(boost.detail.re* counted)
	{
		Module1.cwu((boost.detail.sp_counted_base*)counted);
	}

	internal unsafe static void ReleaseCountedRf(boost.detail.rf* counted)
	{
		Module1.cwu((boost.detail.sp_counted_base*)counted);
	}

	internal unsafe static void ReleaseCountedRg(boost.detail.rg* counted)
	{
		Module1.cwu((boost.detail.sp_counted_base*)counted);
	}

	/// <summary>
	/// Always reports exit code 0 and ignores the app pointer.
	/// </summary>
	internal unsafe static int GetExitCode(DvrWinBaseApp* app)
	{
		return 0;
	}

	/// <summary>
	/// Always returns Player as the application type.
	/// </summary>
	internal unsafe static Eagle.ApplicationType_t GetPlayerAppType(DvrPlayerApp* app)
	{
		return Eagle.ApplicationType_t.Player;
	}

	internal unsafe static void DestroyApplication(DvrWinBaseApp* app)
	{
		Module1.dpf((Eagle.Application*)app);
	}

	/// <summary>
	/// Initialize runs before the initial file is read, so it cannot see InitialFile. The string
	/// comes from a GC handle stored at offset 16 of the app object, and a null target leaves
	/// InitialFile null. The Initialize result is returned unchanged.
	/// </summary>
	internal unsafe static int InitializePlayer(DvrPlayerApp* app)
	{
		int result = ((GuiClr.App.GuiManager)GuiClr.Player.GuiManager.Instance).Initialize();
		IntPtr intPtr = new IntPtr(*(int*)((IntPtr)app + 16));
		GCHandle gchandle = (GCHandle)intPtr;
		string initialFile = (string)gchandle.Target;
		GuiClr.Player.GuiManager.Instance.InitialFile = initialFile;
		return result;
	}

	/// <summary>
	/// StdString takes 28 bytes, so the fields sit at offsets 0, 28 (an int), 32, 60 and 88. Each
	/// string is copied through cym, and the int is copied directly. Returning destination lets
	/// assignments chain.
	/// </summary>
	internal unsafe static Eagle.LoggerDef_t* CopyLoggerDef(Eagle.LoggerDef_t* destination, Eagle.LoggerDef_t* source)
	{
		Module1.cym((std.StdString*)destination, (std.StdString*)source);
		*(int*)((IntPtr)destination + 28) = *(int*)((IntPtr)source + 28);
		Module1.cym((std.StdString*)((IntPtr)destination + 32), (std.StdString*)((IntPtr)source + 32));
		Module1.cym((std.StdString*)((IntPtr)destination + 60), (std.StdString*)((IntPtr)source + 60));
		Module1.cym((std.StdString*)((IntPtr)destination + 88), (std.StdString*)((IntPtr)source + 88));
		return destination;
	}

	/// <summary>
	/// The layout is three 28-byte strings at offsets 0, 28 and 56, then an int at 84 and a single
	/// byte at 88. Each field is copied at its own width.
	/// </summary>
	internal unsafe static Eagle.AppenderDef_t* CopyAppenderDef(Eagle.AppenderDef_t* destination, Eagle.AppenderDef_t* source)
	{
		Module1.cym((std.StdString*)destination, (std.StdString*)source);
		Module1.cym((std.StdString*)((IntPtr)destination + 28), (std.StdString*)((IntPtr)source + 28));
		Module1.cym((std.StdString*)((IntPtr)destination + 56), (std.StdString*)((IntPtr)source + 56));
		*(int*)((IntPtr)destination + 84) = *(int*)((IntPtr)source + 84);
		*(byte*)((IntPtr)destination + 88) = *(byte*)((IntPtr)source + 88);
		return destination;
	}

	/// <summary>
	/// Same shape as the other deleting helpers: cra does the cleanup, and bit 0 of flags decides
	/// whether the memory is freed.
	/// </summary>
	internal unsafe static void* DeleteLoggerDef(Eagle.LoggerDef_t* self, uint flags)
	{
		Module1.cra(self);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)self);
		}
		return (void*)self;
	}

	internal unsafe static void InitBnx()
	{
		Module1.bnx = Module1.ddc();
	}

	internal unsafe static void InitBpf()
	{
		Module1.bpf = Module1.ddc();
	}

	internal unsafe static void InitBov()
	{
		Module1.bov = Module1.ddd();
	}

	internal unsafe static void InitBrn()
	{
		Module1.brn = Module1.ddc();
	}

	internal unsafe static void InitBsw()
	{
		Module1.bsw = Module1.ddc();
	}

	internal unsafe static void InitBsm()
	{
		Module1.bsm = Module1.ddd();
	}

	/// <summary>
	/// Takes the app and a string and ignores both.
	/// </summary>
	internal unsafe static void NoOpInitialize(DvrWinBaseApp* app, std.StdString* value)
	{
	}

	/// <summary>
	/// Shows a ShutdownForm only when dqm reports an application type other than Player or Viewer.
	/// For those two types, the form is created and later disposed without ever being shown.
	/// </summary>
	internal unsafe static int RunShutdownWithForm(DvrWinBaseApp* app)
	{
		GuiClr.Forms.ShutdownForm shutdownForm = new GuiClr.Forms.ShutdownForm();
		if (Module1.dqm() != Eagle.ApplicationType_t.Player && Module1.dqm() != Eagle.ApplicationType_t.Viewer)
		{
			((Form)shutdownForm).Show();
		}
		// The shutdown work runs on its own thread, built from the int at offset 12 of the app
		// object, so this thread stays free to pump messages.
		Thread thread = new Thread(new ThreadStart(new ShutdownThreadObject(*(int*)((IntPtr)app + 12)).ShutdownThread_));
		thread.Start();
		if (thread.IsAlive)
		{
			// Checks every 100 ms and pumps Windows messages with DoEvents between checks, so the
			// UI keeps responding. The loop exits once the worker thread has ended.
			for (;;)
			{
				System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(100);
				if (!thread.IsAlive)
				{
					break;
				}
			}
		}
		// After the wait, the form is disposed and the byte at offset 8 of the app object is
		// cleared. The result is always 0.
		if (shutdownForm != null)
		{
			((IDisposable)shutdownForm).Dispose();
		}
		*((sbyte*)app + 8) = 0;
		return 0;
	}

	/// <summary>
	/// The byte at offset 9 of the app object decides whether anything happens. When it is zero,
	/// the method returns -27 at once and never calls ShutdownApp.
	/// </summary>
	internal unsafe static int WaitForAppShutdown(DvrWinBaseApp* app)
	{
		if (*((byte*)app + 9) != 0)
		{
			GuiClr.App.GuiManager.Instance.ShutdownApp();
			// If ShutdownApp leaves the byte at zero, messages are pumped every 100 ms until
			// something sets it to nonzero again, and then the method returns 0. If the byte is
			// still nonzero, there is no wait.
			if (*((byte*)app + 9) == 0)
			{
				do
				{
					System.Windows.Forms.Application.DoEvents();
					System.Threading.Thread.Sleep(100);
				}
				while (*((byte*)app + 9) == 0);
			}
			return 0;
		}
		return -27;
	}
}
