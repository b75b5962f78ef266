/*
 * Declares fixed-size value types that C# code can hold, copy or point at but cannot look inside:
 * each struct reserves an exact byte count through StructLayout Size and declares one private long
 * and no members.
 */
namespace Eagle.Archive
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ StructLayout( LayoutKind.Sequential, Size = 72 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct Compressor
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 304 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct Decompressor
    {
        private long data;
    }

    /// <summary>
    /// ManifestItem reserves 88 bytes, of which only the first 8 belong to the private long, so the
    /// other 80 are not reachable through any C# member.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 88 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 65 ) ]
    [ NativeCppClass ]
    [ UnsafeValueType ]
    internal struct ManifestItem
    {
        private long data;
    }
}

namespace Eagle.Config
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Shares its name with its enclosing namespace, so code outside Eagle.Config must write
    /// Eagle.Config.Config to reach this 96-byte type.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 96 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct Config
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 136 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    [ UnsafeValueType ]
    internal struct FloatConfigItem
    {
        private long data;
    }
}
