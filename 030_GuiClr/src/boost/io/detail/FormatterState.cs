/*
 * Opaque fixed-size native value type. It is copied by passing target and source pointers to
 * Module1.epq, and released in place through Module1.epl.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace boost.io.detail;

[NativeCppClass]
[DebugInfoInPDB]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 152)]
[MiscellaneousBits(65)]
internal struct FormatterState
{
    private long m_data;

    [SpecialName]
    public unsafe static void CopyFrom(FormatterState* s, FormatterState* srcStr)
    {
        Module1.epq(s, srcStr);
    }

    [SpecialName]
    public unsafe static void Release(FormatterState* target)
    {
        Module1.epl(target);
    }
}
