/// <summary>
/// Plumbing for the native ids that the Gid wrappers (Gid.Cores.cs and the *Gid.cs files) hold: every
/// id is a plain 16-byte value (see NativeMethods), so the typed views of one id are the same
/// block, a sub-id of a device id is that block too, and releasing an id clears it.
/// </summary>
internal unsafe partial class Module1
{
    internal static void delete(void* p, ulong size) => NativeMethods.delete(p, size);

    internal static void bjxx(void* id) => NativeMethods.CmnSys_Gid_Destroy((CmnSys.Gid*)id);
    internal static void bjxz(void* id) => NativeMethods.CmnSys_Gid_Destroy((CmnSys.Gid*)id);
    internal static void bjyb(void* id) => NativeMethods.CmnSys_Gid_Destroy((CmnSys.Gid*)id);
    internal static void bjyd(void* id) => NativeMethods.CmnSys_Gid_Destroy((CmnSys.Gid*)id);
    internal static void bjyf(void* id) => NativeMethods.CmnSys_Gid_Destroy((CmnSys.Gid*)id);
    internal static void bjyh(void* id) => NativeMethods.CmnSys_Gid_Destroy((CmnSys.Gid*)id);
    internal static void bjyj(void* id) => NativeMethods.CmnSys_Gid_Destroy((CmnSys.Gid*)id);
    internal static void bjyl(void* id) => NativeMethods.CmnSys_Gid_Destroy((CmnSys.Gid*)id);
    internal static void bjyn(void* id) => NativeMethods.CmnSys_Gid_Destroy((CmnSys.Gid*)id);
    internal static void bjyp(void* id) => NativeMethods.CmnSys_Gid_Destroy((CmnSys.Gid*)id);
    internal static void bjyr(void* id) => NativeMethods.CmnSys_Gid_Destroy((CmnSys.Gid*)id);
    internal static void bjyt(void* id) => NativeMethods.CmnSys_Gid_Destroy((CmnSys.Gid*)id);
    internal static void bjyv(void* id) => NativeMethods.CmnSys_Gid_Destroy((CmnSys.Gid*)id);
    internal static void bjyx(void* id) => NativeMethods.CmnSys_Gid_Destroy((CmnSys.Gid*)id);
    internal static void bjyz(void* id) => NativeMethods.CmnSys_Gid_Destroy((CmnSys.Gid*)id);
    internal static void bjzb(void* id) => NativeMethods.CmnSys_Gid_Destroy((CmnSys.Gid*)id);
    internal static void bjzd(void* id) => NativeMethods.CmnSys_Gid_Destroy((CmnSys.Gid*)id);
    internal static void bjzf(void* id) => NativeMethods.CmnSys_Gid_Destroy((CmnSys.Gid*)id);
    internal static void bjzw(void* id) => NativeMethods.CmnSys_Gid_Destroy((CmnSys.Gid*)id);
    internal static void bjzy(void* id) => NativeMethods.CmnSys_Gid_Destroy((CmnSys.Gid*)id);
    internal static void bkaa(void* id) => NativeMethods.CmnSys_Gid_Destroy((CmnSys.Gid*)id);
    internal static void* bjxw(void* id) => id;
    internal static void* bjxy(void* id) => id;
    internal static void* bjya(void* id) => id;
    internal static void* bjyc(void* id) => id;
    internal static void* bjye(void* id) => id;
    internal static void* bjyg(void* id) => id;
    internal static void* bjyi(void* id) => id;
    internal static void* bjyk(void* id) => id;
    internal static void* bjym(void* id) => id;
    internal static void* bjyo(void* id) => id;
    internal static void* bjyq(void* id) => id;
    internal static void* bjys(void* id) => id;
    internal static void* bjyu(void* id) => id;
    internal static void* bjyw(void* id) => id;
    internal static void* bjyy(void* id) => id;
    internal static void* bjza(void* id) => id;
    internal static void* bjzc(void* id) => id;
    internal static void* bjze(void* id) => id;
    internal static void* bjzv(void* id) => id;
    internal static void* bjzx(void* id) => id;
    internal static void* bjzz(void* id) => id;
    internal static CmnSys.Gid* bkfe(void* id) => (CmnSys.Gid*)id;
    internal static CmnSys.Gid* bkff(void* id) => (CmnSys.Gid*)id;
    internal static CmnSys.Gid* bkfg(void* id) => (CmnSys.Gid*)id;
    internal static CmnSys.Gid* bkfo(void* id) => (CmnSys.Gid*)id;
    internal static CmnSys.Gid* bkfp(void* id) => (CmnSys.Gid*)id;
    internal static CmnSys.Gid* bkfq(void* id) => (CmnSys.Gid*)id;
    internal static CmnSys.Gid* bkfr(void* id) => (CmnSys.Gid*)id;
    internal static CmnSys.Gid* bkfs(void* id) => (CmnSys.Gid*)id;
    internal static CmnSys.Gid* bkft(void* id) => (CmnSys.Gid*)id;
    internal static CmnSys.Gid* bkfu(void* id) => (CmnSys.Gid*)id;
    internal static CmnSys.Gid* bkfv(void* id) => (CmnSys.Gid*)id;
    internal static CmnSys.Gid* bkfw(void* id) => (CmnSys.Gid*)id;
    internal static CmnSys.Gid* bkfx(void* id) => (CmnSys.Gid*)id;
    internal static CmnSys.Gid* bkfy(void* id) => (CmnSys.Gid*)id;
    internal static CmnSys.Gid* bkfz(void* id) => (CmnSys.Gid*)id;
    internal static CmnSys.Gid* bkga(void* id) => (CmnSys.Gid*)id;
    internal static CmnSys.Gid* bkgb(void* id) => (CmnSys.Gid*)id;
    internal static CmnSys.Gid* bkgc(void* id) => (CmnSys.Gid*)id;
    internal static CmnSys.Gid* bkgd(void* id) => (CmnSys.Gid*)id;
    internal static CmnSys.Gid* bkge(void* id) => (CmnSys.Gid*)id;
    internal static CmnSys.Gid* bkgf(void* id) => (CmnSys.Gid*)id;
    internal static void* bmyf(void* id) => id;

    internal static void* bmyg(void* id) => id;

    internal static void* bmyh(void* id) => id;

    internal static void* bnce(void* id) => id;

    internal static void* bncf(void* id) => id;

    internal static void* bnct(void* id) => id;

    /// <summary>
    /// Whether an id (or a part of one) is empty: all its bytes are zero.
    /// </summary>
    internal static bool bneq(void* id) => NativeMethods.CmnSys_Id_IsEmpty(id);

    internal static bool bnbh(void* id) => NativeMethods.CmnSys_Id_IsEmpty(id);

    /// <summary>
    /// Whether a device id names a root device (the camera or encoder itself): a root's id has no
    /// entity part, its low half is empty, as an access-control root's is (AccessControlGid.IsRoot);
    /// a part of a device (its camera, PTZ, microphone...) has one.
    /// </summary>
    internal static bool bnem(void* id) => ((CmnSys.GidHalf*)id)[1].IsEmpty();

    /// <summary>
    /// The device id in its text form, as a native string (the caller converts and frees it).
    /// </summary>
    internal static std.o* bnbg(void* id) => Owl.Native.NewString(NativeMethods.CmnSys_Gid_ToString((CmnSys.Gid*)id));
}
