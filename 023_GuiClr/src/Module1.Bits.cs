using System.Runtime.InteropServices;

/// <summary>
/// Plumbing for the native bit sets that DetectionSubclassBits (tk), DetectionClassBits (tj) and
/// AnomalyTypeBits (tl) own: a 24-byte block whose first 8 bytes hold the bits, one per enum value
/// (the sets here have at most 64 values).
/// </summary>
internal unsafe partial class Module1
{
    private const int k_bitsCapacity = 64;

    /// <summary>
    /// A new zeroed native block of the given size; delete frees it.
    /// </summary>
    internal static void* @new(ulong size)
    {
        var p = (byte*)Marshal.AllocHGlobal((System.IntPtr)(long)size);
        for (ulong i = 0; i < size; ++i)
            p[i] = 0;
        return p;
    }

    internal static void CopyConstructBits(Eagle.Bits* target, Eagle.Bits* source) => *(ulong*)target = *(ulong*)source;

    internal static void AssignBits(Eagle.Bits* target, Eagle.Bits* source) => *(ulong*)target = *(ulong*)source;

    internal static void DestructBits(Eagle.Bits* bits) => *(ulong*)bits = 0;

    private static ulong Mask_(int n) => 1ul << n;

    private static int Count_(ulong bits)
    {
        int count = 0;
        for (; bits != 0; bits &= bits - 1)
            ++count;
        return count;
    }

    internal static Eagle.tk* AssignOperatorTk(Eagle.tk* p) { *(ulong*)p = 0; return p; }

    internal static Eagle.Bits* ToBasicTk(Eagle.tk* p) => (Eagle.Bits*)p;

    internal static bool TestTk(Eagle.tk* p, Media.DetectionSubclass_t n) => (*(ulong*)p & Mask_((int)n)) != 0;

    internal static bool TestTk(Eagle.tk* p, Eagle.tk* other) => (*(ulong*)p & *(ulong*)other) != 0;

    internal static void SetTk(Eagle.tk* p, Media.DetectionSubclass_t n, bool value) => *(ulong*)p = value ? *(ulong*)p | Mask_((int)n) : *(ulong*)p & ~Mask_((int)n);

    internal static void FlipTk(Eagle.tk* p, Media.DetectionSubclass_t n) => *(ulong*)p ^= Mask_((int)n);

    internal static void FlipTk(Eagle.tk* p, Eagle.tk* other) => *(ulong*)p ^= *(ulong*)other;

    internal static void ResetTk(Eagle.tk* p) => *(ulong*)p = 0;

    internal static void ResetTk(Eagle.tk* p, Eagle.tk* other) => *(ulong*)p &= ~*(ulong*)other;

    internal static bool IsSubsetOfTk(Eagle.tk* p, Eagle.tk* other) => (*(ulong*)p & ~*(ulong*)other) == 0;

    internal static bool IsProperSubsetOfTk(Eagle.tk* p, Eagle.tk* other) => IsSubsetOfTk(p, other) && *(ulong*)p != *(ulong*)other;

    internal static bool IsSupersetOfTk(Eagle.tk* p, Eagle.tk* other) => IsSubsetOfTk(other, p);

    internal static bool IsProperSupersetOfTk(Eagle.tk* p, Eagle.tk* other) => IsProperSubsetOfTk(other, p);

    internal static ulong SizeTk(Eagle.tk* p) => k_bitsCapacity;

    internal static ulong NumBlocksTk(Eagle.tk* p) => 1;

    internal static ulong CountTk(Eagle.tk* p) => (ulong)Count_(*(ulong*)p);

    internal static bool AnyTk(Eagle.tk* p) => *(ulong*)p != 0;

    internal static bool NoneTk(Eagle.tk* p) => *(ulong*)p == 0;

    internal static bool EqualsTk(Eagle.tk* p, Eagle.tk* other) => *(ulong*)p == *(ulong*)other;

    internal static void AndWithTk(Eagle.tk* p, Eagle.tk* other) => *(ulong*)p &= *(ulong*)other;

    internal static void OrWithTk(Eagle.tk* p, Eagle.tk* other) => *(ulong*)p |= *(ulong*)other;

    internal static void XorWithTk(Eagle.tk* p, Eagle.tk* other) => *(ulong*)p ^= *(ulong*)other;

    internal static void SubtractTk(Eagle.tk* p, Eagle.tk* other) => *(ulong*)p &= ~*(ulong*)other;

    internal static Eagle.tj* AssignOperatorTj(Eagle.tj* p) { *(ulong*)p = 0; return p; }

    internal static Eagle.Bits* ToBasicTj(Eagle.tj* p) => (Eagle.Bits*)p;

    internal static bool TestTj(Eagle.tj* p, Media.DetectionClass_t n) => (*(ulong*)p & Mask_((int)n)) != 0;

    internal static bool TestTj(Eagle.tj* p, Eagle.tj* other) => (*(ulong*)p & *(ulong*)other) != 0;

    internal static void SetTj(Eagle.tj* p, Media.DetectionClass_t n, bool value) => *(ulong*)p = value ? *(ulong*)p | Mask_((int)n) : *(ulong*)p & ~Mask_((int)n);

    internal static void FlipTj(Eagle.tj* p, Media.DetectionClass_t n) => *(ulong*)p ^= Mask_((int)n);

    internal static void FlipTj(Eagle.tj* p, Eagle.tj* other) => *(ulong*)p ^= *(ulong*)other;

    internal static void ResetTj(Eagle.tj* p) => *(ulong*)p = 0;

    internal static void ResetTj(Eagle.tj* p, Eagle.tj* other) => *(ulong*)p &= ~*(ulong*)other;

    internal static bool IsSubsetOfTj(Eagle.tj* p, Eagle.tj* other) => (*(ulong*)p & ~*(ulong*)other) == 0;

    internal static bool IsProperSubsetOfTj(Eagle.tj* p, Eagle.tj* other) => IsSubsetOfTj(p, other) && *(ulong*)p != *(ulong*)other;

    internal static bool IsSupersetOfTj(Eagle.tj* p, Eagle.tj* other) => IsSubsetOfTj(other, p);

    internal static bool IsProperSupersetOfTj(Eagle.tj* p, Eagle.tj* other) => IsProperSubsetOfTj(other, p);

    internal static ulong SizeTj(Eagle.tj* p) => k_bitsCapacity;

    internal static ulong NumBlocksTj(Eagle.tj* p) => 1;

    internal static ulong CountTj(Eagle.tj* p) => (ulong)Count_(*(ulong*)p);

    internal static bool AnyTj(Eagle.tj* p) => *(ulong*)p != 0;

    internal static bool NoneTj(Eagle.tj* p) => *(ulong*)p == 0;

    internal static bool EqualsTj(Eagle.tj* p, Eagle.tj* other) => *(ulong*)p == *(ulong*)other;

    internal static void AndWithTj(Eagle.tj* p, Eagle.tj* other) => *(ulong*)p &= *(ulong*)other;

    internal static void OrWithTj(Eagle.tj* p, Eagle.tj* other) => *(ulong*)p |= *(ulong*)other;

    internal static void XorWithTj(Eagle.tj* p, Eagle.tj* other) => *(ulong*)p ^= *(ulong*)other;

    internal static void SubtractTj(Eagle.tj* p, Eagle.tj* other) => *(ulong*)p &= ~*(ulong*)other;

    internal static Eagle.tl* AssignOperatorTl(Eagle.tl* p) { *(ulong*)p = 0; return p; }

    internal static Eagle.Bits* ToBasicTl(Eagle.tl* p) => (Eagle.Bits*)p;

    internal static bool TestTl(Eagle.tl* p, Media.AnomalyType_t n) => (*(ulong*)p & Mask_((int)n)) != 0;

    internal static bool TestTl(Eagle.tl* p, Eagle.tl* other) => (*(ulong*)p & *(ulong*)other) != 0;

    internal static void SetTl(Eagle.tl* p, Media.AnomalyType_t n, bool value) => *(ulong*)p = value ? *(ulong*)p | Mask_((int)n) : *(ulong*)p & ~Mask_((int)n);

    internal static void FlipTl(Eagle.tl* p, Media.AnomalyType_t n) => *(ulong*)p ^= Mask_((int)n);

    internal static void FlipTl(Eagle.tl* p, Eagle.tl* other) => *(ulong*)p ^= *(ulong*)other;

    internal static void ResetTl(Eagle.tl* p) => *(ulong*)p = 0;

    internal static void ResetTl(Eagle.tl* p, Eagle.tl* other) => *(ulong*)p &= ~*(ulong*)other;

    internal static bool IsSubsetOfTl(Eagle.tl* p, Eagle.tl* other) => (*(ulong*)p & ~*(ulong*)other) == 0;

    internal static bool IsProperSubsetOfTl(Eagle.tl* p, Eagle.tl* other) => IsSubsetOfTl(p, other) && *(ulong*)p != *(ulong*)other;

    internal static bool IsSupersetOfTl(Eagle.tl* p, Eagle.tl* other) => IsSubsetOfTl(other, p);

    internal static bool IsProperSupersetOfTl(Eagle.tl* p, Eagle.tl* other) => IsProperSubsetOfTl(other, p);

    internal static ulong SizeTl(Eagle.tl* p) => k_bitsCapacity;

    internal static ulong NumBlocksTl(Eagle.tl* p) => 1;

    internal static ulong CountTl(Eagle.tl* p) => (ulong)Count_(*(ulong*)p);

    internal static bool AnyTl(Eagle.tl* p) => *(ulong*)p != 0;

    internal static bool NoneTl(Eagle.tl* p) => *(ulong*)p == 0;

    internal static bool EqualsTl(Eagle.tl* p, Eagle.tl* other) => *(ulong*)p == *(ulong*)other;

    internal static void AndWithTl(Eagle.tl* p, Eagle.tl* other) => *(ulong*)p &= *(ulong*)other;

    internal static void OrWithTl(Eagle.tl* p, Eagle.tl* other) => *(ulong*)p |= *(ulong*)other;

    internal static void XorWithTl(Eagle.tl* p, Eagle.tl* other) => *(ulong*)p ^= *(ulong*)other;

    internal static void SubtractTl(Eagle.tl* p, Eagle.tl* other) => *(ulong*)p &= ~*(ulong*)other;

    internal static Eagle.tl* CopyConstructTl(Eagle.tl* p, Eagle.tl* source) { *(ulong*)p = *(ulong*)source; return p; }

    internal static Eagle.tl* MoveAssignTl(Eagle.tl* p) { *(ulong*)p = 0; return p; }

    internal static void DestructTl(Eagle.tl* p) => *(ulong*)p = 0;

    /// <summary>
    /// A GC handle slot holds one GCHandle; a copy holds its own handle to the same object, and
    /// freeing releases the handle and empties the slot.
    /// </summary>
    internal static void CopyGcHandle(void* target, void* source)
    {
        var handle = *(System.IntPtr*)source;
        *(System.IntPtr*)target = handle == System.IntPtr.Zero
            ? System.IntPtr.Zero
            : GCHandle.ToIntPtr(GCHandle.Alloc(GCHandle.FromIntPtr(handle).Target));
    }

    internal static void FreeGcHandle(void* slot)
    {
        var handle = *(System.IntPtr*)slot;
        if (handle != System.IntPtr.Zero)
            GCHandle.FromIntPtr(handle).Free();
        *(System.IntPtr*)slot = System.IntPtr.Zero;
    }
}
