/*
 * Opaque 16-byte native value type; Release passes its address to Module1 to release it in place,
 * and no copy helper is declared.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace boost;

[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct NativeHandle16
{
    private long m_data;

    [SpecialName]
    public unsafe static void Release(NativeHandle16* target)
    {
        Module1.gru(target);
    }
}
