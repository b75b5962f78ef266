using System;
using System.Runtime.InteropServices;
using Interop.Layouts;

/// <summary>
/// Plumbing behind 002's Module1 (the search engine glue) and the search view control's managed
/// half: the contents of a native block are torn down by clearing them (the blocks the engine
/// stand-in hands out own nothing else), an assignment copies the bytes, a shared object's release
/// drops one strong reference, and the managed-reference and GC handle slot helpers do what their
/// named twins in Module1.cs do.
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// The start values of these native globals (see kna and knb).
    /// </summary>
    internal static int csk, cjx, cni, edl, dlz, dst, ggk, gfc, gfu, gol, gjq, glm;

    internal static void ikw(boost.AmeBlock* p) => Clear_(p);
    internal static void iof(Owl.OwlBdbBlock* p) => Clear_(p);
    internal static void ioj(Owl.OwlBddBlock* p) => Clear_(p);
    internal static void iop(Owl.OwlBdfBlock* p) => Clear_(p);
    internal static void kdx(runtime_error* p) => Clear_(p);
    internal static void kem(NativeBvBlock* p) => Clear_(p);
    internal static void kex(NativeBuBase* p) => Clear_(p);
    internal static void kfa(NativeKtBase._Bxty* p) => Clear_(p);
    internal static void kfe(NativeKuBase._Bxty* p) => Clear_(p);
    internal static void kks(logic_error* p) => Clear_(p);
    internal static void kln(CmnSys.DeviceGidNative* p) => Clear_(p);
    internal static void klq(NativeCpBlock* p) => Clear_(p);
    internal static void kls(RoiGeometryNative* p) => Clear_(p);
    internal static void kmw(NativeNgBlock* p) => Clear_(p);
    internal static void kmx(NativeNkBlock* p) => Clear_(p);
    internal static void kmy(NativeNoBlock* p) => Clear_(p);
    internal static void knw(boost.detail.sp_counted_base* p) => Clear_(p);
    internal static void koi(Eagle.Bits* p) => Clear_(p);
    internal static void kok(boost.filesystem.path* p) => Clear_(p);
    internal static void kon(Media.FacetTag_t* p) => Clear_(p);
    internal static void kpp(Block24AC* p) => Clear_(p);
    internal static void kqi(Block24P* p) => Clear_(p);
    internal static void kqo(NativeAduBlock* p) => Clear_(p);
    internal static void kqv(NativeAebBlock* p) => Clear_(p);
    internal static void kra(NativeAqxBlock* p) => Clear_(p);
    internal static void krb(NativeArbBlock* p) => Clear_(p);
    internal static void krc(NativeAreBlock* p) => Clear_(p);
    internal static void krd(NativeArhBlock* p) => Clear_(p);
    internal static void krh(NativeAtiBlock* p) => Clear_(p);
    internal static void kri(boost.optional_detail.OptionalAwvBlock* p) => Clear_(p);
    internal static void kss(NativeBefBlock* p) => Clear_(p);
    internal static void kst(NativeBegBlock* p) => Clear_(p);
    internal static void ksu(NativeBehBlock* p) => Clear_(p);
    internal static void ksw(NativeAdyBlock* p) => Clear_(p);
    internal static void ksx(NativeBbyBlock* p) => Clear_(p);
    internal static void kuj(NativeAqrBlock* p) => Clear_(p);
    internal static void kum(NativeAdtBlock* p) => Clear_(p);
    internal static void kvh(CmnSys.GidNative* p) => Clear_(p);
    internal static void kvk(NativeAlqBlock* p) => Clear_(p);
    internal static void kvl(NativeAlqBlock* p) => Clear_(p);
    internal static void kvo(NativeBrfBlock* p) => Clear_(p);
    internal static void kvp(NativeBrfBlock* p) => Clear_(p);
    internal static void kvu(CmnSys.FaceGidNative* p) => Clear_(p);
    internal static void kwe(NativeBrpBlock* p) => Clear_(p);
    internal static void kwf(NativeBrpBlock* p) => Clear_(p);
    internal static void kwx(CmnSys.ServerGidNative* p) => Clear_(p);
    internal static void kxf(CmnSys.TextSourceGidNative* p) => Clear_(p);
    internal static void kxi(CmnSys.AlarmGidNative* p) => Clear_(p);
    internal static void kxk(CmnSys.LprWatchListGidNative* p) => Clear_(p);
    internal static void kxq(boost.optional_detail.OptionalBteBlock* p) => Clear_(p);
    internal static void kxr(boost.optional_detail.OptionalBtfBlock* p) => Clear_(p);
    internal static void kxx(NativeBtjBlock* p) => Clear_(p);
    internal static void kzo(Block24I* p) => Clear_(p);
    internal static void kzp(Block24I* p) => Clear_(p);
    internal static void kzr(NativeBsqBlock* p) => Clear_(p);
    internal static void lbw(NativeYaBlock* p) => Clear_(p);
    internal static void lbx(NativeYbBlock* p) => Clear_(p);
    internal static void lby(NativeYdBlock* p) => Clear_(p);
    internal static void lbz(NativeXzBlock* p) => Clear_(p);
    internal static void lcz(Eagle.Uuid* p) => Clear_(p);

    internal static void ilg(boost.AmeBlock* target, boost.AmeBlock* source) => *target = *source;
    internal static void kol(Eagle.Bits* target, Eagle.Bits* source) => *target = *source;
    internal static void kph(AmiBlock* target, AmiBlock* source) => *target = *source;
    internal static void kpi(boost.ExceptionImpl* target, boost.ExceptionImpl* source) => *target = *source;
    internal static void kzp(Block24I* target, Block24I* source) => *target = *source;
    internal static void onx(Eagle.Bits* target, Eagle.Bits* source) => *target = *source;
    internal static void ony(boost.ExceptionImpl* target, boost.ExceptionImpl* source) => *target = *source;
    internal static void ooc(Block24I* target, Block24I* source) => *target = *source;
    internal static void klt(RoiGeometryNative* target, RoiGeometryNative* source) => *target = *source;

    internal static void kku(NativeLayouts._Ref_count_base* p) => bjxg(p);

    /// <summary>
    /// A shared pointer compared with a raw value: lcm is its ==, lcn its !=.
    /// </summary>
    internal static bool lcm(NativeBsqBlock* p, long value) => *(long*)p == value;

    internal static bool lcn(NativeAebBlock* p, long value) => *(long*)p != value;

    /// <summary>
    /// Frees the callback list of a search view control's model and clears the slot.
    /// </summary>
    internal static void ilq(ref NativeAdyBlock* p)
    {
        if (p != null)
            DeleteAdyBlock(p, 1u);
        p = null;
    }

    internal static bool jwy(ref Owl.RefCountedModel pointee) => IsOwlHandlerNull(ref pointee);

    internal static bool jxf(ref Owl.RefCountedModel pointee) => HasOwlHandler(ref pointee);

    internal static void jxg(ref Owl.RefCountedModel pointee) => ClearOwlHandler(ref pointee);

    internal static void jwz(ref GuiClr.VoidHandler pointee) => pointee = null;

    internal static void jum(GcHandleBwp* target, GcHandleBwp* source) => CopyGcHandle_((long*)target, (long*)source);

    internal static void jul(GcHandleBwp* handle) => FreeGcHandle_((long*)handle);

    internal static void juk(GcHandleBwq* target, GcHandleBwq* source) => CopyGcHandle_((long*)target, (long*)source);

    internal static void juj(GcHandleBwq* handle) => FreeGcHandle_((long*)handle);

    /// <summary>
    /// A new handle on the same target, so each slot frees its own.
    /// </summary>
    private static void CopyGcHandle_(long* target, long* source)
    {
        GCHandle handle = (GCHandle)new IntPtr(*source);
        *target = ((IntPtr)GCHandle.Alloc(handle.Target)).ToInt64();
    }

    private static void FreeGcHandle_(long* slot)
    {
        ((GCHandle)new IntPtr(*slot)).Free();
        *slot = 0L;
    }
}
