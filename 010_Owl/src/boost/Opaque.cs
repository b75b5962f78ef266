using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace boost
{
    /// <summary>
    /// The formatter block (boost::format, 264 bytes) as Owl.Native takes it; see
    /// NativeMethods.NewFormatter for what it holds.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 264)]
    [NativeCppClass]
    internal struct ob
    {
    }
}
