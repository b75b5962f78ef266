/*
 * Declares an 80-byte sequential value type marked as a native C++ class for interop.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CmnSys.Maps {
    [StructLayout(LayoutKind.Sequential, Size = 80)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct MapObjectServer
    {
        private long m_Storage;
    }
}
