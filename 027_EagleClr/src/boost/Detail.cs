using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace boost.detail {
    /// <summary>
    /// Opaque mirrors of the shared_ptr internals: the managed code only points at them and hands
    /// the pointers back to native calls. The counted base holds a vtable pointer and two counts.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct sp_counted_base
    {
    }

    /// <summary>
    /// One pointer to the counted base.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct shared_count
    {
    }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct sp_any_pointer
    {
    }
}

namespace boost.optional_detail {
    /// <summary>
    /// Opaque holders of boost::optional values (an initialized flag and the value's storage);
    /// only native code reads them, through the pointers the managed code passes on.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct OptionalBase { }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct OptionalAwvBlock { }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct OptionalBteBlock { }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct OptionalBtfBlock { }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct aex { }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct afg { }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct auy { }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct auz { }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct avi { }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct avj { }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct bab { }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct bgk { }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct bzr { }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct eom { }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct ln { }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct mn { }

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct rn { }
}
