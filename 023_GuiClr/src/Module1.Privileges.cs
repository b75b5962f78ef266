/// <summary>
/// Plumbing for the native group privilege bit set (Eagle.wl) that EagleClr.NativeBits owns: two
/// 64-bit blocks, one bit per privilege offset.
/// </summary>
internal unsafe partial class Module1
{
    private const int k_privilegeBlocks = 2;

    private static ulong* Block_(Eagle.wl* p, int n) => (ulong*)p + n / 64;

    private static ulong Bit_(int n) => 1ul << (n % 64);

    private static bool All_(Eagle.wl* p, Eagle.wl* other, System.Func<ulong, ulong, bool> test)
    {
        for (int i = 0; i < k_privilegeBlocks; ++i)
            if (!test(((ulong*)p)[i], ((ulong*)other)[i]))
                return false;
        return true;
    }

    private static void Each_(Eagle.wl* p, Eagle.wl* other, System.Func<ulong, ulong, ulong> op)
    {
        for (int i = 0; i < k_privilegeBlocks; ++i)
            ((ulong*)p)[i] = op(((ulong*)p)[i], other == null ? 0 : ((ulong*)other)[i]);
    }

    internal static void bkau(Eagle.Bits* target, Eagle.Bits* source) => Each_((Eagle.wl*)target, (Eagle.wl*)source, (a, b) => b);

    internal static Eagle.wl* artv(Eagle.wl* p) { Each_(p, null, (a, b) => 0); return p; }

    internal static void bkkn(Eagle.wl* p) => Each_(p, null, (a, b) => 0);

    internal static void cegb(Eagle.Bits* target, Eagle.Bits* source) => bkau(target, source);

    internal static Eagle.Bits* bkon(Eagle.wl* p) => (Eagle.Bits*)p;

    internal static bool bkou(Eagle.wl* p, CmnSys.Users.VmsPrivilegesOffsets_t n) => (*Block_(p, (int)n) & Bit_((int)n)) != 0;

    internal static bool bkou(Eagle.wl* p, Eagle.wl* other) => !All_(p, other, (a, b) => (a & b) == 0);

    internal static void bkov(Eagle.wl* p, CmnSys.Users.VmsPrivilegesOffsets_t n, bool value)
    {
        if (value)
            *Block_(p, (int)n) |= Bit_((int)n);
        else
            *Block_(p, (int)n) &= ~Bit_((int)n);
    }

    internal static void bkpo(Eagle.wl* p, CmnSys.Users.VmsPrivilegesOffsets_t n) => *Block_(p, (int)n) ^= Bit_((int)n);

    internal static void bkpo(Eagle.wl* p, Eagle.wl* other) => Each_(p, other, (a, b) => a ^ b);

    internal static void bkow(Eagle.wl* p) => Each_(p, null, (a, b) => 0);

    internal static void bkow(Eagle.wl* p, Eagle.wl* other) => Each_(p, other, (a, b) => a & ~b);

    internal static bool bkpn(Eagle.wl* p, Eagle.wl* other) => All_(p, other, (a, b) => (a & ~b) == 0);

    internal static bool bkpm(Eagle.wl* p, Eagle.wl* other) => bkpn(p, other) && !bkoo(p, other);

    internal static bool bkpl(Eagle.wl* p, Eagle.wl* other) => bkpn(other, p);

    internal static bool bkpk(Eagle.wl* p, Eagle.wl* other) => bkpm(other, p);

    internal static ulong bkot(Eagle.wl* p) => 64 * k_privilegeBlocks;

    internal static ulong bkos(Eagle.wl* p) => k_privilegeBlocks;

    internal static ulong bkor(Eagle.wl* p)
    {
        ulong count = 0;
        for (int i = 0; i < k_privilegeBlocks; ++i)
            count += (ulong)Count_(((ulong*)p)[i]);
        return count;
    }

    internal static bool bkoq(Eagle.wl* p) => bkor(p) != 0;

    internal static bool bkop(Eagle.wl* p) => bkor(p) == 0;

    internal static bool bkoo(Eagle.wl* p, Eagle.wl* other) => All_(p, other, (a, b) => a == b);

    internal static void bkpj(Eagle.wl* p, Eagle.wl* other) => Each_(p, other, (a, b) => a & b);

    internal static void bkpi(Eagle.wl* p, Eagle.wl* other) => Each_(p, other, (a, b) => a | b);

    internal static void bkph(Eagle.wl* p, Eagle.wl* other) => Each_(p, other, (a, b) => a ^ b);

    internal static void bkpg(Eagle.wl* p, Eagle.wl* other) => Each_(p, other, (a, b) => a & ~b);
}
