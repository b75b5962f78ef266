/*
 * Declares a 112-byte sequential value type marked as a native C++ class for interop.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Eagle;

namespace Eagle {
    [StructLayout(LayoutKind.Sequential, Size = 112)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct AppenderDef_t {
        private long m_Storage;
    }
}
