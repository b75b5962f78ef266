// Opaque native layouts that Module1.ClusterCallbacks.cs views native blocks through while it destroys, copies
// and releases them; code only points at them. The sizes are the blocks' (64, 80, 88, 16 bytes).
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 64)]
    public struct fwx { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 64)]
    public struct fwy { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 64)]
    public struct fxy { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 64)]
    public struct fxz { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 64)]
    public struct fya { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 64)]
    public struct fyb { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 64)]
    public struct fyc { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 64)]
    public struct fyd { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 64)]
    public struct fye { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 64)]
    public struct fyf { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 64)]
    public struct gcp { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 80)]
    public struct Wide80Block02 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 80)]
    public struct Wide80Block03 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 88)]
    public struct Wide88Block09 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 88)]
    public struct Wide88Block10 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Layout16Bytes19 { }

    /// <summary>
    /// An empty base part of a native block: it holds no state.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 1)]
    public struct BaseValue { }

    /// <summary>
    /// The control block of a shared native object: its table pointer, then the counts of strong
    /// and weak references.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct _Ref_count_base
    {
        public long Table;
        public int Uses;
        public int Weaks;
    }
}
