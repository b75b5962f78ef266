using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// Opaque native objects that Owl's auto pointers (AutoNative.cs) and the view control
    /// model (ViewControlModelBase.cs) only point at.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct da
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct db
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct cz
    {
        private long _storage;
    }
}

namespace boost
{
    /// <summary>
    /// The view control model's shared pointer (ViewControlModelBase allocates 8 bytes for it).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct cp
    {
        private long _storage;
    }
}
