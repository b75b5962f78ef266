using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

//! C# 에서 쓰는 구조체 타입 정리.

namespace CmnSys
{
    [System.Runtime.CompilerServices.NativeCppClass]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 68)]
    [System.Runtime.CompilerServices.UnsafeValueType]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(64)]
    [System.CLSCompliant(false)]
    public partial struct DeviceAddress
    {
    }; // end of class DeviceAddress
}//end of namespace CmnSys
namespace Eagle{
    [System.Runtime.CompilerServices.NativeCppClass]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [System.Runtime.CompilerServices.UnsafeValueType]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(64)]
    [System.CLSCompliant(false)]
    public partial struct Uuid2
    {
    }; // end of class Uuid2
}//end of namespace Eagle
