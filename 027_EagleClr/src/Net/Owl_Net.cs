/*
 * Declares fieldless value types in the Net namespace for native C++ address, endpoint and URI
 * objects. Each fixes only its byte size through a sequential layout. Managed code can hold, copy
 * and pass these blocks but cannot read or build their contents. AddrIp and AppEndpoint are public
 * and marked not CLS-compliant; the rest are internal to this assembly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Net {
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 36)]
    [UnsafeValueType]
    [NativeCppClass]
    [CLSCompliantAttribute(false)]
    public struct AddrIp
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct AddrIpV4
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 24)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct AddrIpV6
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct AddrStr
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 456)]
    [NativeCppClass]
    [CLSCompliantAttribute(false)]
    [UnsafeValueType]
    public struct AppEndpoint
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 80)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct NetHandleBlock80
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 88)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct NetHandleBlock88
    {
    }

    /// <summary>
    /// Uri reserves 456 bytes, the same as AppEndpoint. It is a different type from System.Uri,
    /// which is what IAppEndpoint.ToUri returns.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 456)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct Uri
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 104)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct UriAuthority_t
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 328)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct UriParts_t
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct UriScheme
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 64)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct UriUserInfo_t
    {
    }
}
