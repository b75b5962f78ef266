/*
 * Opaque 40-byte native value whose assignment and destruction are delegated to Module1.aktk and
 * Module1.aktl; only the first 8 bytes are named, and the rest is layout padding.
 */
using System;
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
	public partial struct PackedValue
	{
		private long data;
		[SpecialName()]
		public static unsafe void AssignValue(PackedValue* target, PackedValue* source)
		{
			Module1.aktk(target, source);
		}
		[SpecialName()]
		public static unsafe void DestroyValue(PackedValue* target)
		{
			Module1.aktl(target);
		}
		/// <summary>
		/// Nested 8-byte opaque type with no methods of its own.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[NativeCppClass()]
		[MiscellaneousBits(65)]
		[CLSCompliant(false)]
		[DebugInfoInPDB()]
		public struct _Size_type_nosscl
		{
			private long data;
		}
	}
}
