/*
 * Copying is this value's only member, and it forwards both pointers to bvn.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std
{
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct StdWideRef
	{
		[SpecialName]
		public unsafe static void CopyStdWideRef(StdWideRef* destination, StdWideRef* source)
		{
			Module1.bvn(destination, source);
		}
	}
}
