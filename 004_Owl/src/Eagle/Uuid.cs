/*
 * A 16-byte sequential value type whose copy and reset operations take raw pointers and forward
 * them to Module1 helpers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Eagle
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	[CLSCompliant(false)]
	[UnsafeValueType]
	public struct Uuid
	{
		[SpecialName]
		public static unsafe void CopyUuid(Uuid* pThis, Uuid* pOther)
		{
			Module1.hmd(pThis, pOther);
		}

		[SpecialName]
		public static unsafe void ResetUuid(Uuid* pThis)
		{
			Module1.hme(pThis);
		}
	}
}
