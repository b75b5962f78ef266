/*
 * Reserves fieldless blocks for native C++ objects: ResultNativeImpl at 16 bytes, and Formatter at
 * 264 bytes in EagleClr.Detail.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EagleClr {
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct ResultNativeImpl
    {
    }
}

namespace EagleClr.Detail {
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 264)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct Formatter
    {
    }
}
