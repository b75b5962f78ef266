/*
 * Opaque 16-byte native object whose release is handed to Module1.akue; StructLayout Size pads the
 * single long field out to full size.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
namespace boost
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[DebugInfoInPDB()]
	[MiscellaneousBits(64)]
	[NativeCppClass()]
	internal struct ScopedHandle
	{
		private long data;
		[SpecialName()]
		public static unsafe void ReleaseScopedHandle(ScopedHandle* target)
		{
			Module1.akue(target);
		}
	}
}
