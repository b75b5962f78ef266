using System.Threading;
using NativeLayouts;

/// <summary>
/// Plumbing behind Module1.ClusterCallbacks.cs's destroy, assign and release helpers: the contents of a native
/// block are torn down by clearing them (the blocks the engine stand-in hands out own nothing
/// else), an assignment copies the bytes, and a shared object's release drops one strong
/// reference.
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// The start values of these native globals (see bjxa and bjxb).
    /// </summary>
    internal static int wvr, wux, wve, wzj, wxz, wyr, xmj, xfo, xiy;

    private static void Clear_<T>(T* p) where T : unmanaged
    {
        if (p != null)
            *p = default(T);
    }

    internal static void bmft(fwx* p) => Clear_(p);
    internal static void bmfu(fwy* p) => Clear_(p);
    internal static void bmfv(fxy* p) => Clear_(p);
    internal static void bmfw(fxz* p) => Clear_(p);
    internal static void bmfx(fya* p) => Clear_(p);
    internal static void bmfy(fyb* p) => Clear_(p);
    internal static void bmfz(fyc* p) => Clear_(p);
    internal static void bmga(fyd* p) => Clear_(p);
    internal static void bmgb(fye* p) => Clear_(p);
    internal static void bmgc(fyf* p) => Clear_(p);
    internal static void bmlf(gcp* p) => Clear_(p);
    internal static void bmls(Layout16Bytes19* p) => Clear_(p);
    internal static void bmlr(Layout16Bytes19* p) => Clear_(p);
    internal static void bmak(Net.AppEndpoint* p) => Clear_(p);
    internal static void bmdd(OpaqueBlock16_100* p) => Clear_(p);
    internal static void bmdy(OpaqueBlock24_10* p) => Clear_(p);
    internal static void bmgo(CmnSys.Nodes.AddServerNodeResult_t* p) => Clear_(p);
    internal static void awxv(CmnSys.Rpc.InstallerRemoval* p) => Clear_(p);
    internal static void awxw(CmnSys.Rpc.fpw* p) => Clear_(p);
    internal static void awxx(CmnSys.Rpc.fpy* p) => Clear_(p);
    internal static void awxy(CmnSys.Rpc.AddSiteViewItemResultData* p) => Clear_(p);
    internal static void awxz(CmnSys.Rpc.SiteViewItemRemoval* p) => Clear_(p);

    internal static void cecz(Wide80Block03* target, Wide80Block03* source) => *target = *source;
    internal static void cect(Wide88Block10* target, Wide88Block10* source) => *target = *source;
    internal static void cecn(Wide88Block09* target, Wide88Block09* source) => *target = *source;
    internal static void axia(Wide80Block02* target, Wide80Block02* source) => *target = *source;

    /// <summary>
    /// An empty base has nothing to copy.
    /// </summary>
    internal static void bkkh(BaseValue* target, BaseValue* source)
    {
    }

    internal static void bjxg(_Ref_count_base* p)
    {
        if (p != null)
            Interlocked.Decrement(ref p->Uses);
    }

    internal static void CopyNativeValue(NativeValue* target, NativeValue* source) => *target = *source;
    internal static void DestroyNativeValue(NativeValue* p) => Clear_(p);
    internal static void CopyNativeRecord(NativeRecord* target, NativeRecord* source) => *target = *source;
    internal static void DestroyNativeRecord(NativeRecord* p) => Clear_(p);
}
