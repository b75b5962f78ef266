using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// Opaque native record (24 bytes) that the bookmark callbacks point at; only native code
    /// reads it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    public struct Record24Slot63
    {
    }
}

namespace CmnSys
{
    /// <summary>
    /// Opaque native id value (16 bytes) handed to the bookmark update callback.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct GidValue
    {
    }
}
