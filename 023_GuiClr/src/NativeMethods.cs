using System;
using System.Runtime.InteropServices;

/// <summary>
/// Plumbing for the native values the managed code holds by pointer. The ids (CmnSys.Gid,
/// Eagle.Uuid) are plain 16-byte values: copying, comparing and hashing work on their bytes, and
/// blocks handed out by the engine come from the process heap (Marshal.AllocHGlobal). Other parts
/// add the calls they make in partials of this class.
/// </summary>
internal static unsafe partial class NativeMethods
{
    private const int k_idSize = 16;

    /// <summary>
    /// Frees a block that native code handed out; the size is the one the caller allocated with.
    /// </summary>
    internal static void delete(void* p, ulong size)
    {
        if (p != null)
            Marshal.FreeHGlobal((IntPtr)p);
    }

    internal static void Eagle_Uuid_Copy(Eagle.Uuid* self, Eagle.Uuid* source) => Buffer.MemoryCopy(source, self, k_idSize, k_idSize);

    /// <summary>
    /// A Uuid owns nothing, so releasing it only clears it.
    /// </summary>
    internal static void Eagle_Uuid_Destroy(Eagle.Uuid* self) => Clear_(self);

    internal static void CmnSys_Gid_Copy(CmnSys.Gid* self, CmnSys.Gid* source) => Buffer.MemoryCopy(source, self, k_idSize, k_idSize);

    internal static void CmnSys_Gid_Destroy(CmnSys.Gid* self) => Clear_(self);

    internal static bool CmnSys_Gid_IsEqual(CmnSys.Gid* lhs, CmnSys.Gid* rhs) => Compare_(lhs, rhs) == 0;

    internal static bool CmnSys_Gid_IsLessThan(CmnSys.Gid* lhs, CmnSys.Gid* rhs) => Compare_(lhs, rhs) < 0;

    /// <summary>
    /// FNV-1a over the id's bytes, so equal ids hash the same.
    /// </summary>
    internal static ulong CmnSys_Gid_Hash(CmnSys.Gid* gid)
    {
        ulong hash = 14695981039346656037ul;
        byte* p = (byte*)gid;
        for (int i = 0; i < k_idSize; ++i)
            hash = (hash ^ p[i]) * 1099511628211ul;
        return hash;
    }

    /// <summary>
    /// The id in the usual Uuid text form.
    /// </summary>
    internal static string CmnSys_Gid_ToString(CmnSys.Gid* gid)
    {
        byte[] bytes = new byte[k_idSize];
        Marshal.Copy((IntPtr)gid, bytes, 0, k_idSize);
        return new Guid(bytes).ToString();
    }

    private static void Clear_(void* p)
    {
        byte* bytes = (byte*)p;
        for (int i = 0; bytes != null && i < k_idSize; ++i)
            bytes[i] = 0;
    }

    /// <summary>
    /// Orders two ids byte by byte; a null id sorts first.
    /// </summary>
    private static int Compare_(void* lhs, void* rhs)
    {
        if (lhs == rhs)
            return 0;
        if (lhs == null)
            return -1;
        if (rhs == null)
            return 1;
        byte* a = (byte*)lhs;
        byte* b = (byte*)rhs;
        for (int i = 0; i < k_idSize; ++i)
        {
            if (a[i] != b[i])
                return a[i] < b[i] ? -1 : 1;
        }
        return 0;
    }
}
