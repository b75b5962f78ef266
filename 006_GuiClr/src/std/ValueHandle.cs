/*
 * Struct with no declared fields or size; assigning one instance to another is forwarded to
 * Module1.aahv.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
namespace std
{
	[DebugInfoInPDB()]
	[NativeCppClass()]
	[MiscellaneousBits(64)]
	internal struct ValueHandle
	{
		[SpecialName()]
		public static unsafe void AssignHandle(ValueHandle* target, ValueHandle* source)
		{
			Module1.aahv(target, source);
		}
	}
}
