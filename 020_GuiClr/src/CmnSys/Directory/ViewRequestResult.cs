/*
 * Declares a 72-byte sequential value type marked as a native C++ class for interop.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CmnSys.Directory {
    [StructLayout(LayoutKind.Sequential, Size = 72)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ViewRequestResult
    {
        private long m_Storage;
    }
}
