using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Opaque native item keys the mapped-value combo boxes' OnInfoChanged_ hooks point at (beside
// their kin boost.StringInfoItemKey); only the size matters here.
namespace boost
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct BoolInfoItemKey
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct FloatInfoItemKey
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeByteInfoItem
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeSByteInfoItem
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeInt32InfoItem
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeUInt64InfoItem
    {
        private long _storage;
    }
}
