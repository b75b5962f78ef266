/// <summary>
/// Plumbing for the native bit sets of 24 bytes (three 64-bit blocks, one bit per offset): the
/// group privileges (Eagle.wl) that EagleClr.NativeBits owns and the server capabilities
/// (Eagle.ash) that EagleClr.BitSet owns. Copies, assignments and teardown go through the common
/// Eagle.Bits view.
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
}
