using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// The native narrow string (std::string) as the x64 library lays it out: 16 bytes that hold
    /// either the characters themselves (short strings, capacity under 16) or a pointer to them,
    /// then the length and the capacity. Owl.Native reads and makes them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    public struct o
    {
        private long m_storage;
    }

    /// <summary>
    /// The native wide string (std::wstring): the same layout with 2-byte characters, so up to 7
    /// characters and the terminator stay inline.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    public struct br
    {
        private long m_storage;
    }
}
