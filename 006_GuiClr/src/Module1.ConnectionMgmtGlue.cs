/*
 * Routines that manage GCHandles kept in 8-byte slots, run destructor-style cleanup on native
 * nodes and records, dispose WinForms controls, and fill Module1 statics. The handle helpers read
 * a slot as a long and turn it into a GCHandle. They then either free it and zero the slot, or
 * allocate a second handle to the same target, so source and copy must each be freed. Destroy
 * routines run a cleanup call first and release memory only when bit 0 of the flags is set.
 * Release and init routines are one-line forwards: init routines store results of alna, alnb or
 * Layout.ScaleX/ScaleY into statics.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Reads the handle from the first 8 bytes of the slot, frees that GCHandle, then writes zero
	/// so the slot no longer names a freed handle. A second call on the same slot converts
	/// IntPtr.Zero to a GCHandle, which throws InvalidOperationException instead of freeing twice.
	/// </summary>
	[DebuggerStepThrough()]
	internal static unsafe void FreeHandleR(cgr* handle)
	{
		IntPtr pointer = new IntPtr(*(long*)handle);
		GCHandle gcHandle = (GCHandle)pointer;
		gcHandle.Free();
		*(long*)handle = 0L;
	}
	/// <summary>
	/// Copy-assigns one slot from another: the source's target gets a fresh GCHandle of the default
	/// Normal type. Afterwards both slots hold distinct handles to the same object, and each needs
	/// its own free. Whatever result held before is simply overwritten; releasing it is left to the
	/// caller. Returns result so calls can chain.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName()]
	internal static unsafe cgs* CopyHandleS(cgs* result, cgs* source)
	{
		IntPtr pointer = new IntPtr(*(long*)source);
		GCHandle sourceHandle = (GCHandle)pointer;
		IntPtr copy = (IntPtr)GCHandle.Alloc(sourceHandle.Target);
		*(long*)result = copy.ToInt64();
		return result;
	}
	/// <summary>
	/// Same copy scheme as CopyHandleS, for cgr slots; FreeHandleR is the matching release.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName()]
	internal static unsafe cgr* CopyHandleR(cgr* result, cgr* source)
	{
		IntPtr pointer = new IntPtr(*(long*)source);
		GCHandle sourceHandle = (GCHandle)pointer;
		IntPtr copy = (IntPtr)GCHandle.Alloc(sourceHandle.Target);
		*(long*)result = copy.ToInt64();
		return result;
	}
	/// <summary>
	/// Destructor-style entry: aizt runs cleanup on the node first, then bit 0 of flags decides
	/// whether the node's storage is also deleted. For example, flags 1 cleans up and deletes,
	/// while flags 0 or 2 only cleans up and leaves the memory with the caller. The same pointer is
	/// returned either way.
	/// </summary>
	internal static unsafe void* DestroyCheNode(std.che._Node* node, uint flags)
	{
		Module1.aizt(node);
		// Only the lowest bit is tested; every other bit in flags is ignored.
		if ((flags & 1u) != 0u)
		{
			delete(node);
		}
		return node;
	}
	/// <summary>
	/// Same two-step pattern as DestroyCheNode, with aizu as the cleanup step.
	/// </summary>
	internal static unsafe void* DestroyChfNode(std.chf._Node* node, uint flags)
	{
		Module1.aizu(node);
		if ((flags & 1u) != 0u)
		{
			delete(node);
		}
		return node;
	}
	/// <summary>
	/// Stores alna's result in wlf; the other Init...Handle routines assign alna's result to their
	/// own statics the same way, and the Init...Buffer routines use alnb.
	/// </summary>
	internal static unsafe void InitWlfHandle()
	{
		Module1.wlf = Module1.alna();
	}
	internal static unsafe void InitWosHandle()
	{
		Module1.wos = Module1.alna();
	}
	internal static unsafe void InitWnhBuffer()
	{
		Module1.wnh = Module1.alnb();
	}
	/// <summary>
	/// Stores 855 design units scaled by Layout.ScaleX into wmp. The value is computed once when
	/// this runs, so a later change in scaling reaches wmp only if the routine is called again.
	/// </summary>
	internal static void InitScaleX855()
	{
		Module1.wmp = GuiClr.Layout.ScaleX(855);
	}
	internal static void InitScaleY690()
	{
		Module1.wmi = GuiClr.Layout.ScaleY(690);
	}
	internal static void InitScaleY132()
	{
		Module1.wmx = GuiClr.Layout.ScaleY(132);
	}
	internal static void InitScaleX6()
	{
		Module1.wkz = GuiClr.Layout.ScaleX(6);
	}
	/// <summary>
	/// Copies the height of Layout.s_defaultButtonSize into woe with no scaling here; woe gets
	/// whatever that field holds at the moment of the call.
	/// </summary>
	internal static void InitDefaultButtonHeight()
	{
		Module1.woe = GuiClr.Layout.s_defaultButtonSize.Height;
	}
	/// <summary>
	/// Same scaled value as InitScaleX6, but written to a separate static, wmj; changing one does
	/// not affect the other.
	/// </summary>
	internal static void InitScaleX6Alt()
	{
		Module1.wmj = GuiClr.Layout.ScaleX(6);
	}
	internal static void InitDefaultButtonHeightAlt()
	{
		Module1.wnj = GuiClr.Layout.s_defaultButtonSize.Height;
	}
	internal static void InitScaleY32()
	{
		Module1.wlh = GuiClr.Layout.ScaleY(32);
	}
	internal static void InitScaleX200()
	{
		Module1.wlk = GuiClr.Layout.ScaleX(200);
	}
	/// <summary>
	/// Passes 40, not 402, to ScaleY; in this and similarly named routines (InitScaleY1002,
	/// InitScaleX4002, InitScaleX3502 and others) the trailing 2 is not part of the value.
	/// </summary>
	internal static void InitScaleY402()
	{
		Module1.wlb = GuiClr.Layout.ScaleY(40);
	}
	internal static void InitScaleY1002()
	{
		Module1.wnr = GuiClr.Layout.ScaleY(100);
	}
	/// <summary>
	/// Reinterprets the chu pointer as a cif pointer, with no data moved or converted, and hands it
	/// to arkc; the other Release...Block wrappers have the same one-cast, one-call shape.
	/// </summary>
	internal static unsafe void ReleaseCifBlock(std.chu* target)
	{
		Module1.arkc((std.cif*)target);
	}
	internal static unsafe void ReleaseCigBlock(std.chx* target)
	{
		Module1.arkg((std.cig*)target);
	}
	internal static unsafe void ReleaseCicBlock(std.vn* target)
	{
		Module1.arjt((std.cic*)target);
	}
	/// <summary>
	/// Here the pointer is viewed as Eagle.Uuid instead of another std type before being passed to
	/// alda.
	/// </summary>
	internal static unsafe void ReleaseUuidBlock(std.chy* target)
	{
		Module1.alda((Eagle.Uuid*)target);
	}
	internal static unsafe void ReleaseCiiBlock(std.vo* target)
	{
		Module1.arkz((std.cii*)target);
	}
	internal static unsafe void ReleaseCijBlock(std.vp* target)
	{
		Module1.arle((std.cij*)target);
	}
	/// <summary>
	/// ReleaseCjnBlockA through D take cil, civ, cjb and cjh pointers, but all end in arlm. The
	/// Cjp, Cjq, Cjr, Cjt and Cju groups likewise each funnel four pointer types into one routine,
	/// while Cjs has only the A variant.
	/// </summary>
	internal static unsafe void ReleaseCjnBlockA(std.cil* target)
	{
		Module1.arlm((std.cjn*)target);
	}
	internal static unsafe void ReleaseCjpBlockA(std.cim* target)
	{
		Module1.arlo((std.cjp*)target);
	}
	internal static unsafe void ReleaseCjqBlockA(std.cio* target)
	{
		Module1.arlp((std.cjq*)target);
	}
	internal static unsafe void ReleaseCjrBlockA(std.cip* target)
	{
		Module1.arlq((std.cjr*)target);
	}
	internal static unsafe void ReleaseCjsBlockA(std.ciq* target)
	{
		Module1.arlr((std.cjs*)target);
	}
	internal static unsafe void ReleaseCjtBlockA(std.cis* target)
	{
		Module1.arlt((std.cjt*)target);
	}
	internal static unsafe void ReleaseCjuBlockA(std.ciu* target)
	{
		Module1.arlu((std.cju*)target);
	}
	internal static unsafe void ReleaseCjnBlockB(std.civ* target)
	{
		Module1.arlm((std.cjn*)target);
	}
	internal static unsafe void ReleaseCjpBlockB(std.ciw* target)
	{
		Module1.arlo((std.cjp*)target);
	}
	internal static unsafe void ReleaseCjqBlockB(std.cix* target)
	{
		Module1.arlp((std.cjq*)target);
	}
	internal static unsafe void ReleaseCjrBlockB(std.ciy* target)
	{
		Module1.arlq((std.cjr*)target);
	}
	internal static unsafe void ReleaseCjtBlockB(std.ciz* target)
	{
		Module1.arlt((std.cjt*)target);
	}
	internal static unsafe void ReleaseCjuBlockB(std.cja* target)
	{
		Module1.arlu((std.cju*)target);
	}
	internal static unsafe void ReleaseCjnBlockC(std.cjb* target)
	{
		Module1.arlm((std.cjn*)target);
	}
	internal static unsafe void ReleaseCjpBlockC(std.cjc* target)
	{
		Module1.arlo((std.cjp*)target);
	}
	internal static unsafe void ReleaseCjqBlockC(std.cjd* target)
	{
		Module1.arlp((std.cjq*)target);
	}
	internal static unsafe void ReleaseCjrBlockC(std.cje* target)
	{
		Module1.arlq((std.cjr*)target);
	}
	internal static unsafe void ReleaseCjtBlockC(std.cjf* target)
	{
		Module1.arlt((std.cjt*)target);
	}
	internal static unsafe void ReleaseCjuBlockC(std.cjg* target)
	{
		Module1.arlu((std.cju*)target);
	}
	internal static unsafe void ReleaseCjnBlockD(std.cjh* target)
	{
		Module1.arlm((std.cjn*)target);
	}
	internal static unsafe void ReleaseCjpBlockD(std.cji* target)
	{
		Module1.arlo((std.cjp*)target);
	}
	internal static unsafe void ReleaseCjqBlockD(std.cjj* target)
	{
		Module1.arlp((std.cjq*)target);
	}
	internal static unsafe void ReleaseCjrBlockD(std.cjk* target)
	{
		Module1.arlq((std.cjr*)target);
	}
	internal static unsafe void ReleaseCjtBlockD(std.cjl* target)
	{
		Module1.arlt((std.cjt*)target);
	}
	internal static unsafe void ReleaseCjuBlockD(std.cjm* target)
	{
		Module1.arlu((std.cju*)target);
	}
	internal static unsafe void ReleaseCjxBlock(std.cjw* target)
	{
		Module1.arlw((std.cjx*)target);
	}
	/// <summary>
	/// Same cleanup-then-optional-delete pattern as DestroyCheNode, with ajef as the cleanup step.
	/// </summary>
	internal static unsafe void* DestroyCjgNode(std.cjg._Node* node, uint flags)
	{
		Module1.ajef(node);
		if ((flags & 1u) != 0u)
		{
			delete(node);
		}
		return node;
	}
	/// <summary>
	/// Views the pointer as boost.detail.sp_counted_base and passes it to akvo; every
	/// ReleaseSpCounted variant here reaches that same akvo call and differs only in the declared
	/// pointer type.
	/// </summary>
	internal static unsafe void ReleaseSpCountedA(boost.detail.cjy* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	internal static unsafe void ReleaseSpCountedB(boost.detail.cjz* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	internal static unsafe void ReleaseSpCountedC(boost.detail.cka* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	internal static unsafe void ReleaseSpCountedD(boost.detail.ckb* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	/// <summary>
	/// Runs arnr on the request object and, when bit 0 of flags is set, deletes it; the two methods
	/// after it follow the same shape with arnp and arnt.
	/// </summary>
	internal static unsafe void* DestroyIpDiscEndpoint(Dev.DmReqIpDiscEndpoint* target, uint 
		flags)
	{
		Module1.arnr(target);
		if ((flags & 1u) != 0u)
		{
			delete(target);
		}
		return target;
	}
	internal static unsafe void* DestroyIpDiscIpRange(Dev.DmReqIpDiscIpRange* target, uint 
		flags)
	{
		Module1.arnp(target);
		if ((flags & 1u) != 0u)
		{
			delete(target);
		}
		return target;
	}
	internal static unsafe void* DestroyModifyFailover(Dev.DmReqModifyFailover* target, uint 
		flags)
	{
		Module1.arnt(target);
		if ((flags & 1u) != 0u)
		{
			delete(target);
		}
		return target;
	}
	internal static unsafe void InitWsyHandle()
	{
		Module1.wsy = Module1.alna();
	}
	internal static unsafe void InitWueHandle()
	{
		Module1.wue = Module1.alna();
	}
	internal static unsafe void InitWtkBuffer()
	{
		Module1.wtk = Module1.alnb();
	}
	internal static unsafe void ReleaseCkiBlock(std.ckh* target)
	{
		Module1.arob((std.cki*)target);
	}
	/// <summary>
	/// ReleaseCkpBlockA through D accept ckl, ckm, ckn and cko pointers and all forward to aroq.
	/// </summary>
	internal static unsafe void ReleaseCkpBlockA(std.ckl* target)
	{
		Module1.aroq((std.ckp*)target);
	}
	internal static unsafe void ReleaseCkpBlockB(std.ckm* target)
	{
		Module1.aroq((std.ckp*)target);
	}
	internal static unsafe void ReleaseCkpBlockC(std.ckn* target)
	{
		Module1.aroq((std.ckp*)target);
	}
	internal static unsafe void ReleaseCkpBlockD(std.cko* target)
	{
		Module1.aroq((std.ckp*)target);
	}
	/// <summary>
	/// Cleanup through ajgd happens before the flag check, so with bit 0 clear the node has still
	/// been through ajgd and only its memory stays with the caller.
	/// </summary>
	internal static unsafe void* DestroyCknNode(std.ckn._Node* node, uint flags)
	{
		Module1.ajgd(node);
		if ((flags & 1u) != 0u)
		{
			delete(node);
		}
		return node;
	}
	internal static unsafe void InitWvwHandle()
	{
		Module1.wvw = Module1.alna();
	}
	internal static unsafe void InitWyhHandle()
	{
		Module1.wyh = Module1.alna();
	}
	internal static unsafe void InitWxiBuffer()
	{
		Module1.wxi = Module1.alnb();
	}
	/// <summary>
	/// ScaleX is used for this horizontal measure; InitScaleX15Alt later writes the same scaled 15
	/// into a different static, wwl.
	/// </summary>
	internal static void InitScaleX15()
	{
		Module1.wvr = GuiClr.Layout.ScaleX(15);
	}
	internal static void InitScaleY45()
	{
		Module1.wwa = GuiClr.Layout.ScaleY(45);
	}
	internal static void InitScaleX770()
	{
		Module1.wxb = GuiClr.Layout.ScaleX(770);
	}
	internal static void InitScaleX475()
	{
		Module1.wwu = GuiClr.Layout.ScaleX(475);
	}
	internal static void InitScaleY37()
	{
		Module1.wyk = GuiClr.Layout.ScaleY(37);
	}
	internal static void InitScaleX115()
	{
		Module1.wwk = GuiClr.Layout.ScaleX(115);
	}
	internal static void InitScaleX15Alt()
	{
		Module1.wwl = GuiClr.Layout.ScaleX(15);
	}
	internal static void InitScaleY13()
	{
		Module1.wyf = GuiClr.Layout.ScaleY(13);
	}
	internal static void InitScaleX4002()
	{
		Module1.wwx = GuiClr.Layout.ScaleX(400);
	}
	internal static void InitScaleY302()
	{
		Module1.wyc = GuiClr.Layout.ScaleY(30);
	}
	internal static void InitScaleX1902()
	{
		Module1.wwt = GuiClr.Layout.ScaleX(190);
	}
	internal static void InitScaleY13Alt()
	{
		Module1.wxm = GuiClr.Layout.ScaleY(13);
	}
	internal static void InitScaleX102()
	{
		Module1.wvv = GuiClr.Layout.ScaleX(10);
	}
	internal static unsafe void InitWzyHandle()
	{
		Module1.wzy = Module1.alna();
	}
	internal static unsafe void InitXbaHandle()
	{
		Module1.xba = Module1.alna();
	}
	internal static unsafe void InitXalBuffer()
	{
		Module1.xal = Module1.alnb();
	}
	internal static void InitScaleX260()
	{
		Module1.xac = GuiClr.Layout.ScaleX(260);
	}
	internal static unsafe void InitXciHandle()
	{
		Module1.xci = Module1.alna();
	}
	internal static unsafe void InitXeoHandle()
	{
		Module1.xeo = Module1.alna();
	}
	internal static unsafe void InitXdnBuffer()
	{
		Module1.xdn = Module1.alnb();
	}
	internal static void InitScaleX400Alt()
	{
		Module1.xep = GuiClr.Layout.ScaleX(400);
	}
	internal static void InitScaleX3502()
	{
		Module1.xds = GuiClr.Layout.ScaleX(350);
	}
	internal static void InitScaleY100Alt()
	{
		Module1.xck = GuiClr.Layout.ScaleY(100);
	}
	internal static void InitScaleY60()
	{
		Module1.xcs = GuiClr.Layout.ScaleY(60);
	}
	internal static unsafe void ReleaseCkvBlock(std.ckt* target)
	{
		Module1.arpd((std.ckv*)target);
	}
	internal static unsafe void ReleaseClgBlockA(std.cky* target)
	{
		Module1.arpq((std.clg*)target);
	}
	internal static unsafe void ReleaseClhBlockA(std.ckz* target)
	{
		Module1.arpr((std.clh*)target);
	}
	internal static unsafe void ReleaseClgBlockB(std.cla* target)
	{
		Module1.arpq((std.clg*)target);
	}
	internal static unsafe void ReleaseClhBlockB(std.clb* target)
	{
		Module1.arpr((std.clh*)target);
	}
	internal static unsafe void ReleaseClgBlockC(std.clc* target)
	{
		Module1.arpq((std.clg*)target);
	}
	internal static unsafe void ReleaseClhBlockC(std.cld* target)
	{
		Module1.arpr((std.clh*)target);
	}
	internal static unsafe void ReleaseClgBlockD(std.cle* target)
	{
		Module1.arpq((std.clg*)target);
	}
	internal static unsafe void ReleaseClhBlockD(std.clf* target)
	{
		Module1.arpr((std.clh*)target);
	}
	/// <summary>
	/// Allocates a GCHandle whose Target is null and stores its 64-bit value in the slot. The slot
	/// then holds a live handle that can be retargeted or freed later, even though it refers to no
	/// object yet. Any earlier slot value is overwritten; FreeHandleKu is the matching release.
	/// </summary>
	[DebuggerStepThrough()]
	internal static unsafe cku* CreateNullHandle(cku* handle)
	{
		IntPtr pointer = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = pointer.ToInt64();
		return handle;
	}
	/// <summary>
	/// Frees and zeroes a cku slot filled by CreateNullHandle or CopyHandleKu.
	/// </summary>
	[DebuggerStepThrough()]
	internal static unsafe void FreeHandleKu(cku* handle)
	{
		IntPtr pointer = new IntPtr(*(long*)handle);
		GCHandle gcHandle = (GCHandle)pointer;
		gcHandle.Free();
		*(long*)handle = 0L;
	}
	/// <summary>
	/// Allocates a second handle to the source's target, so that object stays reachable for the
	/// garbage collector until both handles are freed.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName()]
	internal static unsafe cku* CopyHandleKu(cku* result, cku* source)
	{
		IntPtr pointer = new IntPtr(*(long*)source);
		GCHandle sourceHandle = (GCHandle)pointer;
		IntPtr copy = (IntPtr)GCHandle.Alloc(sourceHandle.Target);
		*(long*)result = copy.ToInt64();
		return result;
	}
	/// <summary>
	/// Disposes the object behind a cku handle and detaches it, without freeing the handle itself.
	/// Target is cast to ListViewTextItem, so a handle holding another type throws
	/// InvalidCastException, while a null Target skips disposal. Afterwards the slot still holds a
	/// live handle that refers to null, and FreeHandleKu must release it.
	/// </summary>
	internal static unsafe void DisposeListViewItemHandle(cku* pointee)
	{
		GCHandle itemHandle = (GCHandle)new IntPtr(*(long*)pointee);
		GuiClr.Base.Controls.ListViewTextItem pobject = (GuiClr.Base.Controls.ListViewTextItem
			)itemHandle.Target;
		if (pobject != null)
		{
			// The as-cast yields null when ListViewTextItem does not implement IDisposable, and
			// then nothing is disposed.
			IDisposable disposable = pobject as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
		// Setting Target on this GCHandle value changes the handle-table entry it names, so the
		// slot's handle now refers to null even though a struct copy is used.
		GCHandle clearHandle = (GCHandle)new IntPtr(*(long*)pointee);
		clearHandle.Target = null;
	}
	/// <summary>
	/// ajmc cleans the node first; its storage is deleted only when flags bit 0 is set.
	/// </summary>
	internal static unsafe void* DestroyClcNode(std.clc._Node* node, uint flags)
	{
		Module1.ajmc(node);
		if ((flags & 1u) != 0u)
		{
			delete(node);
		}
		return node;
	}
	internal static void InitScaleX120()
	{
		Module1.xhb = GuiClr.Layout.ScaleX(120);
	}
	internal static void InitScaleX110()
	{
		Module1.xgz = GuiClr.Layout.ScaleX(110);
	}
	internal static void InitScaleX135()
	{
		Module1.xhc = GuiClr.Layout.ScaleX(135);
	}
	internal static void InitScaleX140()
	{
		Module1.xgw = GuiClr.Layout.ScaleX(140);
	}
	internal static unsafe void ReleaseCljBlock(std.clk* target)
	{
		Module1.arpw((std.clj*)target);
	}
	internal static unsafe void ReleaseClqBlockA(std.clm* target)
	{
		Module1.arqj((std.clq*)target);
	}
	internal static unsafe void ReleaseClqBlockB(std.cln* target)
	{
		Module1.arqj((std.clq*)target);
	}
	internal static unsafe void ReleaseClqBlockC(std.clo* target)
	{
		Module1.arqj((std.clq*)target);
	}
	internal static unsafe void ReleaseClqBlockD(std.clp* target)
	{
		Module1.arqj((std.clq*)target);
	}
	/// <summary>
	/// Same pattern with ajmz as the cleanup step: for flags 1 the node is cleaned and deleted, for
	/// flags 0 only cleaned.
	/// </summary>
	internal static unsafe void* DestroyCloNode(std.clo._Node* node, uint flags)
	{
		Module1.ajmz(node);
		if ((flags & 1u) != 0u)
		{
			delete(node);
		}
		return node;
	}
	internal static unsafe void InitXipHandle()
	{
		Module1.xip = Module1.alna();
	}
	internal static unsafe void InitXkwHandle()
	{
		Module1.xkw = Module1.alna();
	}
	internal static unsafe void InitXjxBuffer()
	{
		Module1.xjx = Module1.alnb();
	}
	internal static void InitScaleX280()
	{
		Module1.xit = GuiClr.Layout.ScaleX(280);
	}
	internal static void InitScaleX105()
	{
		Module1.xiy = GuiClr.Layout.ScaleX(105);
	}
	internal static void InitScaleX130()
	{
		Module1.xkx = GuiClr.Layout.ScaleX(130);
	}
	/// <summary>
	/// Same destroy pattern applied to an If.AddrIp record, with amvq as the cleanup step; target
	/// is returned whether or not it was deleted.
	/// </summary>
	internal static unsafe void* DestroyAddrIp(If.AddrIp* target, uint flags)
	{
		Module1.amvq(target);
		if ((flags & 1u) != 0u)
		{
			delete(target);
		}
		return target;
	}
	/// <summary>
	/// Disposes the control held in the referenced variable, if any, then clears that variable, so
	/// a second call on the same variable finds null and does nothing. The two methods after it
	/// apply the same steps to MappedValueComboBox and DeviceApiTypeComboBox references.
	/// </summary>
	internal static void DisposeNumericUpDown(ref System.Windows.Forms.NumericUpDown pointee)
	{
		// Copying into a local means the null test and Dispose act on one value, even if the
		// variable behind pointee is reassigned during Dispose.
		System.Windows.Forms.NumericUpDown pobject = pointee;
		if (pobject != null)
		{
			pobject.Dispose();
		}
		pointee = null;
	}
	internal static void DisposeMappedValueComboBox(ref GuiClr.ControlTemplates.MappedValueComboBox pointee)
	{
		GuiClr.ControlTemplates.MappedValueComboBox pobject = pointee;
		if (pobject != null)
		{
			pobject.Dispose();
		}
		pointee = null;
	}
	internal static void DisposeDeviceApiTypeComboBox(ref GuiClr.Client.ConnectionMgmt.DeviceApiTypeComboBox
		 pointee)
	{
		GuiClr.Client.ConnectionMgmt.DeviceApiTypeComboBox pobject = pointee;
		if (pobject != null)
		{
			pobject.Dispose();
		}
		pointee = null;
	}
	internal static void InitScaleY18()
	{
		Module1.xpm = GuiClr.Layout.ScaleY(18);
	}
	internal static void InitScaleX275()
	{
		Module1.xqu = GuiClr.Layout.ScaleX(275);
	}
	internal static unsafe void InitXrxHandle()
	{
		Module1.xrx = Module1.alna();
	}
	internal static unsafe void InitXtrHandle()
	{
		Module1.xtr = Module1.alna();
	}
	internal static unsafe void InitXszBuffer()
	{
		Module1.xsz = Module1.alnb();
	}
	internal static void InitScaleX2502()
	{
		Module1.xuv = GuiClr.Layout.ScaleX(250);
	}
	internal static unsafe void InitXwnHandle()
	{
		Module1.xwn = Module1.alna();
	}
	internal static unsafe void InitYbjHandle()
	{
		Module1.ybj = Module1.alna();
	}
	internal static unsafe void InitXztBuffer()
	{
		Module1.xzt = Module1.alnb();
	}
	internal static void InitScaleX452()
	{
		Module1.xxb = GuiClr.Layout.ScaleX(45);
	}
	internal static void InitScaleX65()
	{
		Module1.xzp = GuiClr.Layout.ScaleX(65);
	}
	internal static unsafe void ReleaseSpCountedE(boost.detail.TimerEntry* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	internal static unsafe void ReleaseSpCountedF(boost.detail.PoolEntry* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	internal static unsafe void ReleaseSpCountedG(boost.detail.QueueCell* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	internal static unsafe void ReleaseSpCountedH(boost.detail.PoolSlot* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	internal static unsafe void ReleaseSpCountedI(boost.detail.PoolCell* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	internal static void InitScaleX45Alt()
	{
		Module1.yfq = GuiClr.Layout.ScaleX(45);
	}
	internal static void InitScaleX65Alt()
	{
		Module1.ygm = GuiClr.Layout.ScaleX(65);
	}
	internal static void InitScaleX45Beta()
	{
		Module1.yhg = GuiClr.Layout.ScaleX(45);
	}
	internal static unsafe void InitYivHandle()
	{
		Module1.yiv = Module1.alna();
	}
	internal static unsafe void InitYkrHandle()
	{
		Module1.ykr = Module1.alna();
	}
	internal static unsafe void InitYjzBuffer()
	{
		Module1.yjz = Module1.alnb();
	}
	internal static void InitScaleX120Alt()
	{
		Module1.yjb = GuiClr.Layout.ScaleX(120);
	}
	internal static unsafe void InitYquHandle()
	{
		Module1.yqu = Module1.alna();
	}
	internal static unsafe void InitYswHandle()
	{
		Module1.ysw = Module1.alna();
	}
	internal static unsafe void InitYseBuffer()
	{
		Module1.yse = Module1.alnb();
	}
	internal static void InitScaleX1502()
	{
		Module1.ysk = GuiClr.Layout.ScaleX(150);
	}
	internal static void InitScaleX350Alt()
	{
		Module1.yri = GuiClr.Layout.ScaleX(350);
	}
	internal static void InitScaleX120Beta()
	{
		Module1.yqi = GuiClr.Layout.ScaleX(120);
	}
	internal static void InitScaleY25()
	{
		Module1.yrj = GuiClr.Layout.ScaleY(25);
	}
	internal static void InitScaleX150Alt()
	{
		Module1.yrb = GuiClr.Layout.ScaleX(150);
	}
	internal static void InitScaleX350Beta()
	{
		Module1.yrd = GuiClr.Layout.ScaleX(350);
	}
	internal static unsafe void ReleaseCmnBlock(std.cmo* target)
	{
		Module1.arxt((std.cmn*)target);
	}
	internal static unsafe void ReleaseCmwBlockA(std.cms* target)
	{
		Module1.aryg((std.cmw*)target);
	}
	internal static unsafe void ReleaseCmwBlockB(std.cmt* target)
	{
		Module1.aryg((std.cmw*)target);
	}
	internal static unsafe void ReleaseCmwBlockC(std.cmu* target)
	{
		Module1.aryg((std.cmw*)target);
	}
	internal static unsafe void ReleaseCmwBlockD(std.cmv* target)
	{
		Module1.aryg((std.cmw*)target);
	}
	/// <summary>
	/// Same null-target allocation as CreateNullHandle, for cmq slots; FreeHandleCmq and
	/// CopyHandleCmq are its release and copy counterparts.
	/// </summary>
	[DebuggerStepThrough()]
	internal static unsafe cmq* CreateNullHandleCmq(cmq* handle)
	{
		IntPtr pointer = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = pointer.ToInt64();
		return handle;
	}
	[DebuggerStepThrough()]
	internal static unsafe void FreeHandleCmq(cmq* handle)
	{
		IntPtr pointer = new IntPtr(*(long*)handle);
		GCHandle gcHandle = (GCHandle)pointer;
		gcHandle.Free();
		*(long*)handle = 0L;
	}
	[System.Runtime.CompilerServices.SpecialName()]
	internal static unsafe cmq* CopyHandleCmq(cmq* result, cmq* source)
	{
		IntPtr pointer = new IntPtr(*(long*)source);
		GCHandle sourceHandle = (GCHandle)pointer;
		IntPtr copy = (IntPtr)GCHandle.Alloc(sourceHandle.Target);
		*(long*)result = copy.ToInt64();
		return result;
	}
	internal static unsafe void* DestroyCmuNode(std.cmu._Node* node, uint flags)
	{
		Module1.akdv(node);
		if ((flags & 1u) != 0u)
		{
			delete(node);
		}
		return node;
	}
	/// <summary>
	/// Writes the named static TriggerPaneMargin; the scaled 45 units here match InitScaleX452 and
	/// the X45 Alt, Beta, Delta, Epsilon and Zeta routines, each of which writes its own field.
	/// </summary>
	internal static void InitScaleX45Gamma()
	{
		Module1.TriggerPaneMargin = GuiClr.Layout.ScaleX(45);
	}
	internal static void InitScaleX65Gamma()
	{
		Module1.TreePaneMargin = GuiClr.Layout.ScaleX(65);
	}
	internal static void InitScaleX2202()
	{
		Module1.ywe = GuiClr.Layout.ScaleX(220);
	}
	internal static unsafe void ReleaseSpCountedJ(boost.detail.ChannelStamp* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	internal static unsafe void ReleaseSpCountedK(boost.detail.CacheBucket* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	internal static unsafe void ReleaseSpCountedL(boost.detail.FrameCell* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	internal static unsafe void ReleaseSpCountedM(boost.detail.MailboxNode* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	internal static unsafe void ReleaseSpCountedN(boost.detail.SocketHandle* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	internal static unsafe void ReleaseSpCountedO(boost.detail.FrameMarker* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	internal static unsafe void InitZcaHandle()
	{
		Module1.zca = Module1.alna();
	}
	internal static unsafe void InitZfhHandle()
	{
		Module1.zfh = Module1.alna();
	}
	internal static unsafe void InitZdxBuffer()
	{
		Module1.zdx = Module1.alnb();
	}
	internal static void InitScaleX45Delta()
	{
		Module1.UsersLabelMargin = GuiClr.Layout.ScaleX(45);
	}
	internal static void InitScaleX65Delta()
	{
		Module1.UsersControlMargin = GuiClr.Layout.ScaleX(65);
	}
	internal static unsafe void ReleaseSpCountedP(boost.detail.ChannelToken* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	internal static unsafe void ReleaseSpCountedQ(boost.detail.StreamCursor* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	internal static void InitScaleX75()
	{
		Module1.zoj = GuiClr.Layout.ScaleX(75);
	}
	internal static void InitScaleX3002()
	{
		Module1.znw = GuiClr.Layout.ScaleX(300);
	}
	internal static void InitScaleY4202()
	{
		Module1.zob = GuiClr.Layout.ScaleY(420);
	}
	internal static void InitScaleX45Epsilon()
	{
		Module1.zpl = GuiClr.Layout.ScaleX(45);
	}
	internal static unsafe void ReleaseCnnBlock(std.cnm* target)
	{
		Module1.asfi((std.cnn*)target);
	}
	internal static void InitScaleX350Gamma()
	{
		Module1.zqq = GuiClr.Layout.ScaleX(350);
	}
	internal static void InitScaleY170()
	{
		Module1.zqk = GuiClr.Layout.ScaleY(170);
	}
	internal static void InitScaleX45Zeta()
	{
		Module1.zqn = GuiClr.Layout.ScaleX(45);
	}
	internal static void InitScaleX5002()
	{
		Module1.zsi = GuiClr.Layout.ScaleX(500);
	}
	internal static void InitScaleY250()
	{
		Module1.zui = GuiClr.Layout.ScaleY(250);
	}
	/// <summary>
	/// zth, ztm and zrq each receive ScaleY(150) from three separate routines, so each field is set
	/// only when its own routine runs.
	/// </summary>
	internal static void InitScaleY150()
	{
		Module1.zth = GuiClr.Layout.ScaleY(150);
	}
	internal static void InitScaleY150Alt()
	{
		Module1.ztm = GuiClr.Layout.ScaleY(150);
	}
	internal static void InitScaleY150Beta()
	{
		Module1.zrq = GuiClr.Layout.ScaleY(150);
	}
	internal static void InitScaleY4502()
	{
		Module1.zsn = GuiClr.Layout.ScaleY(450);
	}
	internal static void InitScaleX100()
	{
		Module1.ztu = GuiClr.Layout.ScaleX(100);
	}
	internal static void InitScaleX260Alt()
	{
		Module1.zsp = GuiClr.Layout.ScaleX(260);
	}
	internal static void InitScaleY130()
	{
		Module1.zro = GuiClr.Layout.ScaleY(130);
	}
	internal static unsafe void ReleaseSpCountedR(boost.detail.BufferSlot* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	internal static unsafe void ReleaseSpCountedS(boost.detail.BufferNode* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	internal static unsafe void ReleaseSpCountedT(boost.detail.BufferCell* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	internal static unsafe void ReleaseSpCountedU(boost.detail.BufferToken* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	internal static void InitScaleY3252()
	{
		Module1.zxn = GuiClr.Layout.ScaleY(325);
	}
	internal static void InitScaleX700()
	{
		Module1.zxa = GuiClr.Layout.ScaleX(700);
	}
	internal static void InitScaleX1702()
	{
		Module1.zwv = GuiClr.Layout.ScaleX(170);
	}
	internal static void InitScaleY230()
	{
		Module1.zwn = GuiClr.Layout.ScaleY(230);
	}
	/// <summary>
	/// Release counterpart to CopyHandleCor: frees the handle and leaves the slot reading zero.
	/// </summary>
	[DebuggerStepThrough()]
	internal static unsafe void FreeHandleCor(cor* handle)
	{
		IntPtr pointer = new IntPtr(*(long*)handle);
		GCHandle gcHandle = (GCHandle)pointer;
		gcHandle.Free();
		*(long*)handle = 0L;
	}
	[System.Runtime.CompilerServices.SpecialName()]
	internal static unsafe cor* CopyHandleCor(cor* result, cor* source)
	{
		IntPtr pointer = new IntPtr(*(long*)source);
		GCHandle sourceHandle = (GCHandle)pointer;
		IntPtr copy = (IntPtr)GCHandle.Alloc(sourceHandle.Target);
		*(long*)result = copy.ToInt64();
		return result;
	}
	/// <summary>
	/// ReleaseCoyBlockA through D accept cow, cox, cot and cou pointers and all reach asjs.
	/// </summary>
	internal static unsafe void ReleaseCoyBlockA(std.cow* target)
	{
		Module1.asjs((std.coy*)target);
	}
	internal static unsafe void ReleaseCoyBlockB(std.cox* target)
	{
		Module1.asjs((std.coy*)target);
	}
	internal static unsafe void ReleaseCoyBlockC(std.cot* target)
	{
		Module1.asjs((std.coy*)target);
	}
	internal static unsafe void ReleaseCoyBlockD(std.cou* target)
	{
		Module1.asjs((std.coy*)target);
	}
	internal static unsafe void* DestroyCotNode(std.cot._Node* node, uint flags)
	{
		Module1.akpz(node);
		if ((flags & 1u) != 0u)
		{
			delete(node);
		}
		return node;
	}
	internal static unsafe void ReleaseSpCountedV(boost.detail.TokenSlot* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	internal static void InitScaleX25()
	{
		Module1.aaaj = GuiClr.Layout.ScaleX(25);
	}
	internal static void InitScaleX150Beta()
	{
		Module1.zzm = GuiClr.Layout.ScaleX(150);
	}
	/// <summary>
	/// Unlike the std wrappers, this one reinterprets a NativeHandles.SizedRecord26 pointer as
	/// NativeRecord36 before calling akrw.
	/// </summary>
	internal static unsafe void ReleaseCpgBlock(NativeHandles.SizedRecord26* target)
	{
		Module1.akrw((NativeHandles.NativeRecord36*)target);
	}
	internal static unsafe void ReleaseSpCountedW(boost.detail.cph* target)
	{
		Module1.akvo((boost.detail.sp_counted_base*)target);
	}
	/// <summary>
	/// ControlHeight and aafg both receive ScaleY(100), as do wnr and xck earlier, each set by its
	/// own routine.
	/// </summary>
	internal static void InitScaleY100Beta()
	{
		Module1.ControlHeight = GuiClr.Layout.ScaleY(100);
	}
	internal static void InitScaleY100Gamma()
	{
		Module1.aafg = GuiClr.Layout.ScaleY(100);
	}
}
