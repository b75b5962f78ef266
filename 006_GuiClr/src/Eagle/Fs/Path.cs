/*
 * Declares Eagle.Fs.Path, a 40-byte opaque value type; inside this namespace the name Path binds
 * here before System.IO.Path.
 */
namespace Eagle.Fs
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ StructLayout( LayoutKind.Sequential, Size = 40 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    [ UnsafeValueType ]
    public struct Path
    {
        private long data;
    }
}
