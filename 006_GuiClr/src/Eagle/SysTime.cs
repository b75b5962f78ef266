/*
 * Opaque 8-byte native time value; its only managed operation, assignment, passes both pointers to
 * Module1.aktv.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
namespace Eagle
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[MiscellaneousBits(64)]
	[NativeCppClass()]
	[DebugInfoInPDB()]
	internal struct SysTime
	{
		private long data;
		[SpecialName()]
		public static unsafe void AssignSysTime(SysTime* target, SysTime* source)
		{
			Module1.aktv(target, source);
		}
	}
}
