/*
 * Holds small static helpers of Module1 for three jobs: storing layout sizes scaled by
 * GuiClr.Layout, filling handle-like fields from alna or alnb, and tearing down native records.
 * Each layout setter passes a fixed logical size to ScaleX for a width or ScaleY for a height and
 * stores the result in a shared static field that other Module1 code reads. Release helpers
 * reinterpret the incoming pointer as another record type and hand it to a teardown routine, so
 * many record types funnel into a few routines such as akvo. Destroy…OptionalFree helpers run a
 * teardown and then free the memory only when bit 0 of flags is set. The GC-handle helpers keep a
 * GCHandle as a 64-bit value in the first eight bytes of a native struct, pairing Alloc with Free.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

unsafe internal partial class Module1
{
	/// <summary>
	/// Like every Set… helper here, this writes a shared static field once and nothing recomputes
	/// it. If the display scale changes later, nyr keeps whatever ScaleX returned when this ran.
	/// </summary>
	internal static void SetNyrWidthScaled()
	{
		nyr = GuiClr.Layout.ScaleX(1000);
	}

	/// <summary>
	/// Heights go through ScaleY rather than ScaleX, so the same input can give a different value
	/// than on the horizontal axis when the two scales differ.
	/// </summary>
	internal static void SetNzsHeightScaled()
	{
		nzs = GuiClr.Layout.ScaleY(600);
	}

	internal static unsafe void ReleaseStdBql(std.bql* p)
	{
		// The cast changes only the pointer's declared type, not its address, so apvr works on the
		// same block the caller passed.
		apvr((std.bqm*)p);
	}

	internal static void DisposeAndClearButton(ref Button pointee)
	{
		// The reference is copied to a local before the test. The caller's variable is cleared
		// whether or not it held a button, so a second call finds null, skips Dispose and only
		// writes null again.
		Button button = pointee;
		if (button != null)
		{
			button.Dispose();
		}
		pointee = null;
	}

	/// <summary>
	/// Runs anrl on the record, then frees its memory only when bit 0 of flags is set. For example,
	/// flags 1 or 3 free it, while 0 or 2 leave the storage to the caller. The incoming address is
	/// returned either way, so after a freeing call it must not be dereferenced.
	/// </summary>
	internal static unsafe void* DestroyBchOptionalFree(boost.NativeBuffer* p, uint flags)
	{
		anrl(p);
		// Only the lowest bit is tested; any other bits in flags have no effect.
		if ((flags & 1U) != 0U)
		{
			delete((void*)p);
		}
		return p;
	}

	/// <summary>
	/// Fills oau from alna and overwrites any earlier value. Throughout the file these initialisers
	/// come in triples, two fields from alna and one from alnb.
	/// </summary>
	internal static unsafe void InitOau()
	{
		oau = alna();
	}

	internal static unsafe void InitOcl()
	{
		ocl = alna();
	}

	/// <summary>
	/// Unlike its two neighbours, this field is taken from alnb instead of alna.
	/// </summary>
	internal static unsafe void InitObxFromAlnb()
	{
		obx = alnb();
	}

	/// <summary>
	/// The number in the method name is the unscaled input. The stored field holds whatever ScaleX
	/// makes of 200, not 200 itself.
	/// </summary>
	internal static void SetOawWidth200()
	{
		oaw = GuiClr.Layout.ScaleX(200);
	}

	internal static void SetOcmHeight30()
	{
		ocm = GuiClr.Layout.ScaleY(30);
	}

	internal static void SetObkHeight26()
	{
		obk = GuiClr.Layout.ScaleY(26);
	}

	internal static void SetObfHeight10()
	{
		obf = GuiClr.Layout.ScaleY(10);
	}

	internal static void SetOcdWidth145()
	{
		ocd = GuiClr.Layout.ScaleX(145);
	}

	internal static void SetOcsWidth100()
	{
		ocs = GuiClr.Layout.ScaleX(100);
	}

	/// <summary>
	/// oay and obi (next) get the same input, 22, through ScaleY. They hold equal values as long as
	/// the scale does not change between the two calls.
	/// </summary>
	internal static void SetOayHeight22()
	{
		oay = GuiClr.Layout.ScaleY(22);
	}

	internal static void SetObiHeight22()
	{
		obi = GuiClr.Layout.ScaleY(22);
	}

	internal static unsafe void ReleaseSpCountedBqs(boost.detail.bqs* p)
	{
		// Reinterprets the record as a boost sp_counted_base and hands it to akvo. Every
		// ReleaseSpCounted… helper, and the node, cell, slot and token helpers further down, do
		// exactly this, so they differ only in the pointer type they accept.
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static void SetOitWidth10()
	{
		oit = GuiClr.Layout.ScaleX(10);
	}

	internal static void SetOifHeight15()
	{
		oif = GuiClr.Layout.ScaleY(15);
	}

	internal static void SetOjcWidth250()
	{
		ojc = GuiClr.Layout.ScaleX(250);
	}

	internal static void SetOjeHeight50()
	{
		oje = GuiClr.Layout.ScaleY(50);
	}

	internal static unsafe void InitOkm()
	{
		okm = alna();
	}

	internal static unsafe void InitOne()
	{
		one = alna();
	}

	internal static unsafe void InitOmhFromAlnb()
	{
		omh = alnb();
	}

	internal static void SetOkjWidth200()
	{
		okj = GuiClr.Layout.ScaleX(200);
	}

	internal static void SetOllHeight125()
	{
		oll = GuiClr.Layout.ScaleY(125);
	}

	internal static void SetOlhWidth10()
	{
		olh = GuiClr.Layout.ScaleX(10);
	}

	internal static void SetOkhHeight58()
	{
		okh = GuiClr.Layout.ScaleY(58);
	}

	internal static void SetOkzWidth275()
	{
		okz = GuiClr.Layout.ScaleX(275);
	}

	internal static void SetOlbHeight12()
	{
		olb = GuiClr.Layout.ScaleY(12);
	}

	internal static void SetOmlWidth780()
	{
		oml = GuiClr.Layout.ScaleX(780);
	}

	internal static void SetOmyHeight600()
	{
		omy = GuiClr.Layout.ScaleY(600);
	}

	internal static unsafe void InitOpl()
	{
		opl = alna();
	}

	internal static unsafe void InitOrq()
	{
		orq = alna();
	}

	internal static unsafe void InitOqxFromAlnb()
	{
		oqx = alnb();
	}

	internal static void SetOpjWidth530()
	{
		opj = GuiClr.Layout.ScaleX(530);
	}

	internal static void SetOqkHeight400()
	{
		oqk = GuiClr.Layout.ScaleY(400);
	}

	internal static void SetOqcWidth500()
	{
		oqc = GuiClr.Layout.ScaleX(500);
	}

	internal static void SetOriHeight320()
	{
		ori = GuiClr.Layout.ScaleY(320);
	}

	internal static void SetOrsWidth335()
	{
		ors = GuiClr.Layout.ScaleX(335);
	}

	internal static void SetOrbHeight250()
	{
		orb = GuiClr.Layout.ScaleY(250);
	}

	internal static void SetOtvWidth687()
	{
		otv = GuiClr.Layout.ScaleX(687);
	}

	internal static void SetOvjHeight550()
	{
		ovj = GuiClr.Layout.ScaleY(550);
	}

	internal static void SetOulWidth370()
	{
		oul = GuiClr.Layout.ScaleX(370);
	}

	internal static void SetOtuWidth235()
	{
		otu = GuiClr.Layout.ScaleX(235);
	}

	internal static unsafe void ReleaseSizedRecord72(boost.SizedRecord72* p)
	{
		// Passes the record to aqae under the SizedRecord51 type. Only the declared type changes,
		// so aqae reads the same memory through its own layout.
		aqae((boost.SizedRecord51*)p);
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandleBsl(bsl* p)
	{
		// Reads the first eight bytes of the struct as the handle value, whatever the process
		// pointer size. The slot must hold a value made by GCHandle.ToIntPtr for a handle that has
		// not been freed yet.
		IntPtr handle = new IntPtr(*(long*)p);
		// Freeing the handle lets its target be collected. The slot is then zeroed, so a second
		// call on the same struct throws, because GCHandle.FromIntPtr rejects a zero value.
		GCHandle.FromIntPtr(handle).Free();
		*(long*)p = 0L;
	}

	internal static unsafe void ReleaseOwlBsm(NativeHandles.SizedRecord06* p)
	{
		// Other Release… helpers have this same one-call shape with a different routine, so which
		// routine runs depends only on the method chosen.
		afip((NativeHandles.NativeRecord02*)p);
	}

	internal static unsafe void ReleaseSpCountedBso(boost.detail.bso* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseSizedRecord71(boost.SizedRecord71* p)
	{
		aqaq((boost.SizedRecord36*)p);
	}

	internal static unsafe void ReleaseSizedRecord79(boost.SizedRecord79* p)
	{
		aqar((boost.SizedRecord41*)p);
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandleBte(GcHandleBox* p)
	{
		// Same steps as FreeGcHandleBsl: read the 64-bit slot, free the handle, zero the slot. The
		// same body repeats for the later GcHandleBox variants and for bwp, bwq, bwr and cgs.
		IntPtr handle = new IntPtr(*(long*)p);
		GCHandle.FromIntPtr(handle).Free();
		*(long*)p = 0L;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandleBtf(GcHandleBoxTwo* p)
	{
		IntPtr handle = new IntPtr(*(long*)p);
		GCHandle.FromIntPtr(handle).Free();
		*(long*)p = 0L;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandleBtg(GcHandleBoxThree* p)
	{
		IntPtr handle = new IntPtr(*(long*)p);
		GCHandle.FromIntPtr(handle).Free();
		*(long*)p = 0L;
	}

	internal static unsafe void ReleaseSizedRecord21(NativeHandles.SizedRecord21* p)
	{
		// ReleaseSizedRecord21 goes to afjv, while the NativeRecord65, 63 and 64 wrappers below
		// each go to a routine of their own (afjy, afka, afkd).
		afjv((NativeHandles.NativeRecord11*)p);
	}

	internal static unsafe void ReleaseNativeRecord65(NativeHandles.NativeRecord65* p)
	{
		afjy((NativeHandles.NativeRecord10*)p);
	}

	internal static unsafe void ReleaseNativeRecord63(NativeHandles.NativeRecord63* p)
	{
		afka((NativeHandles.NativeRecord08*)p);
	}

	internal static unsafe void ReleaseNativeRecord64(NativeHandles.NativeRecord64* p)
	{
		afkd((NativeHandles.NativeRecord09*)p);
	}

	internal static unsafe void ReleaseSpCountedBtp(boost.detail.btp* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseSpCountedBtq(boost.detail.btq* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseSpCountedBtr(boost.detail.btr* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseSpCountedBts(boost.detail.bts* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseSizedRecord23(NativeHandles.SizedRecord23* p)
	{
		afmc((NativeHandles.NativeRecord20*)p);
	}

	internal static unsafe void ReleaseSpCountedBtz(boost.detail.btz* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseSizedRecord81(boost.SizedRecord81* p)
	{
		aqci((boost.SizedRecord43*)p);
	}

	internal static unsafe void ReleaseSizedRecord64(boost.SizedRecord64* p)
	{
		aqcj((boost.SizedRecord34*)p);
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandleBuh(GcHandleBoxFour* p)
	{
		IntPtr handle = new IntPtr(*(long*)p);
		GCHandle.FromIntPtr(handle).Free();
		*(long*)p = 0L;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandleBui(GcHandleBoxFive* p)
	{
		IntPtr handle = new IntPtr(*(long*)p);
		GCHandle.FromIntPtr(handle).Free();
		*(long*)p = 0L;
	}

	internal static unsafe void ReleaseNativeRecord71(NativeHandles.NativeRecord71* p)
	{
		afnj((NativeHandles.NativeRecord24*)p);
	}

	internal static unsafe void ReleaseNativeRecord70(NativeHandles.NativeRecord70* p)
	{
		afnm((NativeHandles.NativeRecord23*)p);
	}

	internal static unsafe void ReleaseSpCountedBun(boost.detail.bun* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseSpCountedBuo(boost.detail.buo* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseSizedRecord25(NativeHandles.SizedRecord25* p)
	{
		afoy((NativeHandles.NativeRecord32*)p);
	}

	internal static unsafe void ReleaseSpCountedBuz(boost.detail.buz* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	/// <summary>
	/// Another alna, alna, alnb triple; pqj is the one filled from alnb.
	/// </summary>
	internal static unsafe void InitPot()
	{
		pot = alna();
	}

	internal static unsafe void InitPrb()
	{
		prb = alna();
	}

	internal static unsafe void InitPqjFromAlnb()
	{
		pqj = alnb();
	}

	internal static unsafe void ReleaseSizedRecord27(NativeHandles.SizedRecord27* p)
	{
		afrf((NativeHandles.NativeRecord40*)p);
	}

	internal static unsafe void ReleaseSpCountedBvf(boost.detail.bvf* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandleBwp(bwp* p)
	{
		IntPtr handle = new IntPtr(*(long*)p);
		GCHandle.FromIntPtr(handle).Free();
		*(long*)p = 0L;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandleBwq(bwq* p)
	{
		IntPtr handle = new IntPtr(*(long*)p);
		GCHandle.FromIntPtr(handle).Free();
		*(long*)p = 0L;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandleBwr(bwr* p)
	{
		IntPtr handle = new IntPtr(*(long*)p);
		GCHandle.FromIntPtr(handle).Free();
		*(long*)p = 0L;
	}

	internal static unsafe void ReleaseSizedRecord84(boost.SizedRecord84* p)
	{
		aqej((boost.SizedRecord58*)p);
	}

	internal static unsafe void ReleaseSizedRecord70(boost.SizedRecord70* p)
	{
		aqek((boost.SizedRecord60*)p);
	}

	internal static unsafe void ReleaseSizedRecord29(NativeHandles.SizedRecord29* p)
	{
		afsk((NativeHandles.NativeRecord48*)p);
	}

	internal static unsafe void ReleaseSizedRecord01(NativeHandles.SizedRecord01* p)
	{
		afsn((NativeHandles.NativeRecord45*)p);
	}

	internal static unsafe void ReleaseNativeRecord82(NativeHandles.NativeRecord82* p)
	{
		afsq((NativeHandles.NativeRecord46*)p);
	}

	internal static unsafe void ReleaseNativeRecord55(NativeHandles.NativeRecord55* p)
	{
		afss((NativeHandles.NativeRecord43*)p);
	}

	internal static unsafe void ReleaseNativeRecord81(NativeHandles.NativeRecord81* p)
	{
		afsv((NativeHandles.NativeRecord42*)p);
	}

	internal static unsafe void ReleaseSizedRecord18(NativeHandles.SizedRecord18* p)
	{
		afsx((NativeHandles.NativeRecord44*)p);
	}

	internal static unsafe void ReleaseNativeRecord83(NativeHandles.NativeRecord83* p)
	{
		afsz((NativeHandles.NativeRecord47*)p);
	}

	internal static unsafe void ReleaseSpCountedBxo(boost.detail.bxo* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseSpCountedBxp(boost.detail.bxp* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseSpCountedBxq(boost.detail.bxq* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseSpCountedBxr(boost.detail.bxr* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseSpCountedBxs(boost.detail.bxs* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseSpCountedBxt(boost.detail.bxt* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseSpCountedBxu(boost.detail.bxu* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseSizedRecord30(NativeHandles.SizedRecord30* p)
	{
		afwt((NativeHandles.NativeRecord53*)p);
	}

	internal static unsafe void ReleaseNativeRecord85(NativeHandles.NativeRecord85* p)
	{
		afwv((NativeHandles.NativeRecord51*)p);
	}

	internal static unsafe void ReleaseSpCountedByt(boost.detail.byt* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseSpCountedByu(boost.detail.byu* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void InitQgt()
	{
		qgt = alna();
	}

	internal static unsafe void InitQis()
	{
		qis = alna();
	}

	internal static unsafe void InitQidFromAlnb()
	{
		qid = alnb();
	}

	internal static unsafe void ReleaseStdBry(std.bry* p)
	{
		// bry goes to aqhg as bzc, its own routine, unlike the group that follows.
		aqhg((std.bzc*)p);
	}

	internal static unsafe void ReleaseStdBzj(std.bzj* p)
	{
		// aqhx serves bzj, bzk, bzm, bzn and bzo, so a change to that routine affects all five
		// wrappers.
		aqhx((std.bzp*)p);
	}

	internal static unsafe void ReleaseStdBzk(std.bzk* p)
	{
		aqhx((std.bzp*)p);
	}

	internal static unsafe void ReleaseStdBzm(std.bzm* p)
	{
		aqhx((std.bzp*)p);
	}

	internal static unsafe void ReleaseStdBzn(std.bzn* p)
	{
		aqhx((std.bzp*)p);
	}

	internal static unsafe void ReleaseStdBzo(std.bzo* p)
	{
		aqhx((std.bzp*)p);
	}

	internal static unsafe void ReleaseStdBzs(std.bzs* p)
	{
		// aqih likewise serves bzs, bzt, bzu and bzv through the bzw type.
		aqih((std.bzw*)p);
	}

	internal static unsafe void ReleaseStdBzt(std.bzt* p)
	{
		aqih((std.bzw*)p);
	}

	internal static unsafe void ReleaseStdBzu(std.bzu* p)
	{
		aqih((std.bzw*)p);
	}

	internal static unsafe void ReleaseStdBzv(std.bzv* p)
	{
		aqih((std.bzw*)p);
	}

	internal static unsafe void ReleaseStdCac(std.cac* p)
	{
		aqjy((std.cal*)p);
	}

	internal static unsafe void ReleaseStdCat(std.cat* p)
	{
		aqkv((std.cba*)p);
	}

	internal static unsafe void ReleaseStdCau(std.cau* p)
	{
		aqkw((std.cbb*)p);
	}

	internal static unsafe void ReleaseStdCav(std.cav* p)
	{
		// aqkx is shared by cav, cax, cay, caz and later cbu, while cat, cau and caw each go to a
		// routine of their own.
		aqkx((std.cbc*)p);
	}

	internal static unsafe void ReleaseStdCaw(std.caw* p)
	{
		aqky((std.cbd*)p);
	}

	internal static unsafe void ReleaseStdCax(std.cax* p)
	{
		aqkx((std.cbc*)p);
	}

	internal static unsafe void ReleaseStdCay(std.cay* p)
	{
		aqkx((std.cbc*)p);
	}

	internal static unsafe void ReleaseStdCaz(std.caz* p)
	{
		aqkx((std.cbc*)p);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsRuleParamSet(ref GuiClr.Client.RuleMgmt.RuleParam pointee)
	{
		return pointee != null;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotNullCae(boost.NativeRecordVelvet* pointee)
	{
		// Inverts aqlq's answer, so the result is true exactly when aqlq returns false. Like
		// IsRuleParamSet, the result is marshalled as one byte.
		return !aqlq(pointee);
	}

	internal static void SetQrvWidth250()
	{
		qrv = GuiClr.Layout.ScaleX(250);
	}

	internal static void SetQryWidth95()
	{
		qry = GuiClr.Layout.ScaleX(95);
	}

	internal static unsafe void InitQsn()
	{
		qsn = alna();
	}

	internal static unsafe void InitQts()
	{
		qts = alna();
	}

	internal static unsafe void InitQthFromAlnb()
	{
		qth = alnb();
	}

	internal static unsafe void InitQut()
	{
		qut = alna();
	}

	internal static unsafe void InitQww()
	{
		qww = alna();
	}

	internal static unsafe void InitQweFromAlnb()
	{
		qwe = alnb();
	}

	internal static void SetQwnHeight500()
	{
		// The inputs 500, 550, 150, 120 and 25 recur later for vnf, vlx, vlp, vnk and voe.
		// Changing one set of numbers leaves the other untouched.
		qwn = GuiClr.Layout.ScaleY(500);
	}

	internal static void SetQvbWidth550()
	{
		qvb = GuiClr.Layout.ScaleX(550);
	}

	internal static void SetQurWidth150()
	{
		qur = GuiClr.Layout.ScaleX(150);
	}

	internal static void SetQwrWidth120()
	{
		qwr = GuiClr.Layout.ScaleX(120);
	}

	internal static void SetQxgHeight25()
	{
		qxg = GuiClr.Layout.ScaleY(25);
	}

	internal static unsafe void ReleaseStdCbn(std.cbn* p)
	{
		aqnj((std.cbq*)p);
	}

	internal static unsafe void ReleaseStdCbu(std.cbu* p)
	{
		aqkx((std.cbc*)p);
	}

	internal static unsafe void ReleaseStdCbx(std.cbx* p)
	{
		// aqoc serves cbx, cby, cbv and cbz through the cca type.
		aqoc((std.cca*)p);
	}

	internal static unsafe void ReleaseStdCby(std.cby* p)
	{
		aqoc((std.cca*)p);
	}

	internal static unsafe void ReleaseStdCbv(std.cbv* p)
	{
		aqoc((std.cca*)p);
	}

	internal static unsafe void ReleaseStdCbz(std.cbz* p)
	{
		aqoc((std.cca*)p);
	}

	internal static unsafe void InitQzb()
	{
		qzb = alna();
	}

	internal static unsafe void InitRbc()
	{
		rbc = alna();
	}

	internal static unsafe void InitRanFromAlnb()
	{
		ran = alnb();
	}

	internal static unsafe void InitRim()
	{
		rim = alna();
	}

	internal static unsafe void InitRjw()
	{
		rjw = alna();
	}

	internal static unsafe void InitRjmFromAlnb()
	{
		rjm = alnb();
	}

	internal static unsafe void InitRmb()
	{
		rmb = alna();
	}

	internal static unsafe void InitRoa()
	{
		roa = alna();
	}

	internal static unsafe void InitRnlFromAlnb()
	{
		rnl = alnb();
	}

	internal static unsafe void* DestroyDigitalOutputUidOptionalFree(CmnSys.DigitalIo.DigitalOutputUid_t* p, uint flags)
	{
		// Same teardown-then-optional-free shape as DestroyBchOptionalFree, with aqpe as the
		// teardown. Bit 0 of flags alone decides whether delete runs.
		aqpe(p);
		if ((flags & 1U) != 0U)
		{
			delete((void*)p);
		}
		return p;
	}

	internal static unsafe void InitSca()
	{
		sca = alna();
	}

	internal static unsafe void InitSdl()
	{
		sdl = alna();
	}

	internal static unsafe void InitSdbFromAlnb()
	{
		sdb = alnb();
	}

	internal static void SetSdmWidth320()
	{
		sdm = GuiClr.Layout.ScaleX(320);
	}

	internal static void SetSbxHeight200()
	{
		sbx = GuiClr.Layout.ScaleY(200);
	}

	internal static unsafe void InitSey()
	{
		sey = alna();
	}

	internal static unsafe void InitSgx()
	{
		sgx = alna();
	}

	internal static unsafe void InitSgaFromAlnb()
	{
		sga = alnb();
	}

	internal static void SetSiqHeight80()
	{
		siq = GuiClr.Layout.ScaleY(80);
	}

	internal static void SetSikWidth200()
	{
		sik = GuiClr.Layout.ScaleX(200);
	}

	internal static void SetTjdWidth370()
	{
		tjd = GuiClr.Layout.ScaleX(370);
	}

	internal static void SetTjfHeight120()
	{
		tjf = GuiClr.Layout.ScaleY(120);
	}

	internal static unsafe void ReleaseUuidVect(GuiClr.DeviceTree.UuidVect_t* p)
	{
		// UuidVect_t is handed to albw as std.gf, and ServerObjectIdVect_t goes to aogm as
		// std.bfo. Each wrapper maps one device-tree vector type to its own routine.
		albw((std.gf*)p);
	}

	internal static unsafe void ReleaseServerObjectIdVect(GuiClr.DeviceTree.ServerObjectIdVect_t* p)
	{
		aogm((std.bfo*)p);
	}

	internal static unsafe void InitTnw()
	{
		tnw = alna();
	}

	internal static unsafe void InitTpq()
	{
		tpq = alna();
	}

	internal static unsafe void InitToyFromAlnb()
	{
		toy = alnb();
	}

	internal static unsafe void ReleaseStdCcr(std.ccr* p)
	{
		aqrv((std.ccs*)p);
	}

	internal static unsafe void InitTxb()
	{
		txb = alna();
	}

	internal static unsafe void InitTyd()
	{
		tyd = alna();
	}

	internal static unsafe void InitTxpFromAlnb()
	{
		txp = alnb();
	}

	internal static void SetTxlWidth100()
	{
		txl = GuiClr.Layout.ScaleX(100);
	}

	internal static void SetUfcHeight86()
	{
		ufc = GuiClr.Layout.ScaleY(86);
	}

	internal static unsafe void InitUii()
	{
		uii = alna();
	}

	internal static unsafe void InitUkh()
	{
		ukh = alna();
	}

	internal static unsafe void InitUjkFromAlnb()
	{
		ujk = alnb();
	}

	internal static unsafe void ReleaseChannelNode(boost.detail.ChannelNode* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static void SetUweWidth400()
	{
		uwe = GuiClr.Layout.ScaleX(400);
	}

	internal static void SetUvqHeight160()
	{
		uvq = GuiClr.Layout.ScaleY(160);
	}

	internal static void SetUwvWidth300()
	{
		uwv = GuiClr.Layout.ScaleX(300);
	}

	internal static void SetUwzWidth160()
	{
		uwz = GuiClr.Layout.ScaleX(160);
	}

	internal static unsafe void ReleaseStdCdc(std.cdc* p)
	{
		aqul((std.cdd*)p);
	}

	internal static unsafe void* DestroyCodePageOptionalFree(CmnSys.TextTransact.CodePage* p, uint flags)
	{
		// Teardown must run before delete. Freeing first would leave aqub working on released
		// memory.
		aqub(p);
		if ((flags & 1U) != 0U)
		{
			delete((void*)p);
		}
		return p;
	}

	internal static unsafe void InitUxt()
	{
		uxt = alna();
	}

	internal static unsafe void InitVat()
	{
		vat = alna();
	}

	internal static unsafe void InitUzhFromAlnb()
	{
		uzh = alnb();
	}

	internal static void SetUznWidth850()
	{
		// 850 wide and 720 high here; vho later gets the same 850 width input, paired with a
		// different height.
		uzn = GuiClr.Layout.ScaleX(850);
	}

	internal static void SetVafHeight720()
	{
		vaf = GuiClr.Layout.ScaleY(720);
	}

	internal static void SetUymWidth380()
	{
		uym = GuiClr.Layout.ScaleX(380);
	}

	internal static void SetUzlHeight200()
	{
		uzl = GuiClr.Layout.ScaleY(200);
	}

	internal static void SetVawWidth250()
	{
		vaw = GuiClr.Layout.ScaleX(250);
	}

	internal static unsafe void ReleaseSearchString(CmnSys.TextTransact.SearchString_t* p)
	{
		// The search string is torn down by akug through a MovableBuffer cast, the same routine
		// DestroyRawTransactLineOptionalFree uses.
		akug((std.MovableBuffer*)p);
	}

	internal static unsafe void ReleaseStdCdy(std.cdy* p)
	{
		// aqwr serves cdy, ced and cee, while cdz, cea, ceb and cec each map to a separate
		// routine.
		aqwr((std.cef*)p);
	}

	internal static unsafe void ReleaseStdCdz(std.cdz* p)
	{
		aqws((std.ceg*)p);
	}

	internal static unsafe void ReleaseStdCea(std.cea* p)
	{
		aqwt((std.ceh*)p);
	}

	internal static unsafe void ReleaseStdCeb(std.ceb* p)
	{
		aqwu((std.cei*)p);
	}

	internal static unsafe void ReleaseStdCec(std.cec* p)
	{
		aqwv((std.cej*)p);
	}

	internal static unsafe void ReleaseStdCed(std.ced* p)
	{
		aqwr((std.cef*)p);
	}

	internal static unsafe void ReleaseStdCee(std.cee* p)
	{
		aqwr((std.cef*)p);
	}

	internal static unsafe void ReleaseTokenNode(boost.detail.TokenNode* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseSessionCell(boost.detail.SessionCell* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseTokenStamp(boost.detail.TokenStamp* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseTokenCell(boost.detail.TokenCell* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseProfileSlot(boost.detail.ProfileSlot* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseProfileCell(boost.detail.ProfileCell* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void* DestroyTransactLineOptionalFree(CmnSys.TextTransact.TransactLine* p, uint flags)
	{
		// aqxs tears down the line; the memory itself is released only on the flag-set path below.
		aqxs(p);
		if ((flags & 1U) != 0U)
		{
			delete((void*)p);
		}
		return p;
	}

	internal static unsafe void* DestroyRawTransactLineOptionalFree(CmnSys.TextTransact.RawTransactLine_t* p, uint flags)
	{
		// Here the teardown is akug reached through a MovableBuffer cast, as in
		// ReleaseSearchString. Freeing still depends on bit 0 of flags.
		akug((std.MovableBuffer*)p);
		if ((flags & 1U) != 0U)
		{
			delete((void*)p);
		}
		return p;
	}

	internal static void SetVetWidth15()
	{
		vet = GuiClr.Layout.ScaleX(15);
	}

	internal static void SetVelHeight10()
	{
		vel = GuiClr.Layout.ScaleY(10);
	}

	internal static void SetVfhWidth200()
	{
		vfh = GuiClr.Layout.ScaleX(200);
	}

	internal static void SetVerHeight80()
	{
		ver = GuiClr.Layout.ScaleY(80);
	}

	internal static void SetVfyWidth340()
	{
		vfy = GuiClr.Layout.ScaleX(340);
	}

	internal static unsafe void ReleaseSessionSlot(boost.detail.SessionSlot* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static void SetVhoWidth850()
	{
		vho = GuiClr.Layout.ScaleX(850);
	}

	internal static void SetVgxHeight550()
	{
		vgx = GuiClr.Layout.ScaleY(550);
	}

	internal static void SetVheWidth400()
	{
		vhe = GuiClr.Layout.ScaleX(400);
	}

	internal static void SetVhdHeight300()
	{
		vhd = GuiClr.Layout.ScaleY(300);
	}

	internal static void SetVjmWidth180()
	{
		vjm = GuiClr.Layout.ScaleX(180);
	}

	internal static void SetVjbHeight34()
	{
		vjb = GuiClr.Layout.ScaleY(34);
	}

	internal static void SetVjfWidth15()
	{
		// vjf and viu repeat the 15 and 10 inputs used for vet and vel, each scaled on its own
		// axis.
		vjf = GuiClr.Layout.ScaleX(15);
	}

	internal static void SetViuHeight10()
	{
		viu = GuiClr.Layout.ScaleY(10);
	}

	internal static void SetVjxWidth360()
	{
		vjx = GuiClr.Layout.ScaleX(360);
	}

	internal static void SetVjdHeight180()
	{
		vjd = GuiClr.Layout.ScaleY(180);
	}

	internal static unsafe void InitVlr()
	{
		vlr = alna();
	}

	internal static unsafe void InitVns()
	{
		vns = alna();
	}

	internal static unsafe void InitVmuFromAlnb()
	{
		vmu = alnb();
	}

	internal static void SetVnfHeight500()
	{
		vnf = GuiClr.Layout.ScaleY(500);
	}

	internal static void SetVlxWidth550()
	{
		vlx = GuiClr.Layout.ScaleX(550);
	}

	internal static void SetVlpWidth150()
	{
		vlp = GuiClr.Layout.ScaleX(150);
	}

	internal static void SetVnkWidth120()
	{
		vnk = GuiClr.Layout.ScaleX(120);
	}

	internal static void SetVoeHeight25()
	{
		voe = GuiClr.Layout.ScaleY(25);
	}

	internal static unsafe void ReleaseStdCfc(std.cfc* p)
	{
		arbb((std.cfd*)p);
	}

	internal static unsafe void ReleaseSessionToken(boost.detail.SessionToken* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void* DestroyTextSourceOptionalFree(CmnSys.TextTransact.TextSource* p, uint flags)
	{
		// arbl runs first, then delete only when the caller asked for it through bit 0. The
		// returned pointer equals p in both cases.
		arbl(p);
		if ((flags & 1U) != 0U)
		{
			delete((void*)p);
		}
		return p;
	}

	internal static void SetVqeWidth450()
	{
		vqe = GuiClr.Layout.ScaleX(450);
	}

	internal static void SetVqmHeight310()
	{
		vqm = GuiClr.Layout.ScaleY(310);
	}

	internal static void SetVqhWidth150()
	{
		vqh = GuiClr.Layout.ScaleX(150);
	}

	internal static void SetVpzWidth60()
	{
		vpz = GuiClr.Layout.ScaleX(60);
	}

	internal static void SetVqkWidth100()
	{
		vqk = GuiClr.Layout.ScaleX(100);
	}

	internal static unsafe void ReleaseProfileToken(boost.detail.ProfileToken* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseSpCountedCfn(boost.detail.cfn* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static void SetVszWidth150()
	{
		vsz = GuiClr.Layout.ScaleX(150);
	}

	internal static void SetVtnWidth135()
	{
		vtn = GuiClr.Layout.ScaleX(135);
	}

	internal static void SetVueHeight25()
	{
		vue = GuiClr.Layout.ScaleY(25);
	}

	internal static unsafe void ReleaseStdCfr(std.cfr* p)
	{
		ardo((std.cfs*)p);
	}

	internal static void SetVxcWidth45()
	{
		// vxc and vze both scale 45 on the horizontal axis, so they hold equal values when set
		// under the same scale.
		vxc = GuiClr.Layout.ScaleX(45);
	}

	internal static void SetVzeWidth45()
	{
		vze = GuiClr.Layout.ScaleX(45);
	}

	internal static unsafe void ReleaseSpCountedAzy(boost.detail.azy* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void InitWbi()
	{
		wbi = alna();
	}

	internal static unsafe void InitWcw()
	{
		wcw = alna();
	}

	internal static unsafe void InitWcfFromAlnb()
	{
		wcf = alnb();
	}

	internal static void SetWcxWidth300()
	{
		wcx = GuiClr.Layout.ScaleX(300);
	}

	internal static void SetWbwWidth120()
	{
		wbw = GuiClr.Layout.ScaleX(120);
	}

	internal static unsafe void ReleaseSpCountedCfv(boost.detail.cfv* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseSessionNode(boost.detail.SessionNode* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void ReleaseSpCountedCfx(boost.detail.cfx* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void* DestroyDmReqConnectIpOptionalFree(Dev.DmReqConnectIp* p, uint flags)
	{
		// The connect and disconnect request destructors (argk, argi) follow the same rule: bit 0
		// set means the memory is also freed; clear means only the teardown runs.
		argk(p);
		if ((flags & 1U) != 0U)
		{
			delete((void*)p);
		}
		return p;
	}

	internal static unsafe void* DestroyDmReqDisconnectOptionalFree(Dev.DmReqDisconnect* p, uint flags)
	{
		argi(p);
		if ((flags & 1U) != 0U)
		{
			delete((void*)p);
		}
		return p;
	}

	internal static void SetWenWidth150()
	{
		wen = GuiClr.Layout.ScaleX(150);
	}

	internal static void SetWfeWidth120()
	{
		wfe = GuiClr.Layout.ScaleX(120);
	}

	internal static void SetWgbHeight25()
	{
		wgb = GuiClr.Layout.ScaleY(25);
	}

	internal static unsafe void ReleaseStdCgd(std.cgd* p)
	{
		// cgd goes to argy and cge to argz, one routine each.
		argy((std.cgf*)p);
	}

	internal static unsafe void ReleaseStdCge(std.cge* p)
	{
		argz((std.cgg*)p);
	}

	internal static unsafe void ReleaseProfileNode(boost.detail.ProfileNode* p)
	{
		akvo((boost.detail.sp_counted_base*)p);
	}

	internal static unsafe void* DestroyWatchGroupOptionalFree(CmnSys.TextTransact.WatchGroup* p, uint flags)
	{
		// arhi tears down the watch group before the optional free. A caller that owns the storage
		// elsewhere passes flags with bit 0 clear.
		arhi(p);
		if ((flags & 1U) != 0U)
		{
			delete((void*)p);
		}
		return p;
	}

	internal static unsafe void InitWhe()
	{
		whe = alna();
	}

	internal static unsafe void InitWim()
	{
		wim = alna();
	}

	internal static unsafe void InitWhuFromAlnb()
	{
		whu = alnb();
	}

	internal static void SetWhyWidth120()
	{
		why = GuiClr.Layout.ScaleX(120);
	}

	internal static void SetWhwWidth100()
	{
		whw = GuiClr.Layout.ScaleX(100);
	}

	internal static void SetWhzWidth135()
	{
		whz = GuiClr.Layout.ScaleX(135);
	}

	internal static void SetWhoWidth115()
	{
		who = GuiClr.Layout.ScaleX(115);
	}

	/// <summary>
	/// Unlike most sizes here, 143 is passed as is through ScaleX; the stored result can still be
	/// rounded by ScaleX.
	/// </summary>
	internal static void SetWhbWidth143()
	{
		whb = GuiClr.Layout.ScaleX(143);
	}

	internal static unsafe void ReleaseStdCgo(std.cgo* p)
	{
		arhn((std.cgn*)p);
	}

	internal static unsafe void ReleaseStdCgp(std.cgp* p)
	{
		arhu((std.cgm*)p);
	}

	internal static unsafe void ReleaseStdCgq(std.cgq* p)
	{
		arib((std.cgt*)p);
	}

	internal static unsafe void ReleaseStdCgy(std.cgy* p)
	{
		// ariv, ariw and arix repeat in a fixed rotation: cgy, chb, che and chh go to ariv; cgz,
		// chc, chf and chi go to ariw; cha, chd, chg and chj go to arix.
		ariv((std.chk*)p);
	}

	internal static unsafe void ReleaseStdCgz(std.cgz* p)
	{
		ariw((std.chl*)p);
	}

	internal static unsafe void ReleaseStdCha(std.cha* p)
	{
		arix((std.chm*)p);
	}

	internal static unsafe void ReleaseStdChb(std.chb* p)
	{
		ariv((std.chk*)p);
	}

	internal static unsafe void ReleaseStdChc(std.chc* p)
	{
		ariw((std.chl*)p);
	}

	internal static unsafe void ReleaseStdChd(std.chd* p)
	{
		arix((std.chm*)p);
	}

	internal static unsafe void ReleaseStdChe(std.che* p)
	{
		ariv((std.chk*)p);
	}

	internal static unsafe void ReleaseStdChf(std.chf* p)
	{
		ariw((std.chl*)p);
	}

	internal static unsafe void ReleaseStdChg(std.chg* p)
	{
		arix((std.chm*)p);
	}

	internal static unsafe void ReleaseStdChh(std.chh* p)
	{
		ariv((std.chk*)p);
	}

	internal static unsafe void ReleaseStdChi(std.chi* p)
	{
		ariw((std.chl*)p);
	}

	internal static unsafe void ReleaseStdChj(std.chj* p)
	{
		arix((std.chm*)p);
	}

	[DebuggerStepThrough]
	internal static unsafe cgs* AllocGcHandleCgs(cgs* p)
	{
		// GCHandle.Alloc(null) makes a Normal handle with no target yet. Its IntPtr form is
		// stored, widened to 64 bits, in the struct's first eight bytes, the slot FreeGcHandleCgs
		// later reads.
		IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
		*(long*)p = handle.ToInt64();
		// The pointer is returned unchanged, so the call can be used wherever the initialised
		// struct is expected.
		return p;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandleCgs(cgs* p)
	{
		// Undoes AllocGcHandleCgs. Each allocated handle must be freed once, or it stays
		// allocated; after the slot is zeroed, a repeat call throws.
		IntPtr handle = new IntPtr(*(long*)p);
		GCHandle.FromIntPtr(handle).Free();
		*(long*)p = 0L;
	}

	[DebuggerStepThrough]
	internal static unsafe cgr* AllocGcHandleCgr(cgr* p)
	{
		// Same steps as AllocGcHandleCgs, for the cgr struct. The handle stays allocated until
		// something reads this slot and calls GCHandle.Free on it.
		IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
		*(long*)p = handle.ToInt64();
		return p;
	}
}
