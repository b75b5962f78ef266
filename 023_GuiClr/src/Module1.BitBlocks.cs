/// <summary>
/// Plumbing for the native bit sets of 24 bytes (three 64-bit blocks, one bit per offset): the
/// group privileges (Eagle.wl) that EagleClr.NativeBits owns, the server capabilities (Eagle.ash)
/// that EagleClr.BitSet owns, the motion states (Eagle.tn) and the package attributes (Eagle.ts).
/// Copies, assignments and teardown go through the common Eagle.Bits view.
/// </summary>
internal unsafe partial class Module1
{
    private const int k_blocks = 3;

    private static bool TestBit_(void* p, int n) => (((ulong*)p)[n / 64] & (1ul << (n % 64))) != 0;

    private static void SetBit_(void* p, int n, bool value)
    {
        if (value)
            ((ulong*)p)[n / 64] |= 1ul << (n % 64);
        else
            ((ulong*)p)[n / 64] &= ~(1ul << (n % 64));
    }

    private static void FlipBit_(void* p, int n) => ((ulong*)p)[n / 64] ^= 1ul << (n % 64);

    private static bool All_(void* p, void* other, System.Func<ulong, ulong, bool> test)
    {
        for (int i = 0; i < k_blocks; ++i)
            if (!test(((ulong*)p)[i], ((ulong*)other)[i]))
                return false;
        return true;
    }

    private static void Each_(void* p, void* other, System.Func<ulong, ulong, ulong> op)
    {
        for (int i = 0; i < k_blocks; ++i)
            ((ulong*)p)[i] = op(((ulong*)p)[i], other == null ? 0 : ((ulong*)other)[i]);
    }

    private static ulong CountBits_(void* p)
    {
        ulong count = 0;
        for (int i = 0; i < k_blocks; ++i)
            count += (ulong)Count_(((ulong*)p)[i]);
        return count;
    }

    private static bool Intersects_(void* p, void* other) => !All_(p, other, (a, b) => (a & b) == 0);
    private static bool IsSubset_(void* p, void* other) => All_(p, other, (a, b) => (a & ~b) == 0);
    private static bool Same_(void* p, void* other) => All_(p, other, (a, b) => a == b);

    // The common view.
    internal static void bkau(Eagle.Bits* target, Eagle.Bits* source) => Each_(target, source, (a, b) => b);
    internal static void cegb(Eagle.Bits* target, Eagle.Bits* source) => Each_(target, source, (a, b) => b);
    internal static void bkat(Eagle.Bits* p) => Each_(p, null, (a, b) => 0);

    // The group privileges.
    internal static Eagle.wl* artv(Eagle.wl* p) { Each_(p, null, (a, b) => 0); return p; }
    internal static void bkkn(Eagle.wl* p) => Each_(p, null, (a, b) => 0);
    internal static Eagle.Bits* bkon(Eagle.wl* p) => (Eagle.Bits*)p;
    internal static bool bkou(Eagle.wl* p, CmnSys.Users.VmsPrivilegesOffsets_t n) => TestBit_(p, (int)n);
    internal static bool bkou(Eagle.wl* p, Eagle.wl* other) => Intersects_(p, other);
    internal static void bkov(Eagle.wl* p, CmnSys.Users.VmsPrivilegesOffsets_t n, bool value) => SetBit_(p, (int)n, value);
    internal static void bkpo(Eagle.wl* p, CmnSys.Users.VmsPrivilegesOffsets_t n) => FlipBit_(p, (int)n);
    internal static void bkpo(Eagle.wl* p, Eagle.wl* other) => Each_(p, other, (a, b) => a ^ b);
    internal static void bkow(Eagle.wl* p) => Each_(p, null, (a, b) => 0);
    internal static void bkow(Eagle.wl* p, Eagle.wl* other) => Each_(p, other, (a, b) => a & ~b);
    internal static bool bkpn(Eagle.wl* p, Eagle.wl* other) => IsSubset_(p, other);
    internal static bool bkpm(Eagle.wl* p, Eagle.wl* other) => IsSubset_(p, other) && !Same_(p, other);
    internal static bool bkpl(Eagle.wl* p, Eagle.wl* other) => IsSubset_(other, p);
    internal static bool bkpk(Eagle.wl* p, Eagle.wl* other) => IsSubset_(other, p) && !Same_(p, other);
    internal static ulong bkot(Eagle.wl* p) => 64 * k_blocks;
    internal static ulong bkos(Eagle.wl* p) => k_blocks;
    internal static ulong bkor(Eagle.wl* p) => CountBits_(p);
    internal static bool bkoq(Eagle.wl* p) => CountBits_(p) != 0;
    internal static bool bkop(Eagle.wl* p) => CountBits_(p) == 0;
    internal static bool bkoo(Eagle.wl* p, Eagle.wl* other) => Same_(p, other);
    internal static void bkpj(Eagle.wl* p, Eagle.wl* other) => Each_(p, other, (a, b) => a & b);
    internal static void bkpi(Eagle.wl* p, Eagle.wl* other) => Each_(p, other, (a, b) => a | b);
    internal static void bkph(Eagle.wl* p, Eagle.wl* other) => Each_(p, other, (a, b) => a ^ b);
    internal static void bkpg(Eagle.wl* p, Eagle.wl* other) => Each_(p, other, (a, b) => a & ~b);

    // The server capabilities.
    internal static Eagle.ash* arts(Eagle.ash* p) { Each_(p, null, (a, b) => 0); return p; }
    internal static Eagle.Bits* bkoa(Eagle.ash* p) => (Eagle.Bits*)p;
    internal static bool bkoh(Eagle.ash* p, CmnSys.SystemInfos.VmsServerCapsOffsets_t n) => TestBit_(p, (int)n);
    internal static bool bkoh(Eagle.ash* p, Eagle.ash* other) => Intersects_(p, other);
    internal static void bkoi(Eagle.ash* p, CmnSys.SystemInfos.VmsServerCapsOffsets_t n, bool value) => SetBit_(p, (int)n, value);
    internal static void bkpf(Eagle.ash* p, CmnSys.SystemInfos.VmsServerCapsOffsets_t n) => FlipBit_(p, (int)n);
    internal static void bkpf(Eagle.ash* p, Eagle.ash* other) => Each_(p, other, (a, b) => a ^ b);
    internal static void bkoj(Eagle.ash* p) => Each_(p, null, (a, b) => 0);
    internal static void bkoj(Eagle.ash* p, Eagle.ash* other) => Each_(p, other, (a, b) => a & ~b);
    internal static bool bkpe(Eagle.ash* p, Eagle.ash* other) => IsSubset_(p, other);
    internal static bool bkpd(Eagle.ash* p, Eagle.ash* other) => IsSubset_(p, other) && !Same_(p, other);
    internal static bool bkpc(Eagle.ash* p, Eagle.ash* other) => IsSubset_(other, p);
    internal static bool bkpb(Eagle.ash* p, Eagle.ash* other) => IsSubset_(other, p) && !Same_(p, other);
    internal static ulong bkog(Eagle.ash* p) => 64 * k_blocks;
    internal static ulong bkof(Eagle.ash* p) => k_blocks;
    internal static ulong bkoe(Eagle.ash* p) => CountBits_(p);
    internal static bool bkod(Eagle.ash* p) => CountBits_(p) != 0;
    internal static bool bkoc(Eagle.ash* p) => CountBits_(p) == 0;
    internal static bool bkob(Eagle.ash* p, Eagle.ash* other) => Same_(p, other);
    internal static void bkpa(Eagle.ash* p, Eagle.ash* other) => Each_(p, other, (a, b) => a & b);
    internal static void bkoz(Eagle.ash* p, Eagle.ash* other) => Each_(p, other, (a, b) => a | b);
    internal static void bkoy(Eagle.ash* p, Eagle.ash* other) => Each_(p, other, (a, b) => a ^ b);
    internal static void bkox(Eagle.ash* p, Eagle.ash* other) => Each_(p, other, (a, b) => a & ~b);

    // The motion states.
    internal static Eagle.tn* argh(Eagle.tn* p) { Each_(p, null, (a, b) => 0); return p; }
    internal static Eagle.Bits* bkcw(Eagle.tn* p) => (Eagle.Bits*)p;
    internal static bool bkdd(Eagle.tn* p, Media.MotionState_t n) => TestBit_(p, (int)n);
    internal static bool bkdd(Eagle.tn* p, Eagle.tn* other) => Intersects_(p, other);
    internal static void bkde(Eagle.tn* p, Media.MotionState_t n, bool value) => SetBit_(p, (int)n, value);
    internal static void bkhd(Eagle.tn* p, Media.MotionState_t n) => FlipBit_(p, (int)n);
    internal static void bkhd(Eagle.tn* p, Eagle.tn* other) => Each_(p, other, (a, b) => a ^ b);
    internal static void bkdf(Eagle.tn* p) => Each_(p, null, (a, b) => 0);
    internal static void bkdf(Eagle.tn* p, Eagle.tn* other) => Each_(p, other, (a, b) => a & ~b);
    internal static bool bkhc(Eagle.tn* p, Eagle.tn* other) => IsSubset_(p, other);
    internal static bool bkhb(Eagle.tn* p, Eagle.tn* other) => IsSubset_(p, other) && !Same_(p, other);
    internal static bool bkha(Eagle.tn* p, Eagle.tn* other) => IsSubset_(other, p);
    internal static bool bkgz(Eagle.tn* p, Eagle.tn* other) => IsSubset_(other, p) && !Same_(p, other);
    internal static ulong bkdc(Eagle.tn* p) => 64 * k_blocks;
    internal static ulong bkdb(Eagle.tn* p) => k_blocks;
    internal static ulong bkda(Eagle.tn* p) => CountBits_(p);
    internal static bool bkcz(Eagle.tn* p) => CountBits_(p) != 0;
    internal static bool bkcy(Eagle.tn* p) => CountBits_(p) == 0;
    internal static bool bkcx(Eagle.tn* p, Eagle.tn* other) => Same_(p, other);
    internal static void bkgy(Eagle.tn* p, Eagle.tn* other) => Each_(p, other, (a, b) => a & b);
    internal static void bkgx(Eagle.tn* p, Eagle.tn* other) => Each_(p, other, (a, b) => a | b);
    internal static void bkgw(Eagle.tn* p, Eagle.tn* other) => Each_(p, other, (a, b) => a ^ b);
    internal static void bkgv(Eagle.tn* p, Eagle.tn* other) => Each_(p, other, (a, b) => a & ~b);

    // The package attributes.
    internal static Eagle.ts* cebe(Eagle.ts* p, Eagle.ts* source) { Each_(p, source, (a, b) => b); return p; }
    internal static Eagle.ts* argf(Eagle.ts* p) { Each_(p, null, (a, b) => 0); return p; }
    internal static void bkav(Eagle.ts* p) => Each_(p, null, (a, b) => 0);
    internal static Eagle.Bits* bkcm(Eagle.ts* p) => (Eagle.Bits*)p;
    internal static bool bkcs(Eagle.ts* p, CmnSys.Packages.VmsPackageAttributesOffsets_t n) => TestBit_(p, (int)n);
    internal static bool bkcs(Eagle.ts* p, Eagle.ts* other) => Intersects_(p, other);
    internal static void bkct(Eagle.ts* p, CmnSys.Packages.VmsPackageAttributesOffsets_t n, bool value) => SetBit_(p, (int)n, value);
    internal static void bkgu(Eagle.ts* p, CmnSys.Packages.VmsPackageAttributesOffsets_t n) => FlipBit_(p, (int)n);
    internal static void bkgu(Eagle.ts* p, Eagle.ts* other) => Each_(p, other, (a, b) => a ^ b);
    internal static void bkcu(Eagle.ts* p) => Each_(p, null, (a, b) => 0);
    internal static void bkcu(Eagle.ts* p, Eagle.ts* other) => Each_(p, other, (a, b) => a & ~b);
    internal static bool bkgt(Eagle.ts* p, Eagle.ts* other) => IsSubset_(p, other);
    internal static bool bkgs(Eagle.ts* p, Eagle.ts* other) => IsSubset_(p, other) && !Same_(p, other);
    internal static bool bkgr(Eagle.ts* p, Eagle.ts* other) => IsSubset_(other, p);
    internal static bool bkgq(Eagle.ts* p, Eagle.ts* other) => IsSubset_(other, p) && !Same_(p, other);
    internal static ulong bkcr(Eagle.ts* p) => 64 * k_blocks;
    internal static ulong bkcq(Eagle.ts* p) => k_blocks;
    internal static ulong bkcp(Eagle.ts* p) => CountBits_(p);
    internal static bool bkco(Eagle.ts* p) => CountBits_(p) != 0;
    internal static bool bkcn(Eagle.ts* p) => CountBits_(p) == 0;
    internal static bool bkbf(Eagle.ts* p, Eagle.ts* other) => Same_(p, other);
    internal static void bkgp(Eagle.ts* p, Eagle.ts* other) => Each_(p, other, (a, b) => a & b);
    internal static void bkgo(Eagle.ts* p, Eagle.ts* other) => Each_(p, other, (a, b) => a | b);
    internal static void bkgn(Eagle.ts* p, Eagle.ts* other) => Each_(p, other, (a, b) => a ^ b);
    internal static void bkgm(Eagle.ts* p, Eagle.ts* other) => Each_(p, other, (a, b) => a & ~b);
}
