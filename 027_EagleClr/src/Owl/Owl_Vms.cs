/*
 * Declares six fieldless 16-byte native handle types, NativeHandleA through NativeHandleF, plus a
 * 264-byte Formatter; managed code cannot reach into any of these blocks.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Owl {
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct NativeHandleA
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct NativeHandleB
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct NativeHandleC
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct NativeHandleD
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct NativeHandleE
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct NativeHandleF
    {
    }

    /// <summary>
    /// This Formatter has the same size as EagleClr.Detail.Formatter but is a distinct type,
    /// because the namespace differs, so one cannot be passed where the other is expected.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 264)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct Formatter
    {
    }
}
