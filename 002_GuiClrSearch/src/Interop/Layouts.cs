using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Interop.Layouts
{
    /// <summary>
    /// Opaque native blocks the search view control's managed half (Owl/Module1.cs) only points
    /// at: the model it allocates (16 bytes), its callback list, and a native uuid.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct NativeBsqBlock
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeAdyBlock
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct EagleUuid
    {
    }
}
