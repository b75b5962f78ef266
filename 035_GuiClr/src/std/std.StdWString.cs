/*
 * A 28-byte native wide string whose copy and destroy entry points forward to cvq and cvm.
 * StringOps reads its characters through dbg.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	[DebugInfoInPDB]
	[UnsafeValueType]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct StdWString
	{
		[SpecialName]
		public unsafe static void CopyStdWString(StdWString* destination, StdWString* source)
		{
			Module1.cvq(destination, source);
		}

		[SpecialName]
		public unsafe static void DestroyStdWString(StdWString* target)
		{
			Module1.cvm(target);
		}
	}
}
