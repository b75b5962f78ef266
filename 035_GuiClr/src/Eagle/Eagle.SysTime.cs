/*
 * Wraps an eight-byte native time value. Copying one into another hands both pointers to
 * Module1.cvb.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace Eagle
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	[NativeCppClass]
	internal struct SysTime
	{
		[SpecialName]
		public unsafe static void CopySysTime(SysTime* destination, SysTime* source)
		{
			Module1.cvb(destination, source);
		}
	}
}
