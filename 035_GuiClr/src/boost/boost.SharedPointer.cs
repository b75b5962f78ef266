/*
 * An eight-byte native shared pointer, with the raw pointer in the first four bytes and the
 * shared_count at offset 4. Copying duplicates the pointer word and leaves the counts to cvj;
 * destruction is left to cvk.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace boost
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct SharedPointer
	{
		[SpecialName]
		public unsafe static void CopySharedPointer(SharedPointer* destination, SharedPointer* source)
		{
			*(int*)destination = *(int*)source;
			Module1.cvj((boost.detail.shared_count*)((IntPtr)destination + 4), (boost.detail.shared_count*)((IntPtr)source + 4));
		}

		[SpecialName]
		public unsafe static void DestroySharedPointer(SharedPointer* target)
		{
			Module1.cvk(target);
		}
	}
}
