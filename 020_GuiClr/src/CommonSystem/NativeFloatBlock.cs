/*
 * A 16-byte struct with sequential native layout, declaring one float field, whose static Copy
 * passes both pointers to Module1.jxp.
 */
using Owl;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CommonSystem
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	public struct NativeFloatBlock
	{
		[SpecialName]
		public static unsafe void Copy(NativeFloatBlock* target, NativeFloatBlock* source)
		{
			Module1.jxp(target, source);
		}
		private float m_value;
	}
}
