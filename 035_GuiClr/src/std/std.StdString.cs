/*
 * A 28-byte native narrow string. Copying goes through cuq and destruction through cur, while
 * StringOps reads its bytes and length through cus and dbf.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	[UnsafeValueType]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct StdString
	{
		[SpecialName]
		public unsafe static void CopyStdString(StdString* destination, StdString* source)
		{
			Module1.cuq(destination, source);
		}

		[SpecialName]
		public unsafe static void DestroyStdString(StdString* target)
		{
			Module1.cur(target);
		}
	}
}
