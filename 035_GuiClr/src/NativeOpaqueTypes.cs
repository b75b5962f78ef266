// Opaque native types that 035 code only points at. The native engine behind them is not here
// (see stubs/Engine), so nothing reads their bytes; they get 8 bytes.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CmnClient
{
    // The system manager interface the Player's shutdown thread holds (ShutdownThreadObject).
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct SystemManagerInf { }
}
