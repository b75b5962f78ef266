/*
 * Wraps an eight-byte native time value. CopyFrom hands the target and source pointers to Module1
 * so that one value is copied over another.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace Eagle;

[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SysTime
{
    private long m_value;

    [SpecialName]
    public unsafe static void CopyFrom(SysTime* sysTime, SysTime* SrcSysTime)
    {
        Module1.grl(sysTime, SrcSysTime);
    }
}
