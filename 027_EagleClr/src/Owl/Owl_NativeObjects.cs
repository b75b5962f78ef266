/*
 * Declares an internal Destroyed query returning a one-byte bool, and an opaque 8-byte native
 * struct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Owl {
    internal interface ISingleton
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool Destroyed();
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct IAutoNativePtrDeleter
    {
    }
}
