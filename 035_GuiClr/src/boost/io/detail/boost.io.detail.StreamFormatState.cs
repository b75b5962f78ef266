/*
 * Provides copy and destroy entry points for a 100-byte native stream format state. Copying is
 * forwarded to bwx and destruction to bws, and no bytes are touched here.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace boost.io.detail
{
	[StructLayout(LayoutKind.Sequential, Size = 100)]
	[NativeCppClass]
	[UnsafeValueType]
	[MiscellaneousBits(65)]
	[DebugInfoInPDB]
	internal struct StreamFormatState
	{
		[SpecialName]
		public unsafe static void CopyStreamFormatState(StreamFormatState* destination, StreamFormatState* source)
		{
			Module1.bwx(destination, source);
		}

		[SpecialName]
		public unsafe static void DestroyStreamFormatState(StreamFormatState* target)
		{
			Module1.bws(target);
		}
	}
}
