internal partial class Module1
{
	/// <summary>
	/// Reinterprets the std.bbe pointer as std.bbg and passes it to anqm. The cast changes no
	/// bytes, so this relies on a bbe record starting with the bbg layout. Every Release...As...
	/// helper below uses this same pattern: cast the pointer, then forward it.
	/// </summary>
	internal static unsafe void ReleaseStdBbeAsBbg(std.bbe* record)
	{
		anqm((std.bbg*)record);
	}
	
	/// <summary>
	/// bbf is passed to anqm in the same bbg shape as bbe, so both record types must share that
	/// leading layout.
	/// </summary>
	internal static unsafe void ReleaseStdBbfAsBbg(std.bbf* record)
	{
		anqm((std.bbg*)record);
	}
	
	/// <summary>
	/// Allocates a normal GCHandle with no target and writes its value as a 64-bit integer into the
	/// first eight bytes of the slot. It returns the same slot pointer, so callers can chain it
	/// like a constructor. DebuggerStepThrough makes the debugger step over this helper.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe bay* AllocGcHandleNull(bay* handle)
	{
		// GCHandle.Alloc(null) still returns a valid non-zero handle, so an allocated slot can be
		// told apart from a zeroed one even before it has a target.
		var handleValue = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(long*)handle = handleValue.ToInt64();
		return handle;
	}
	
	/// <summary>
	/// Reads the handle value back from the slot, frees it, then zeroes the slot. A zero IntPtr
	/// cannot be converted back to a GCHandle, so a second call on the same slot throws
	/// InvalidOperationException rather than freeing a stale handle twice.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeGcHandle(bay* handle)
	{
		var handlePtr = new System.IntPtr(*(long*)handle);
		// This explicit conversion is GCHandle.FromIntPtr, which throws on zero, and zero is what
		// a slot holds after a free.
		var gcHandle = (System.Runtime.InteropServices.GCHandle)handlePtr;
		// Frees the handle only; the object it referenced becomes collectable once nothing else
		// refers to it.
		gcHandle.Free();
		*(long*)handle = 0L;
	}
	
	/// <summary>
	/// Copy-assigns a handle slot. It reads the source's handle, takes that handle's current
	/// target, and allocates a new, independent handle to it, so the two slots can later be freed
	/// separately. The destination's earlier value is overwritten without being read. The
	/// destination is returned so calls can chain.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe bay* AssignGcHandleTarget(bay* handle, bay* source)
	{
		var sourcePtr = new System.IntPtr(*(long*)source);
		System.IntPtr newHandle;
		
		// If the source slot holds zero, this conversion throws before anything is written, so the
		// destination is left unchanged.
		var sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
		// The target is read once here, so later changes to the source handle's target are not
		// seen through the new handle.
		newHandle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
		
		*(long*)handle = newHandle.ToInt64();
		return handle;
	}
	
	/// <summary>
	/// Node deleter driven by a flags word. adis always runs on the node first; the memory is
	/// released only when bit 0 of flags is set. For example, flags 1 or 3 free the node, while
	/// flags 0 or 2 leave the storage allocated. The pointer is returned either way and must not be
	/// dereferenced after a freeing call.
	/// </summary>
	internal static unsafe void* DeleteStdBbeNode(std.bbe._Node* node, uint flags)
	{
		adis(node);
		// Only the lowest bit is tested; all other bits of flags have no effect here.
		if ((flags & 1u) != 0u)
		{
			delete((void*)node);
		}
		return (void*)node;
	}
	
	/// <summary>
	/// Stores ScaleX(450) into jiy. Each Init... helper in this class fills one static field,
	/// either with a scaled layout size or with the result of alna or alnb. A field keeps its
	/// default of zero until its own helper has run.
	/// </summary>
	internal static void InitScaleX450()
	{
		jiy = GuiClr.Layout.ScaleX(450);
	}
	
	internal static void InitScaleX370()
	{
		jiw = GuiClr.Layout.ScaleX(370);
	}
	
	internal static void InitScaleX50()
	{
		jif = GuiClr.Layout.ScaleX(50);
	}
	
	/// <summary>
	/// Stores the result of alna in jkg. alna and alnb are called once per field, so jkg and jmo
	/// each hold the result of a separate call.
	/// </summary>
	internal static unsafe void InitNativeDefaultA()
	{
		jkg = alna();
	}
	
	internal static unsafe void InitNativeDefaultB()
	{
		jmo = alna();
	}
	
	internal static unsafe void InitNativeAlternateA()
	{
		jlv = alnb();
	}
	
	internal static void InitScaleX220()
	{
		jlx = GuiClr.Layout.ScaleX(220);
	}
	
	internal static void InitScaleY420()
	{
		jlt = GuiClr.Layout.ScaleY(420);
	}
	
	internal static void InitScaleX240()
	{
		jmp = GuiClr.Layout.ScaleX(240);
	}
	
	internal static void InitScaleX12()
	{
		jnl = GuiClr.Layout.ScaleX(12);
	}
	
	internal static void InitScaleY24()
	{
		jle = GuiClr.Layout.ScaleY(24);
	}
	
	internal static void InitScaleY22()
	{
		jlg = GuiClr.Layout.ScaleY(22);
	}
	
	/// <summary>
	/// Same cast-and-forward pattern: std.bbn is passed as std.bbp to anqu.
	/// </summary>
	internal static unsafe void ReleaseStdBbnAsBbp(std.bbn* record)
	{
		anqu((std.bbp*)record);
	}
	
	/// <summary>
	/// The bbs, bbt, bbu and bbv helpers all reinterpret their record as std.bbw and call anri, so
	/// those four types must begin with the bbw layout.
	/// </summary>
	internal static unsafe void ReleaseStdBbsAsBbw(std.bbs* record)
	{
		anri((std.bbw*)record);
	}
	
	internal static unsafe void ReleaseStdBbtAsBbw(std.bbt* record)
	{
		anri((std.bbw*)record);
	}
	
	internal static unsafe void ReleaseStdBbuAsBbw(std.bbu* record)
	{
		anri((std.bbw*)record);
	}
	
	internal static unsafe void ReleaseStdBbvAsBbw(std.bbv* record)
	{
		anri((std.bbw*)record);
	}
	
	/// <summary>
	/// Does the same empty-handle allocation as AllocGcHandleNull, but for a bbo slot. Eight bytes
	/// are written at the start of the slot and the slot pointer is returned.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe bbo* AllocBboGcHandle(bbo* handle)
	{
		var handleValue = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(long*)handle = handleValue.ToInt64();
		return handle;
	}
	
	/// <summary>
	/// Frees the bbo slot's handle and zeroes it; a second call on the zeroed slot throws from the
	/// GCHandle conversion.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeBboGcHandle(bbo* handle)
	{
		var handlePtr = new System.IntPtr(*(long*)handle);
		var gcHandle = (System.Runtime.InteropServices.GCHandle)handlePtr;
		gcHandle.Free();
		*(long*)handle = 0L;
	}
	
	/// <summary>
	/// Allocates a separate handle to the source's current target, as AssignGcHandleTarget does for
	/// bay. The destination's earlier value is replaced without being read.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe bbo* AssignBboGcHandleTarget(bbo* handle, bbo* source)
	{
		var sourcePtr = new System.IntPtr(*(long*)source);
		System.IntPtr newHandle;
		
		var sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
		newHandle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
		
		*(long*)handle = newHandle.ToInt64();
		return handle;
	}
	
	/// <summary>
	/// Follows the same bit-0 rule as DeleteStdBbeNode, with admc doing the cleanup before the
	/// optional release.
	/// </summary>
	internal static unsafe void* DeleteStdBbuNode(std.bbu._Node* node, uint flags)
	{
		admc(node);
		if ((flags & 1u) != 0u)
		{
			delete((void*)node);
		}
		return (void*)node;
	}
	
	internal static unsafe void InitNativeDefaultC()
	{
		jov = alna();
	}
	
	internal static unsafe void InitNativeDefaultD()
	{
		jrg = alna();
	}
	
	internal static unsafe void InitNativeAlternateB()
	{
		jpy = alnb();
	}
	
	/// <summary>
	/// headerHeight, rowHeight, deviceLabelWidth and k_labelInset are each set from one scaled
	/// value. ScaleY is used for the two heights and ScaleX for the width and the inset.
	/// </summary>
	internal static void InitHeaderHeightY20()
	{
		headerHeight = GuiClr.Layout.ScaleY(20);
	}
	
	internal static void InitRowHeightY32()
	{
		rowHeight = GuiClr.Layout.ScaleY(32);
	}
	
	internal static void InitDeviceLabelWidthX200()
	{
		deviceLabelWidth = GuiClr.Layout.ScaleX(200);
	}
	
	internal static void InitLabelInsetX4()
	{
		k_labelInset = GuiClr.Layout.ScaleX(4);
	}
	
	/// <summary>
	/// Frees the handle in a GcHandleRef slot: its first eight bytes are read as the handle value,
	/// the handle is freed, then those bytes are set to zero.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeBcqGcHandle(GcHandleRef* handle)
	{
		var handlePtr = new System.IntPtr(*(long*)handle);
		var gcHandle = (System.Runtime.InteropServices.GCHandle)handlePtr;
		gcHandle.Free();
		*(long*)handle = 0L;
	}
	
	/// <summary>
	/// Casts NativeRecord79 to NativeRecord37 and calls adnj. Like the other Owl helpers, this
	/// relies on the first type starting with the layout of the second.
	/// </summary>
	internal static unsafe void ReleaseOwlBcrAsBcs(NativeHandles.NativeRecord79* record)
	{
		adnj((NativeHandles.NativeRecord37*)record);
	}
	
	internal static unsafe void ReleaseOwlBctAsBcu(NativeHandles.SizedRecord17* record)
	{
		adnm((NativeHandles.NativeRecord38*)record);
	}
	
	internal static unsafe void ReleaseOwlBcvAsBcw(NativeHandles.NativeRecord80* record)
	{
		adno((NativeHandles.NativeRecord39*)record);
	}
	
	/// <summary>
	/// Every ReleaseBoost...Counted helper casts its argument to boost's sp_counted_base and passes
	/// it to akvo, so one routine serves all these types. The cast is meaningful only if the
	/// argument really derives from sp_counted_base.
	/// </summary>
	internal static unsafe void ReleaseBoostBcxCounted(boost.detail.bcx* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBcyCounted(boost.detail.bcy* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBczCounted(boost.detail.bcz* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void InitNativeDefaultE()
	{
		jvc = alna();
	}
	
	internal static unsafe void InitNativeDefaultF()
	{
		jwu = alna();
	}
	
	internal static unsafe void InitNativeAlternateC()
	{
		jvv = alnb();
	}
	
	/// <summary>
	/// jup holds the scaled 350 that InitFormWidthMinusBuffer subtracts from, so this helper must
	/// run before that one.
	/// </summary>
	internal static void InitScaleX350()
	{
		jup = GuiClr.Layout.ScaleX(350);
	}
	
	internal static void InitScaleX175()
	{
		jvq = GuiClr.Layout.ScaleX(175);
	}
	
	internal static void InitScaleY200()
	{
		jwb = GuiClr.Layout.ScaleY(200);
	}
	
	internal static void InitScaleY435()
	{
		jvo = GuiClr.Layout.ScaleY(435);
	}
	
	internal static void InitScaleX10()
	{
		jvf = GuiClr.Layout.ScaleX(10);
	}
	
	internal static void InitScaleX300()
	{
		jur = GuiClr.Layout.ScaleX(300);
	}
	
	/// <summary>
	/// jwe copies s_formBuffer as it is at the time of the call; later changes to s_formBuffer are
	/// not reflected.
	/// </summary>
	internal static void InitFormBufferSmall()
	{
		jwe = GuiClr.Layout.s_formBuffer;
	}
	
	/// <summary>
	/// Depends on jup from InitScaleX350. If this runs first, jup still reads zero and jwf comes
	/// out as minus s_formBuffer. With example values jup = 350 and s_formBuffer = 10, jwf = 340.
	/// </summary>
	internal static void InitFormWidthMinusBuffer()
	{
		jwf = jup - GuiClr.Layout.s_formBuffer;
	}
	
	/// <summary>
	/// Depends on jwe, so InitFormBufferSmall must run first. With s_formBuffer = 10 and
	/// s_formBufferLarge = 20, juo = 20 + 10 = 30.
	/// </summary>
	internal static void InitFormBufferLargeOffset()
	{
		juo = GuiClr.Layout.s_formBufferLarge + jwe;
	}
	
	/// <summary>
	/// Depends on jwf, so it must follow InitFormWidthMinusBuffer. With the same values, jvb = 340
	/// - 20 = 320.
	/// </summary>
	internal static void InitFormWidthMinusLarge()
	{
		jvb = jwf - GuiClr.Layout.s_formBufferLarge;
	}
	
	/// <summary>
	/// Sits one more large buffer past juo: with the same values, jvm = 20 * 2 + 10 = 50. Each
	/// offset on this side steps inward from jwe by s_formBufferLarge.
	/// </summary>
	internal static void InitFormBufferDoubleOffset()
	{
		jvm = GuiClr.Layout.s_formBufferLarge * 2 + jwe;
	}
	
	/// <summary>
	/// Mirrors jvm from the other edge: jvz = 340 - 40 = 300. The span from jvm to jvz (250) is 2 *
	/// s_formBufferLarge narrower than the span from juo to jvb (290).
	/// </summary>
	internal static void InitFormWidthMinusDouble()
	{
		jvz = jwf - GuiClr.Layout.s_formBufferLarge * 2;
	}
	
	internal static void InitScaleX45()
	{
		jwx = GuiClr.Layout.ScaleX(45);
	}
	
	/// <summary>
	/// Computed separately from jif even though both use ScaleX(50), so either field can be changed
	/// without touching the other.
	/// </summary>
	internal static void InitScaleX50B()
	{
		jwd = GuiClr.Layout.ScaleX(50);
	}
	
	internal static void InitScaleX200B()
	{
		jvx = GuiClr.Layout.ScaleX(200);
	}
	
	/// <summary>
	/// Forwards std.bdp as std.bds to antb.
	/// </summary>
	internal static unsafe void ReleaseStdBdpAsBds(std.bdp* record)
	{
		antb((std.bds*)record);
	}
	
	/// <summary>
	/// The bdx, bdz, beb and bed records are all passed as std.bef to anty, and bdy, bea, bec and
	/// bee as std.beg to antz. Each record must begin with the layout of the type it is cast to.
	/// </summary>
	internal static unsafe void ReleaseStdBdxAsBef(std.bdx* record)
	{
		anty((std.bef*)record);
	}
	
	internal static unsafe void ReleaseStdBdyAsBeg(std.bdy* record)
	{
		antz((std.beg*)record);
	}
	
	internal static unsafe void ReleaseStdBdzAsBef(std.bdz* record)
	{
		anty((std.bef*)record);
	}
	
	internal static unsafe void ReleaseStdBeaAsBeg(std.bea* record)
	{
		antz((std.beg*)record);
	}
	
	internal static unsafe void ReleaseStdBebAsBef(std.beb* record)
	{
		anty((std.bef*)record);
	}
	
	internal static unsafe void ReleaseStdBecAsBeg(std.bec* record)
	{
		antz((std.beg*)record);
	}
	
	internal static unsafe void ReleaseStdBedAsBef(std.bed* record)
	{
		anty((std.bef*)record);
	}
	
	internal static unsafe void ReleaseStdBeeAsBeg(std.bee* record)
	{
		antz((std.beg*)record);
	}
	
	/// <summary>
	/// bdr and bdt slots get the same allocate, free and copy helpers as bay and bbo, each keeping
	/// the handle in the first eight bytes of the slot.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe bdr* AllocBdrGcHandle(bdr* handle)
	{
		var handleValue = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(long*)handle = handleValue.ToInt64();
		return handle;
	}
	
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeBdrGcHandle(bdr* handle)
	{
		var handlePtr = new System.IntPtr(*(long*)handle);
		var gcHandle = (System.Runtime.InteropServices.GCHandle)handlePtr;
		gcHandle.Free();
		*(long*)handle = 0L;
	}
	
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe bdt* AllocBdtGcHandle(bdt* handle)
	{
		var handleValue = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(long*)handle = handleValue.ToInt64();
		return handle;
	}
	
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeBdtGcHandle(bdt* handle)
	{
		var handlePtr = new System.IntPtr(*(long*)handle);
		var gcHandle = (System.Runtime.InteropServices.GCHandle)handlePtr;
		gcHandle.Free();
		*(long*)handle = 0L;
	}
	
	/// <summary>
	/// Each call allocates a new handle to the source's target, so a bdr or bdt destination and its
	/// source never share one handle.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe bdr* AssignBdrGcHandleTarget(bdr* handle, bdr* source)
	{
		var sourcePtr = new System.IntPtr(*(long*)source);
		System.IntPtr newHandle;
		
		var sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
		newHandle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
		
		*(long*)handle = newHandle.ToInt64();
		return handle;
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe bdt* AssignBdtGcHandleTarget(bdt* handle, bdt* source)
	{
		var sourcePtr = new System.IntPtr(*(long*)source);
		System.IntPtr newHandle;
		
		var sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
		newHandle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
		
		*(long*)handle = newHandle.ToInt64();
		return handle;
	}
	
	/// <summary>
	/// Both deleters below run their own cleanup (adqt or adqu), release the memory only when bit 0
	/// of flags is set, and return the node pointer either way.
	/// </summary>
	internal static unsafe void* DeleteStdBebNode(std.beb._Node* node, uint flags)
	{
		adqt(node);
		if ((flags & 1u) != 0u)
		{
			delete((void*)node);
		}
		return (void*)node;
	}
	
	internal static unsafe void* DeleteStdBecNode(std.bec._Node* node, uint flags)
	{
		adqu(node);
		if ((flags & 1u) != 0u)
		{
			delete((void*)node);
		}
		return (void*)node;
	}
	
	internal static unsafe void InitNativeDefaultG()
	{
		kbl = alna();
	}
	
	internal static unsafe void InitNativeDefaultH()
	{
		kvh = alna();
	}
	
	internal static unsafe void InitNativeAlternateD()
	{
		kls = alnb();
	}
	
	/// <summary>
	/// kng and mcg both hold ScaleX(575) but are filled by separate helpers.
	/// </summary>
	internal static void InitScaleX575()
	{
		kng = GuiClr.Layout.ScaleX(575);
	}
	
	internal static void InitScaleX150()
	{
		kfm = GuiClr.Layout.ScaleX(150);
	}
	
	internal static void InitScaleX190()
	{
		lbx = GuiClr.Layout.ScaleX(190);
	}
	
	internal static void InitScaleX225()
	{
		kvu = GuiClr.Layout.ScaleX(225);
	}
	
	internal static void InitScaleX150B()
	{
		kvm = GuiClr.Layout.ScaleX(150);
	}
	
	internal static void InitScaleX320()
	{
		lbi = GuiClr.Layout.ScaleX(320);
	}
	
	internal static void InitScaleX35()
	{
		kid = GuiClr.Layout.ScaleX(35);
	}
	
	internal static void InitScaleY28()
	{
		kdn = GuiClr.Layout.ScaleY(28);
	}
	
	/// <summary>
	/// Four more cast-and-forward helpers follow; each bg/bh pair uses its own release routine,
	/// aoiy through aojc.
	/// </summary>
	internal static unsafe void ReleaseStdBgxAsBhd(std.bgx* record)
	{
		aoiy((std.bhd*)record);
	}
	
	internal static unsafe void ReleaseStdBgyAsBhe(std.bgy* record)
	{
		aoiz((std.bhe*)record);
	}
	
	internal static unsafe void ReleaseStdBgzAsBhf(std.bgz* record)
	{
		aoja((std.bhf*)record);
	}
	
	internal static unsafe void ReleaseStdBhbAsBhi(std.bhb* record)
	{
		aojc((std.bhi*)record);
	}
	
	/// <summary>
	/// This returns true exactly when aolj returns false.
	/// The result is marshalled as a one-byte bool.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsBoostBfiNull(boost.RuleRecord* pointee)
	{
		return !aolj(pointee);
	}
	
	/// <summary>
	/// Through ref, the caller's variable is examined in place; it is never assigned. The result is
	/// marshalled as a one-byte bool, as in IsBoostBfiNull.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsEmailRuleItemNull(ref GuiClr.Client.SetupWindows.EmailRuleListItem pointee)
	{
		// Uses EmailRuleListItem's == operator against null, so any overload of that operator
		// applies.
		return pointee == null;
	}
	
	/// <summary>
	/// Free-only helpers for bhm and bhn slots, each following the same read, free and zero order
	/// as FreeGcHandle.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeBhmGcHandle(bhm* handle)
	{
		var handlePtr = new System.IntPtr(*(long*)handle);
		var gcHandle = (System.Runtime.InteropServices.GCHandle)handlePtr;
		gcHandle.Free();
		*(long*)handle = 0L;
	}
	
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeBhnGcHandle(bhn* handle)
	{
		var handlePtr = new System.IntPtr(*(long*)handle);
		var gcHandle = (System.Runtime.InteropServices.GCHandle)handlePtr;
		gcHandle.Free();
		*(long*)handle = 0L;
	}
	
	/// <summary>
	/// Six Owl helpers follow, each pairing its record type with its own routine, adud through
	/// adup.
	/// </summary>
	internal static unsafe void ReleaseOwlBhoAsBhp(NativeHandles.NativeRecord77* record)
	{
		adud((NativeHandles.NativeRecord33*)record);
	}
	
	internal static unsafe void ReleaseOwlBhqAsBhr(NativeHandles.SizedRecord16* record)
	{
		adug((NativeHandles.NativeRecord34*)record);
	}
	
	internal static unsafe void ReleaseOwlBhsAsBht(NativeHandles.NativeRecord78* record)
	{
		adui((NativeHandles.NativeRecord35*)record);
	}
	
	internal static unsafe void ReleaseOwlBhuAsBhv(NativeHandles.NativeRecord75* record)
	{
		aduk((NativeHandles.NativeRecord29*)record);
	}
	
	internal static unsafe void ReleaseOwlBhwAsBhx(NativeHandles.SizedRecord15* record)
	{
		adun((NativeHandles.NativeRecord30*)record);
	}
	
	internal static unsafe void ReleaseOwlBhyAsBhz(NativeHandles.NativeRecord76* record)
	{
		adup((NativeHandles.NativeRecord31*)record);
	}
	
	/// <summary>
	/// The long run of ReleaseBoost helpers below differs only in argument type; every one forwards
	/// to akvo.
	/// </summary>
	internal static unsafe void ReleaseBoostBiaCounted(boost.detail.TimerSlot* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostAlsCounted(boost.detail.LogBuffer* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBibCounted(boost.detail.LogRecord* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBicCounted(boost.detail.TimerCell* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBidCounted(boost.detail.LogMarker* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBieCounted(boost.detail.QuotaToken* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBifCounted(boost.detail.QuotaNode* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBigCounted(boost.detail.QuotaCell* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBihCounted(boost.detail.WindowSlot* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBiiCounted(boost.detail.ThreadToken* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBijCounted(boost.detail.ThreadNode* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBikCounted(boost.detail.MailboxToken* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBilCounted(boost.detail.FrameSlot* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBimCounted(boost.detail.MailboxCell* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBinCounted(boost.detail.MailboxSlot* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBioCounted(boost.detail.SocketCursor* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBipCounted(boost.detail.WindowCell* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBiqCounted(boost.detail.MetricToken* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBirCounted(boost.detail.WindowNode* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBisCounted(boost.detail.GroupCell* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBitCounted(boost.detail.WindowToken* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBiuCounted(boost.detail.GroupSlot* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBivCounted(boost.detail.MetricSlot* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBiwCounted(boost.detail.GroupNode* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBixCounted(boost.detail.GroupToken* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBiyCounted(boost.detail.MetricCell* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBizCounted(boost.detail.MetricNode* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjaCounted(boost.detail.CacheStamp* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjbCounted(boost.detail.RouteCell* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjcCounted(boost.detail.CacheToken* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjdCounted(boost.detail.RouteSlot* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjeCounted(boost.detail.ParserToken* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjfCounted(boost.detail.ParserState* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjgCounted(boost.detail.ParserCursor* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjhCounted(boost.detail.SocketStamp* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjiCounted(boost.detail.SocketToken* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjjCounted(boost.detail.RouteNode* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjkCounted(boost.detail.RouteToken* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjlCounted(boost.detail.ThreadSlot* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjmCounted(boost.detail.ThreadCell* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjnCounted(boost.detail.ParserStamp* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjoCounted(boost.detail.CacheCursor* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjpCounted(boost.detail.FrameBuffer* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjqCounted(boost.detail.QuotaSlot* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjrCounted(boost.detail.StreamMarker* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	/// <summary>
	/// Deleter for a DigitalInputUid_t. aoen always runs first; the memory is released only when
	/// bit 0 of flags is set. The input pointer is returned whether or not it was freed.
	/// </summary>
	internal static unsafe void* DeleteDigitalInputUid(CmnSys.DigitalIo.DigitalInputUid_t* uid, uint flags)
	{
		aoen(uid);
		// With flags 0, only aoen runs and the storage stays allocated for whoever owns it.
		if ((flags & 1u) != 0u)
		{
			delete((void*)uid);
		}
		return (void*)uid;
	}
	
	internal static unsafe void ReleaseBoostBjtCounted(boost.detail.bjt* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjuCounted(boost.detail.bju* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjvCounted(boost.detail.bjv* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjwCounted(boost.detail.bjw* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjxCounted(boost.detail.bjx* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBjyCounted(boost.detail.bjy* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void InitNativeDefaultI()
	{
		lsb = alna();
	}
	
	internal static unsafe void InitNativeDefaultJ()
	{
		ltl = alna();
	}
	
	internal static unsafe void InitNativeAlternateE()
	{
		lsx = alnb();
	}
	
	internal static void InitScaleX200C()
	{
		lsz = GuiClr.Layout.ScaleX(200);
	}
	
	internal static unsafe void InitNativeDefaultK()
	{
		lui = alna();
	}
	
	internal static unsafe void InitNativeDefaultL()
	{
		lvl = alna();
	}
	
	internal static unsafe void InitNativeAlternateF()
	{
		lva = alnb();
	}
	
	internal static void InitScaleX350B()
	{
		lvm = GuiClr.Layout.ScaleX(350);
	}
	
	internal static unsafe void InitNativeDefaultM()
	{
		lwx = alna();
	}
	
	internal static unsafe void InitNativeDefaultN()
	{
		lyk = alna();
	}
	
	internal static unsafe void InitNativeAlternateG()
	{
		lxv = alnb();
	}
	
	internal static void InitScaleX300B()
	{
		lxn = GuiClr.Layout.ScaleX(300);
	}
	
	internal static unsafe void ReleaseStdBmaAsBmb(std.bma* record)
	{
		aphq((std.bmb*)record);
	}
	
	internal static unsafe void ReleaseBoostBmcCounted(boost.detail.bmc* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static void InitScaleX575B()
	{
		mcg = GuiClr.Layout.ScaleX(575);
	}
	
	internal static void InitScaleY450()
	{
		mdo = GuiClr.Layout.ScaleY(450);
	}
	
	internal static void InitScaleX250()
	{
		mcf = GuiClr.Layout.ScaleX(250);
	}
	
	internal static void InitScaleY300()
	{
		mds = GuiClr.Layout.ScaleY(300);
	}
	
	internal static void InitScaleX525()
	{
		mcb = GuiClr.Layout.ScaleX(525);
	}
	
	internal static void InitScaleY325()
	{
		mdf = GuiClr.Layout.ScaleY(325);
	}
	
	internal static unsafe void InitNativeDefaultO()
	{
		mha = alna();
	}
	
	internal static unsafe void InitNativeDefaultP()
	{
		miz = alna();
	}
	
	internal static unsafe void InitNativeAlternateH()
	{
		mib = alnb();
	}
	
	internal static void InitScaleX240B()
	{
		mhe = GuiClr.Layout.ScaleX(240);
	}
	
	internal static unsafe void InitNativeDefaultQ()
	{
		mlm = alna();
	}
	
	internal static unsafe void InitNativeDefaultR()
	{
		moa = alna();
	}
	
	internal static unsafe void InitNativeAlternateI()
	{
		mnd = alnb();
	}
	
	internal static void InitScaleY22B()
	{
		mnk = GuiClr.Layout.ScaleY(22);
	}
	
	internal static void InitScaleX600()
	{
		mlg = GuiClr.Layout.ScaleX(600);
	}
	
	internal static void InitScaleY450B()
	{
		mmq = GuiClr.Layout.ScaleY(450);
	}
	
	internal static void InitScaleX380()
	{
		mnf = GuiClr.Layout.ScaleX(380);
	}
	
	internal static void InitScaleY400()
	{
		moh = GuiClr.Layout.ScaleY(400);
	}
	
	internal static void InitScaleX400()
	{
		mlk = GuiClr.Layout.ScaleX(400);
	}
	
	internal static void InitScaleY400B()
	{
		mme = GuiClr.Layout.ScaleY(400);
	}
	
	internal static void InitScaleX270()
	{
		mmc = GuiClr.Layout.ScaleX(270);
	}
	
	internal static void InitScaleY100()
	{
		mpj = GuiClr.Layout.ScaleY(100);
	}
	
	internal static void InitScaleX10B()
	{
		mpa = GuiClr.Layout.ScaleX(10);
	}
	
	internal static void InitScaleX367()
	{
		mmf = GuiClr.Layout.ScaleX(367);
	}
	
	internal static void InitScaleX32()
	{
		mmd = GuiClr.Layout.ScaleX(32);
	}
	
	internal static void InitScaleY26()
	{
		mpo = GuiClr.Layout.ScaleY(26);
	}
	
	/// <summary>
	/// mlt and mon are two separate fields that both hold ScaleY(1000).
	/// </summary>
	internal static void InitScaleY1000()
	{
		mlt = GuiClr.Layout.ScaleY(1000);
	}
	
	internal static void InitScaleY1000B()
	{
		mon = GuiClr.Layout.ScaleY(1000);
	}
	
	internal static unsafe void ReleaseBoostBmmCounted(boost.detail.bmm* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBmnCounted(boost.detail.bmn* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBmoCounted(boost.detail.bmo* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void InitNativeDefaultS()
	{
		mqt = alna();
	}
	
	internal static unsafe void InitNativeDefaultT()
	{
		msb = alna();
	}
	
	internal static unsafe void InitNativeAlternateJ()
	{
		mrl = alnb();
	}
	
	internal static void InitScaleX533()
	{
		mrg = GuiClr.Layout.ScaleX(533);
	}
	
	internal static void InitScaleY400C()
	{
		msu = GuiClr.Layout.ScaleY(400);
	}
	
	internal static void InitScaleX400B()
	{
		mrn = GuiClr.Layout.ScaleX(400);
	}
	
	internal static void InitScaleY300B()
	{
		msd = GuiClr.Layout.ScaleY(300);
	}
	
	internal static void InitScaleY40()
	{
		mre = GuiClr.Layout.ScaleY(40);
	}
	
	internal static void InitScaleX330()
	{
		msc = GuiClr.Layout.ScaleX(330);
	}
	
	internal static void InitScaleY1000C()
	{
		mqx = GuiClr.Layout.ScaleY(1000);
	}
	
	internal static void InitScaleY1000D()
	{
		msm = GuiClr.Layout.ScaleY(1000);
	}
	
	internal static unsafe void InitNativeDefaultU()
	{
		mwt = alna();
	}
	
	internal static unsafe void InitNativeDefaultV()
	{
		myn = alna();
	}
	
	internal static unsafe void InitNativeAlternateK()
	{
		mxt = alnb();
	}
	
	internal static void InitScaleX200D()
	{
		mxx = GuiClr.Layout.ScaleX(200);
	}
	
	/// <summary>
	/// Reinterprets the filesystem path iterator as std.MovableBuffer and calls akug, the routine
	/// DeleteStdCd also uses, so the iterator must begin with that buffer layout.
	/// </summary>
	internal static unsafe void ReleaseBoostFsIteratorStd(boost.filesystem2.PathRecord.iterator* iterator)
	{
		akug((std.MovableBuffer*)iterator);
	}
	
	internal static unsafe void ReleaseStdBliAsBlj(std.bli* record)
	{
		aplw((std.blj*)record);
	}
	
	/// <summary>
	/// nae and ncm are set by separate helpers, each to ScaleY(30).
	/// </summary>
	internal static void InitScaleY30()
	{
		nae = GuiClr.Layout.ScaleY(30);
	}
	
	internal static void InitScaleX210()
	{
		nac = GuiClr.Layout.ScaleX(210);
	}
	
	internal static unsafe void InitNativeDefaultW()
	{
		nav = alna();
	}
	
	internal static unsafe void InitNativeDefaultX()
	{
		nbv = alna();
	}
	
	internal static unsafe void InitNativeAlternateL()
	{
		nbh = alnb();
	}
	
	internal static void InitScaleX500()
	{
		nbd = GuiClr.Layout.ScaleX(500);
	}
	
	internal static void InitScaleY75()
	{
		ncc = GuiClr.Layout.ScaleY(75);
	}
	
	internal static void InitScaleX170()
	{
		nat = GuiClr.Layout.ScaleX(170);
	}
	
	internal static void InitScaleY30B()
	{
		ncm = GuiClr.Layout.ScaleY(30);
	}
	
	internal static unsafe void InitNativeDefaultY()
	{
		nes = alna();
	}
	
	internal static unsafe void InitNativeDefaultZ()
	{
		nhn = alna();
	}
	
	internal static unsafe void InitNativeAlternateM()
	{
		ngf = alnb();
	}
	
	internal static void InitScaleX640()
	{
		njk = GuiClr.Layout.ScaleX(640);
	}
	
	internal static void InitScaleY560()
	{
		ngh = GuiClr.Layout.ScaleY(560);
	}
	
	internal static void InitScaleX360()
	{
		nfc = GuiClr.Layout.ScaleX(360);
	}
	
	internal static void InitScaleY300C()
	{
		nhy = GuiClr.Layout.ScaleY(300);
	}
	
	internal static void InitScaleX465()
	{
		neo = GuiClr.Layout.ScaleX(465);
	}
	
	internal static void InitScaleY350()
	{
		nfn = GuiClr.Layout.ScaleY(350);
	}
	
	internal static void InitScaleX125()
	{
		nfl = GuiClr.Layout.ScaleX(125);
	}
	
	internal static void InitScaleX45B()
	{
		nhs = GuiClr.Layout.ScaleX(45);
	}
	
	internal static void InitScaleY22C()
	{
		ngr = GuiClr.Layout.ScaleY(22);
	}
	
	internal static unsafe void ReleaseStdBohAsBoi(std.boh* record)
	{
		apom((std.boi*)record);
	}
	
	/// <summary>
	/// Forwards std.bha as std.aug to anfn, a different routine from the one used for the boh pair
	/// just above.
	/// </summary>
	internal static unsafe void ReleaseStdBhaAsAug(std.bha* record)
	{
		anfn((std.aug*)record);
	}
	
	/// <summary>
	/// Disposes the Channel held in the caller's variable, if there is one, then sets that variable
	/// to null.
	/// </summary>
	internal static void DisposeAndClearChannel(ref GuiClr.Client.SetupWindows.Channel pointee)
	{
		// The value is read once into a local, so the null check and Dispose act on the same
		// object.
		var channel = pointee;
		// A null variable skips Dispose but is still set to null, so calling this again on a
		// cleared variable does nothing further.
		if (channel is not null)
		{
			((System.IDisposable)channel).Dispose();
		}
		// This runs only after Dispose returns; if Dispose throws, the caller's variable keeps its
		// reference.
		pointee = null;
	}
	
	/// <summary>
	/// Frees a GcHandleWrapper slot in the same order as the other free helpers: read the 64-bit
	/// value from its first eight bytes, free the handle, then zero those bytes.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeBojGcHandle(GcHandleWrapper* handle)
	{
		var handlePtr = new System.IntPtr(*(long*)handle);
		var gcHandle = (System.Runtime.InteropServices.GCHandle)handlePtr;
		gcHandle.Free();
		*(long*)handle = 0L;
	}
	
	/// <summary>
	/// Owl helpers for NativeRecord67, SizedRecord13 and NativeRecord68, each forwarded to its own
	/// routine after a pointer cast.
	/// </summary>
	internal static unsafe void ReleaseOwlBokAsBol(NativeHandles.NativeRecord67* record)
	{
		aepp((NativeHandles.NativeRecord17*)record);
	}
	
	internal static unsafe void ReleaseOwlBomAsBon(NativeHandles.SizedRecord13* record)
	{
		aeps((NativeHandles.NativeRecord18*)record);
	}
	
	internal static unsafe void ReleaseOwlBooAsBop(NativeHandles.NativeRecord68* record)
	{
		aepu((NativeHandles.NativeRecord19*)record);
	}
	
	internal static unsafe void ReleaseBoostBoqCounted(boost.detail.QueueNode* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	/// <summary>
	/// Runs akug on the buffer, then frees its memory only when bit 0 of flags is set. The pointer
	/// is returned in both cases, so it is dangling after a call with flags 1.
	/// </summary>
	internal static unsafe void* DeleteStdCd(std.MovableBuffer* buffer, uint flags)
	{
		akug(buffer);
		if ((flags & 1u) != 0u)
		{
			delete((void*)buffer);
		}
		return (void*)buffer;
	}
	
	internal static unsafe void ReleaseBoostBorCounted(boost.detail.bor* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBosCounted(boost.detail.bos* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static unsafe void ReleaseBoostBotCounted(boost.detail.bot* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	internal static void InitScaleX900()
	{
		nlv = GuiClr.Layout.ScaleX(900);
	}
	
	internal static void InitScaleY550()
	{
		nkv = GuiClr.Layout.ScaleY(550);
	}
	
	internal static unsafe void InitNativeDefaultAA()
	{
		nnd = alna();
	}
	
	internal static unsafe void InitNativeDefaultAB()
	{
		noi = alna();
	}
	
	internal static unsafe void InitNativeAlternateN()
	{
		nnw = alnb();
	}
	
	internal static void InitScaleY50()
	{
		nnq = GuiClr.Layout.ScaleY(50);
	}
	
	internal static void InitScaleX250B()
	{
		noj = GuiClr.Layout.ScaleX(250);
	}
	
	internal static void InitScaleX50C()
	{
		nnh = GuiClr.Layout.ScaleX(50);
	}
	
	internal static void InitScaleY140()
	{
		nnf = GuiClr.Layout.ScaleY(140);
	}
	
	internal static unsafe void InitNativeDefaultAC()
	{
		nqc = alna();
	}
	
	internal static unsafe void InitNativeDefaultAD()
	{
		nrk = alna();
	}
	
	internal static unsafe void InitNativeAlternateO()
	{
		nqu = alnb();
	}
	
	internal static void InitScaleX3()
	{
		nqz = GuiClr.Layout.ScaleX(3);
	}
	
	internal static void InitScaleY2()
	{
		nrt = GuiClr.Layout.ScaleY(2);
	}
	
	internal static void InitScaleX55()
	{
		nrp = GuiClr.Layout.ScaleX(55);
	}
	
	internal static void InitScaleX227()
	{
		nrl = GuiClr.Layout.ScaleX(227);
	}
	
	internal static void InitScaleX85()
	{
		nrn = GuiClr.Layout.ScaleX(85);
	}
	
	internal static unsafe void InitNativeDefaultAE()
	{
		nsy = alna();
	}
	
	internal static unsafe void InitNativeDefaultAF()
	{
		nut = alna();
	}
	
	internal static unsafe void InitNativeAlternateP()
	{
		ntu = alnb();
	}
	
	internal static void InitScaleX465B()
	{
		nto = GuiClr.Layout.ScaleX(465);
	}
	
	internal static void InitScaleY350B()
	{
		nvg = GuiClr.Layout.ScaleY(350);
	}
	
	internal static void InitScaleX125B()
	{
		nty = GuiClr.Layout.ScaleX(125);
	}
	
	internal static void InitScaleX90()
	{
		nsw = GuiClr.Layout.ScaleX(90);
	}
	
	internal static void InitScaleY22D()
	{
		ntg = GuiClr.Layout.ScaleY(22);
	}
	
	internal static void InitScaleY15()
	{
		nuy = GuiClr.Layout.ScaleY(15);
	}
	
	/// <summary>
	/// Forwards std.bpy as std.bpz to apud.
	/// </summary>
	internal static unsafe void ReleaseStdBpyAsBpz(std.bpy* record)
	{
		apud((std.bpz*)record);
	}
	
	internal static unsafe void ReleaseBoostBqbCounted(boost.detail.bqb* counted)
	{
		akvo((boost.detail.sp_counted_base*)counted);
	}
	
	/// <summary>
	/// nwn and mrg both start from 533 through ScaleX, each stored in its own field.
	/// </summary>
	internal static void InitScaleX533B()
	{
		nwn = GuiClr.Layout.ScaleX(533);
	}
	
	internal static void InitScaleY400D()
	{
		nxf = GuiClr.Layout.ScaleY(400);
	}
	
	internal static void InitScaleX150C()
	{
		nwp = GuiClr.Layout.ScaleX(150);
	}
}
