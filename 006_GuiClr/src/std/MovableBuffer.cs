/*
 * Opaque 40-byte native value: one long field plus StructLayout padding reserve its size, and
 * assignment and destruction go to Module1.akuk and Module1.akug respectively.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	[UnsafeValueType()]
	[NativeCppClass()]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB()]
	public struct MovableBuffer
	{
		private long data;
		[SpecialName()]
		public static unsafe void AssignBuffer(MovableBuffer* target, MovableBuffer* source)
		{
			Module1.akuk(target, source);
		}
		[SpecialName()]
		public static unsafe void DestroyBuffer(MovableBuffer* target)
		{
			Module1.akug(target);
		}
	}
}
